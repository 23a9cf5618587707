/*
 * Shows progress text on a WinForms label and reports cancellation through the return value of
 * CheckProgress.
 */
using System.Threading;
using System.Windows.Forms;
using WINExtensions;
using LorleVel;
using MeldaVex;

namespace PDF.Parser
{
    public class ProgressHandler : IProgressHandler
    {
        private Label label;
        private CancellationToken? token;

        public ProgressHandler(CancellationToken? token,Label lbl)
        {
            this.token = token;
            this.label = lbl;
        }

        public int CheckProgress(string message)
        {
            // Gives -1 once the token requests cancellation, leaving the label unchanged, and 0
            // otherwise, also when the token is null. Invoke sets the text on the label's thread,
            // and any exception from it is ignored.
            int result = 0;
            if (token?.IsCancellationRequested==true)
            {
                result = -1;
            }
            else
            {
                try
                {
                    label.Invoke((MethodInvoker)(() => { label.Text=message;}));
                }
                catch{ }
            }
            return result;
        }

        public void Finish()
        {
        }
    }

}
