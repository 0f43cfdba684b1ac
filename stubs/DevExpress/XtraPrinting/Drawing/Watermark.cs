// Stand-in for DevExpress.XtraPrinting.Drawing.Watermark (DevExpress WinForms is not available here)
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing
{
    // A text drawn across every page of a report (no text: no watermark)
    public class Watermark
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 36f);
        public Color ForeColor { get; set; } = Color.Red;
        public DirectionMode TextDirection { get; set; } = DirectionMode.ForwardDiagonal;
        // 0 = opaque .. 255 = invisible
        public int TextTransparency { get; set; } = 50;
    }
}
