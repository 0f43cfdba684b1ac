/*
 * Produces a grayscale copy of a bitmap by drawing it through a GDI+ color matrix. The original is
 * left unchanged, and the caller owns the returned bitmap and must dispose it.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Pin.Tools.Helpers
{
    public static class BildHelper
    {
        /// <summary>
        /// Erzeugt eine Graustufen-Kopie des Bildes (z.B. für inaktive Symbole), die Transparenz bleibt erhalten.
        /// </summary>
        public static Bitmap MakeGrayscale(this Bitmap original)
        {
            // Bitmap(width, height) creates a 32bpp ARGB image, so transparent pixels stay
            // transparent.
            var grau = new Bitmap(original.Width, original.Height);
            // Red, green and blue each become 0.3R + 0.59G + 0.11B, so pure red (255,0,0) turns
            // into a gray of about 76. The fourth row copies alpha unchanged.
            var matrix = new ColorMatrix(new[]
            {
                new[] { .3f, .3f, .3f, 0, 0 },
                new[] { .59f, .59f, .59f, 0, 0 },
                new[] { .11f, .11f, .11f, 0, 0 },
                new[] { 0f, 0, 0, 1, 0 },
                new[] { 0f, 0, 0, 0, 1 }
            });

            using (var g = Graphics.FromImage(grau))
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            }

            return grau;
        }
    }
}
