/*
 * Builds an error form entirely in code. A label shows the exception message, a read-only
 * scrolling text box in a monospace font shows ex.ToString() (type, message, stack trace and inner
 * exceptions), and an OK button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pin.Tools
{
    /// <summary>
    /// Zeigt eine unbehandelte Ausnahme mit allen Einzelheiten an.
    /// </summary>
    public class PinErrorDialog : Form
    {
        public PinErrorDialog(Exception ex)
        {
            Text = Application.ProductName + " - Fehler";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 340);
            MinimizeBox = false;
            MaximizeBox = false;

            var lbMeldung = new Label();
            lbMeldung.Dock = DockStyle.Top;
            lbMeldung.Height = 50;
            lbMeldung.Padding = new Padding(8);
            lbMeldung.Text = "Ein unerwarteter Fehler ist aufgetreten:" + Environment.NewLine + ex.Message;

            var tbDetails = new TextBox();
            tbDetails.Dock = DockStyle.Fill;
            tbDetails.Multiline = true;
            tbDetails.ReadOnly = true;
            tbDetails.ScrollBars = ScrollBars.Both;
            tbDetails.WordWrap = false;
            tbDetails.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            tbDetails.Text = ex.ToString();

            var pbOk = new Button();
            pbOk.Text = "OK";
            pbOk.DialogResult = DialogResult.OK;
            pbOk.Dock = DockStyle.Bottom;

            // The Fill text box is added first because docking is laid out from the last-added
            // control backwards. The button and label therefore take their bottom and top strips
            // first, and the text box gets the remaining space.
            Controls.Add(tbDetails);
            Controls.Add(lbMeldung);
            Controls.Add(pbOk);
            AcceptButton = pbOk;
            // The one button is both Accept and Cancel button, so Enter and Esc both close a
            // dialog shown with ShowDialog, with DialogResult.OK.
            CancelButton = pbOk;
        }
    }
}
