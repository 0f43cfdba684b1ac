// Stand-in for DevExpress.XtraPrinting.Drawing.DirectionMode (DevExpress WinForms is not available here)
namespace DevExpress.XtraPrinting.Drawing
{
    public enum DirectionMode { Horizontal, ForwardDiagonal, Vertical, BackwardDiagonal }
}
