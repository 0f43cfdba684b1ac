// Part of the DevExpress stand-in (DevExpress WinForms is not available here): one text or line on a laid-out page
namespace DevExpress.XtraGrid.Export
{
    // Coordinates in points (1/72 inch) from the page's top left corner; a line when Text is null
    internal sealed class LayoutItem
    {
        public float X, Y, Width, Height;
        public string Text;
        public bool Bold, AlignRight, Shaded;
    }
}
