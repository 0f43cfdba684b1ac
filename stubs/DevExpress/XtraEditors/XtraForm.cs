// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress WinForms is not available here)
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        // Mono centres a CenterParent form on its owner even where it then reaches above or beside the screen;
        // Windows keeps it inside the working area of the screen
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (StartPosition != FormStartPosition.CenterParent) return;
            var area = Screen.FromControl(this).WorkingArea;
            Location = new Point(Math.Max(area.X, Math.Min(Left, area.Right - Width)), Math.Max(area.Y, Math.Min(Top, area.Bottom - Height)));
        }
    }
}
