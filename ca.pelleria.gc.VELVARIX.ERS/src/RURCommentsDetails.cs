/*
 * Builds the whole dialog in code, with no designer file: a label, a multiline box whose four
 * anchors make it grow with the window, and OK and Cancel buttons that close the dialog through
 * their DialogResult values when it is opened with ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Dialog that edits one advisor comment in a larger box. The caller reads Comments only when
    /// the dialog returns OK, so Cancel leaves the comment unchanged.
    /// </summary>
    public class RURCommentsDetails : Form
    {
        private readonly TextBox txtComments;

        public RURCommentsDetails(string tabTitle, string label, string text)
        {
            Label lblComments = new Label { Text = label, AutoSize = true, Location = new Point(12, 12) };
            txtComments = new TextBox
            {
                Text = text, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 36), Size = new Size(456, 236),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            // AcceptButton and CancelButton below map Escape to Cancel, but AcceptsReturn on the
            // multiline box makes Enter add a line there instead of pressing OK.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(312, 284), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(393, 284), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

            Text = tabTitle;
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblComments, txtComments, btnOK, btnCancel });
        }

        /// <summary>
        /// This reads the box directly, so it holds the typed text whichever button closed the
        /// dialog.
        /// </summary>
        public string Comments => txtComments.Text;
    }
}
