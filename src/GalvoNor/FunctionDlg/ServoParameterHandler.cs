using System;
using System.Globalization;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// The parameter list's transfers and parameter files without its window: the PR-mode window
    /// reads and writes the drive's whole parameter set and loads and saves it through this.
    /// Values are exchanged by register address ("0xGGCC") as eight hex digits.
    /// </summary>
    internal class ServoParameterHandler : ParameterListForm
    {
        public ServoParameterHandler()
            : base(false)
        {
        }

        public new event EventHandler ParameterReadComplete
        {
            add { base.ParameterReadComplete += value; }
            remove { base.ParameterReadComplete -= value; }
        }

        public new event EventHandler ParameterWriteComplete
        {
            add { base.ParameterWriteComplete += value; }
            remove { base.ParameterWriteComplete -= value; }
        }

        public new event EventHandler ParameterCommunicationError
        {
            add { base.ParameterCommunicationError += value; }
            remove { base.ParameterCommunicationError -= value; }
        }

        /// <summary>
        /// A new set: the factory defaults.
        /// </summary>
        public void NewParameterSet()
        {
            InitializeParameterValues();
        }

        public void ReadAllParameters()
        {
            StartReadAllParameters();
        }

        public void WriteAllParameters()
        {
            StartWriteAllParameters(GetParameterValues());
        }

        public bool OpenParameterSet(string filename, out string errorMessage)
        {
            if (!IsOldParFmt(filename))
                return OpenParameterFileNewFmt(filename, out errorMessage);
            bool result = OpenParameterFile(filename, out errorMessage);
            if (result)
                UpdateParameterContent(true);
            return result;
        }

        public bool SaveParameterSet(string filename, out string errorMessage)
        {
            return SaveParameterFileNewFmt(filename, GetParameterValues(), out errorMessage);
        }

        /// <summary>
        /// Asks for a parameter file and loads it; a failure is shown to the user.
        /// </summary>
        public bool OpenParameterSet(IWin32Window owner, FileDialog dialog)
        {
            if (dialog.ShowDialog(owner) != DialogResult.OK)
                return false;
            string message;
            bool result = OpenParameterSet(dialog.FileName, out message);
            if (!result && !string.IsNullOrEmpty(message))
                MessageBox.Show(owner, message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }

        /// <summary>
        /// Asks for a file name, takes the window's values (store) and saves the set.
        /// </summary>
        public void SaveParameterSet(IWin32Window owner, FileDialog dialog, Action store)
        {
            if (dialog.ShowDialog(owner) != DialogResult.OK)
                return;
            store();
            string message;
            if (!SaveParameterSet(dialog.FileName, out message) && !string.IsNullOrEmpty(message))
                MessageBox.Show(owner, message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The value of the parameter at an address as eight hex digits; null when no parameter
        /// of the set is there or it has no value.
        /// </summary>
        public string GetHexValue(string address)
        {
            int group, number;
            if (!Find(address, out group, out number) || string.IsNullOrEmpty(GetParameterValues()[group][number]))
                return null;
            string value = GetParameterValues()[group][number];
            if (GetParameterType(group, number) == NumericalType.Hexadecimal)
                return value.PadLeft(8, '0');
            return int.Parse(value).ToString("X8");
        }

        public void SetHexValue(string address, string hex)
        {
            int group, number;
            if (!Find(address, out group, out number))
                return;
            int value = int.Parse(hex, NumberStyles.HexNumber);
            GetParameterValues()[group][number] = GetParameterType(group, number) == NumericalType.Hexadecimal
                ? value.ToString(GetNewParameterValues()[group][number].Length > 4 ? "X8" : "X4")
                : value.ToString();
        }

        private bool Find(string address, out int group, out int number)
        {
            string[] names = GetParameterGroupNames();
            for (group = 0; group < names.Length; group++)
            {
                for (number = 0; number < GetParameterLength(group); number++)
                {
                    if (string.Equals(GetParameterAddress(group, number), address, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            number = -1;
            return false;
        }
    }
}
