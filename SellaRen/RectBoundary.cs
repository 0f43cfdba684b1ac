using System;

namespace SellaRen
{
    /// <summary>
    /// Lage eines Rezeptfelds als Anteil von Höhe und Breite des Bilds, die erlaubten Zeichen und der erkannte Text
    /// </summary>
    public class RectBoundary
    {
        public FieldNames Name { get; set; }
        /// <summary>
        /// Both tuples hold fractions of the image size, not pixels, so one boundary fits images of
        /// any resolution.
        /// </summary>
        public Tuple<double, double> HeightBoundary { get; set; }
        public Tuple<double, double> WidthBoundary { get; set; }
        public bool CalcXOffset { get; set; }
        public bool CalcYOffset { get; set; }
        public string possibleContentChars { get; set; }
        public string Text { get; set; }
        public System.Windows.Shapes.Rectangle rectView { get; set; }
        public System.Windows.Controls.Image partImage { get; set; }
    }
}
