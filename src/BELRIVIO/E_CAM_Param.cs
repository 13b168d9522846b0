using System.Windows.Forms;

namespace BELRIVIO
{
    /// <summary>
    /// The electronic cam's parameter window, enabled while the tool may communicate.
    /// </summary>
    public class E_CAM_Param : Form
    {
        public E_CAM_Param()
        {
            Text = "E-CAM";
        }

        public void EnableParam(bool enable)
        {
            Enabled = enable;
        }
    }
}
