using System.Windows.Forms;

namespace UsbConnect_DD
{
    /// <summary>
    /// The linear-motor wizard and each of its pages.
    /// </summary>
    public class LinearMotorBase : UserControl
    {
        /// <summary>
        /// Puts the texts into the program's language.
        /// </summary>
        public virtual void Relocale()
        {
        }
    }

    /// <summary>
    /// A page that checks the motor parameters when it is shown.
    /// </summary>
    public interface IParacheck
    {
        void Paracheck();
    }
}
