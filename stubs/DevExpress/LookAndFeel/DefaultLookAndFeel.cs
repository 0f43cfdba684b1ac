// Stand-in for DevExpress.LookAndFeel.DefaultLookAndFeel (DevExpress WinForms is not available here)
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    // Holds the application-wide look and feel
    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
