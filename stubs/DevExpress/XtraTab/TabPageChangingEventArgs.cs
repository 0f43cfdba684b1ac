// Stand-in for DevExpress.XtraTab.TabPageChangingEventArgs (DevExpress WinForms is not available here)
using System.ComponentModel;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Unlike the DevExpress class, this stub carries no PrevPage.
    /// </summary>
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page) { Page = page; }

        public XtraTabPage Page { get; }
    }
}
