// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): one thing drawn on a report page
using System.Drawing;

namespace DevExpress.XtraPrinting.Native
{
    internal enum PageItemKind { Text, Frame, Line, Picture }

    // Coordinates in points (1/72 inch) from the page's top left corner
    internal sealed class PageItem
    {
        public PageItemKind Kind;
        public RectangleF Bounds;
        // Text: the wrapped lines; PageInfo items get theirs once the page count is known
        public string[] Lines;
        public string FontFamily;
        public float FontSize;
        public FontStyle FontStyle;
        public float LineHeight;
        public Color ForeColor = Color.Black;
        public TextAlignment Alignment;
        public PageInfo PageInfo;
        public string FormatString;
        // Frame: background and borders; Line: from the top left to the bottom right corner of Bounds
        public Color BackColor = Color.Transparent;
        public BorderSide Borders;
        public float LineWidth = 1f;
        // Picture: drawn into Bounds (already fitted to its sizing mode)
        public Image Image;
    }
}
