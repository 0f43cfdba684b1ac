using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pin.Mini302.Helper
{
    /// <summary>
    /// Sperrt die Eingabefelder, die an eine bestimmte BindingSource gebunden sind (z.B. wenn die Eingabe von Kunden- oder
    /// Artikeldaten in den Einstellungen gesperrt ist).
    /// </summary>
    public static class ControlLocker
    {
        /// <summary>
        /// Walks the whole control tree below the container. Every control with at least one
        /// binding to this BindingSource is locked.
        /// </summary>
        public static void LockControlsByBindingSource(Control container, BindingSource bindingSource)
        {
            foreach (Control control in container.Controls)
            {
                if (control.DataBindings.Cast<Binding>().Any(b => b.DataSource == bindingSource))
                {
                    // Text and check editors only become read-only, so their values stay readable.
                    // Any other bound control is disabled.
                    if (control is TextEdit textEdit)
                    {
                        textEdit.Properties.ReadOnly = true;
                    }
                    else if (control is CheckEdit checkEdit)
                    {
                        checkEdit.Properties.ReadOnly = true;
                    }
                    else
                    {
                        control.Enabled = false;
                    }
                }
                // The recursion runs for every child, bound or not, so fields inside panels and
                // group boxes are reached too.
                LockControlsByBindingSource(control, bindingSource);
            }
        }
    }
}
