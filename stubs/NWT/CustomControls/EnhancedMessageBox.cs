// Stand-in for NWT.CustomControls.EnhancedMessageBox from the outside NWT.CustomControls
// library: a modal message box built as a plain form, its text in a label named
// "messageLabel" and one button for each answer the MessageBoxButtons value offers; an error is
// shown with its exception's message and an OK button.
using System.Windows.Forms;

namespace NWT.CustomControls
{
    public static class EnhancedMessageBox
    {
        /// <summary>
        /// Shows the text in a modal box over the owner and returns the answer chosen.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            using (var box = new Form())
            {
                box.Text = caption;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterParent;
                box.MinimizeBox = false;
                box.MaximizeBox = false;
                box.ShowInTaskbar = false;
                box.ClientSize = new System.Drawing.Size(360, 140);

                var answers = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
                var results = Answers(buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var button = new Button { Text = results[i].ToString(), DialogResult = results[i] };
                    answers.Controls.Add(button);
                }
                box.AcceptButton = (IButtonControl)answers.Controls[answers.Controls.Count - 1];
                box.Controls.Add(new Label { Name = "messageLabel", Text = text, Dock = DockStyle.Fill, Padding = new Padding(12) });
                box.Controls.Add(answers);
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Shows an error's caption and text, with the exception's message below, and an OK button.
        /// </summary>
        public static DialogResult Show(System.Exception exception, string caption, string text)
        {
            return Show(null, text + System.Environment.NewLine + exception.Message, caption, MessageBoxButtons.OK);
        }

        static DialogResult[] Answers(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
