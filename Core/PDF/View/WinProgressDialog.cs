using System.Threading.Tasks;

namespace PDF.View
{
    /// <summary>
    /// Small status and question window: a message, a finish button (hidden until the caller shows
    /// it) and a cancel button. The callers wire the buttons themselves.
    /// </summary>
    public class WinProgressDialog : Form
    {
        public WinProgressDialog(string title, string message, string finishText, string cancelText)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);
            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
            Message = new Label { Text = message, AutoSize = true, MaximumSize = new Size(420, 0), MinimumSize = new Size(300, 40) };
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            CancelBtn = new Button { Text = cancelText, AutoSize = true };
            FinishBtn = new Button { Text = finishText, AutoSize = true, Visible = false };
            buttons.Controls.Add(CancelBtn);
            buttons.Controls.Add(FinishBtn);
            layout.Controls.Add(Message);
            layout.Controls.Add(buttons);
            Controls.Add(layout);
        }

        public Label Message { get; }

        public Button FinishBtn { get; }

        public Button CancelBtn { get; }

        /// <summary>
        /// Shows the window modally once the caller has returned to the message loop, so the caller
        /// can start its work first; the task ends when the window is closed.
        /// </summary>
        public async Task<DialogResult> ShowDialogAsync()
        {
            await Task.Yield();
            return ShowDialog();
        }
    }
}
