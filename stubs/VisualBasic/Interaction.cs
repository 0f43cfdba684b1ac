// Stand-in for Microsoft.VisualBasic.Interaction (Visual Basic runtime, not available in Mono here): only InputBox,
// a small dialog with prompt, text field, OK and Cancel; Cancel gives an empty string.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        public static string InputBox(string prompt, string title = "", string defaultResponse = "", int xPos = -1, int yPos = -1)
        {
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(380, 130), StartPosition = FormStartPosition.CenterScreen })
            {
                var text = new TextBox { Text = defaultResponse, Bounds = new Rectangle(10, 65, 360, 20) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(214, 97, 75, 23) };
                var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(295, 97, 75, 23) };
                form.Controls.AddRange(new Control[] { new Label { Text = prompt, Bounds = new Rectangle(10, 10, 360, 50) }, text, ok, abbrechen });
                form.AcceptButton = ok;
                form.CancelButton = abbrechen;
                return form.ShowDialog() == DialogResult.OK ? text.Text : string.Empty;
            }
        }
    }
}
