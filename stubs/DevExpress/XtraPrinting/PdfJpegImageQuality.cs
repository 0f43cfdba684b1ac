// Stand-in for DevExpress.XtraPrinting.PdfJpegImageQuality (DevExpress WinForms is not available here)
namespace DevExpress.XtraPrinting
{
    // The values are the JPEG quality used when images are converted
    public enum PdfJpegImageQuality { Lowest = 10, Low = 25, Medium = 50, High = 75, Highest = 100 }
}
