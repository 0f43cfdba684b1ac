// Stand-in for DevExpress.XtraEditors.Controls.ButtonPressedEventArgs (DevExpress WinForms is not available here)
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }
}
