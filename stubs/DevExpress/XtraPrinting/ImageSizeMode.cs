// Stand-in for DevExpress.XtraPrinting.ImageSizeMode (DevExpress WinForms is not available here)
namespace DevExpress.XtraPrinting
{
    public enum ImageSizeMode { Normal, StretchImage, AutoSize, CenterImage, ZoomImage, Squeeze }
}
