// Stand-in for DevExpress.XtraTab.XtraTabPage (DevExpress WinForms is not available here)
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    // A tab page that can be hidden (PageVisible) while keeping its place in the control's TabPages
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                Owner?.ShowPage(this);
            }
        }

        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
    }
}
