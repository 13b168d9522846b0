using System;
using System.Linq;

namespace BELRIVIO
{
    /// <summary>
    /// The tool's copy of the drive's parameters (PC and PA, by number) and of its 800-entry
    /// table, with the table's edit flags and colours. Callers make a new instance for each use,
    /// so every instance shares one storage. The cam curve is drawn anew when the table changes.
    /// </summary>
    public class ParamTable
    {
        const int TableSize = 800;
        static readonly string[] paramData = new string[100];
        static readonly string[] paramDataPA = new string[100];
        static readonly string[] tableData = Enumerable.Repeat("0", TableSize).ToArray();
        static readonly bool[] tableFlag = new bool[TableSize];
        static readonly int[] tableColor = new int[TableSize];

        public void setParamData(int num, string data)
        {
            paramData[num] = data;
        }

        public void setParamDataPA(int num, string data)
        {
            paramDataPA[num] = data;
        }

        public string getParamData(int num)
        {
            return paramData[num];
        }

        public void setTableData(int num, string data)
        {
            tableData[num] = data;
            if (E_Cam_Integration.ECAMForm != null)
                E_Cam_Integration.ECAMForm.Invalidate();
        }

        public string getTableData(int num)
        {
            return tableData[num];
        }

        public bool getTableFlag(int num)
        {
            return tableFlag[num];
        }

        public void setTableFlag(int num)
        {
            tableFlag[num] = true;
        }

        public void clearTableColor()
        {
            Array.Clear(tableColor, 0, TableSize);
        }

        public void setTableColor(int num, int color)
        {
            tableColor[num] = color;
        }
    }
}
