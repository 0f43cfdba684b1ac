// Stand-in for DevExpress.Utils.KeyShortcut (DevExpress WinForms is not available here)
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }
}
