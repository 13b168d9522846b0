// EUControl.NumericalTextBox and FloatNumericalTextBox: the maker's number boxes, missing from the
// sources and written from their callers (AutoGainTuningForm).
using System.Windows.Forms;

namespace EUControl
{
    /// <summary>
    /// A text box for whole numbers: it takes digits only (and '-' when MinValue is negative) and
    /// carries its range and the message its owner shows for a value outside it.
    /// </summary>
    public class NumericalTextBox : TextBox
    {
        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorMessageTitle { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '-' && MinValue < 0);
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// A text box for decimal numbers: digits and one decimal point.
    /// </summary>
    public class FloatNumericalTextBox : TextBox
    {
        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorMessageTitle { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.' && !Text.Contains("."));
            base.OnKeyPress(e);
        }
    }
}
