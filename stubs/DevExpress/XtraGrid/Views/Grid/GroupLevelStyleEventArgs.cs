// Stand-in for DevExpress.XtraGrid.Views.Grid.GroupLevelStyleEventArgs (DevExpress WinForms is not available here)
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GroupLevelStyleEventArgs : EventArgs
    {
        public GroupLevelStyleEventArgs(int level, AppearanceObject appearance) { Level = level; LevelAppearance = appearance; }

        public int Level { get; }
        public AppearanceObject LevelAppearance { get; set; }
    }
}
