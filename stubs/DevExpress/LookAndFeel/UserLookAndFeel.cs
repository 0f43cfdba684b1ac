// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel (DevExpress WinForms is not available here)
namespace DevExpress.LookAndFeel
{
    // Look-and-feel settings; kept, not drawn (the stand-in has no skins)
    public class UserLookAndFeel
    {
        internal static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        private string skinName = "DevExpress Style";

        // A control that follows the default look and feel reports the default skin
        public string SkinName { get => UseDefaultLookAndFeel && this != Default ? Default.SkinName : skinName; set => skinName = value; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}
