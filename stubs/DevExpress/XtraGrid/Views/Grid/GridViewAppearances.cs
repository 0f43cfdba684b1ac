// Stand-in for DevExpress.XtraGrid.Views.Grid.GridViewAppearances (DevExpress WinForms is not available here)
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }
}
