// Helper of the DevExpress stand-in (DevExpress WinForms is not available here): shows the ToolTip texts of the controls
namespace DevExpress.XtraEditors
{
    // The one WinForms tool tip that shows the ToolTip texts of the stand-in controls
    internal static class EditorToolTips
    {
        private static System.Windows.Forms.ToolTip tip;

        public static void Set(System.Windows.Forms.Control control, string text)
        {
            if (tip == null) tip = new System.Windows.Forms.ToolTip();
            tip.SetToolTip(control, text);
        }
    }
}
