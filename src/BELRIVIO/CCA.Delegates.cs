/*
 * Declares four private, parameterless, void-returning delegate types nested in the CCA form
 * class.
 */
using System.Windows.Forms;

using GalvoNor;
using BELRIVIO;

namespace BELRIVIO
{
    public partial class CCA : Form, IAsyncCommunicationRegister
    {
        private delegate void delegate_GetAxisData();
        private delegate void delegate_GetAmountData();
        private delegate void delegate_CaptureEnd();
        private delegate void delegate_CompareEnd();
    }
}
