// Stand-in for DevExpress.XtraPrinting.PdfExportOptions (DevExpress WinForms is not available here)
namespace DevExpress.XtraPrinting
{
    public class PdfExportOptions
    {
        // true: pictures go into the PDF as JPEG of ImageQuality (else losslessly as PNG)
        public bool ConvertImagesToJpeg { get; set; }
        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
    }
}
