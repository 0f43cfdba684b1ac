/*
 * Shows the stored text snippets as a context menu below the text field that has the focus in a
 * form, and inserts the chosen text there. GetAktivesTextfeld finds that field and
 * InsertTextbaustein loads the snippets and builds the menu. Einfuegen then replaces the selection
 * when an item is clicked. The snippets are read once when the menu opens, so it reflects the
 * database at that moment.
 */
using System.Linq;
using System.Windows.Forms;

using Pin.Mini302.Datenbank;

namespace Pin.Mini302.Helper
{
    /// <summary>
    /// Fügt einen Textbaustein in das Eingabefeld ein, in dem der Cursor steht
    /// </summary>
    public static class TextbausteinHelper
    {
        public static void InsertTextbaustein(ContainerControl maske)
        {
            var feld = GetAktivesTextfeld(maske);
            if (feld == null)
            {
                MessageBox.Show("Setzen Sie den Cursor zuerst in das Feld, in das der Textbaustein eingefügt werden soll.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var menue = new ContextMenuStrip();
            using (var con = new Mini302Context(false))
            {
                // Snippets with a DlDat value are left out. ToList loads the list before the
                // context is disposed, and each click handler captures only the text, not the
                // entity.
                foreach (var tb in con.Textbausteine.Where(t => t.DlDat == null).OrderBy(t => t.Titel).ToList())
                {
                    var text = tb.Text ?? "";
                    // When a snippet has no title, its text itself becomes the menu entry.
                    menue.Items.Add(string.IsNullOrWhiteSpace(tb.Titel) ? text : tb.Titel, null, (s, e) => Einfuegen(feld, text));
                }
            }
            if (menue.Items.Count == 0)
                menue.Items.Add("(keine Textbausteine angelegt)").Enabled = false;
            // Dispose is queued with BeginInvoke, so it runs after the Closed handling has
            // finished rather than inside it.
            menue.Closed += (s, e) => menue.BeginInvoke((MethodInvoker)menue.Dispose);
            menue.Show(feld, 0, feld.Height);
        }

        /// <summary>
        /// Ersetzt die Markierung im Feld durch den Text, bzw. fügt ihn an der Cursorposition ein
        /// </summary>
        private static void Einfuegen(TextBoxBase feld, string text)
        {
            feld.SelectedText = text;
            feld.Focus();
        }

        private static TextBoxBase GetAktivesTextfeld(ContainerControl container)
        {
            Control aktiv = container.ActiveControl;
            // Nested containers such as user controls keep their own ActiveControl, so the chain
            // is followed down to the innermost one.
            while (aktiv is ContainerControl && ((ContainerControl)aktiv).ActiveControl != null)
                aktiv = ((ContainerControl)aktiv).ActiveControl;
            // If that is still not a text box, the search descends into the child that has or
            // contains the focus. It stops at the first TextBoxBase, or when no focused child
            // remains.
            while (aktiv != null && !(aktiv is TextBoxBase) && aktiv.Controls.Count > 0)
                aktiv = aktiv.Controls.Cast<Control>().FirstOrDefault(c => c.Focused || c.ContainsFocus);
            return aktiv as TextBoxBase;
        }
    }
}
