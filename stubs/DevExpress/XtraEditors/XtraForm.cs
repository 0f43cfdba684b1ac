// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress WinForms is not available here)
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
