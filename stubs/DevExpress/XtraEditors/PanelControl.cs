// Stand-in for DevExpress.XtraEditors.PanelControl (DevExpress WinForms is not available here)
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
