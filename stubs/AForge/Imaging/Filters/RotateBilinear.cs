// Stand-in for AForge.NET AForge.Imaging.Filters.RotateBilinear (AForge.NET is not available here):
// rotates counterclockwise by the angle in degrees with bilinear interpolation; the result is enlarged to hold the whole image.
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class RotateBilinear
    {
        private readonly double angle;

        public RotateBilinear(double angle)
        {
            this.angle = angle;
        }

        public Color FillColor { get; set; } = Color.Black;

        /// <summary>
        /// Every byte of the 32-bit ARGB pixel is interpolated, alpha included, for any input
        /// format, whereas AForge accepts only 8-bit grayscale and 24-bit RGB images and throws
        /// UnsupportedImageFormatException for others.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            int width = image.Width, height = image.Height;
            var source = ImageBits.Read(image);
            double rad = angle * System.Math.PI / 180, cos = System.Math.Cos(rad), sin = System.Math.Sin(rad);
            int newWidth = (int)(System.Math.Abs(width * cos) + System.Math.Abs(height * sin) + 0.5);
            int newHeight = (int)(System.Math.Abs(width * sin) + System.Math.Abs(height * cos) + 0.5);
            double cx = (width - 1) / 2.0, cy = (height - 1) / 2.0, ncx = (newWidth - 1) / 2.0, ncy = (newHeight - 1) / 2.0;
            var result = new int[newWidth * newHeight];
            int fill = FillColor.ToArgb();

            for (int y = 0; y < newHeight; y++)
                for (int x = 0; x < newWidth; x++)
                {
                    // the source point of (x, y); y points downwards, so this turns the image counterclockwise on screen
                    double sx = cos * (x - ncx) - sin * (y - ncy) + cx;
                    double sy = sin * (x - ncx) + cos * (y - ncy) + cy;
                    if (sx < 0 || sy < 0 || sx > width - 1 || sy > height - 1)
                    {
                        result[y * newWidth + x] = fill;
                        continue;
                    }
                    int x0 = (int)sx, y0 = (int)sy;
                    int x1 = System.Math.Min(x0 + 1, width - 1), y1 = System.Math.Min(y0 + 1, height - 1);
                    double fx = sx - x0, fy = sy - y0;
                    int p00 = source[y0 * width + x0], p01 = source[y0 * width + x1], p10 = source[y1 * width + x0], p11 = source[y1 * width + x1];
                    int argb = 0;
                    for (int shift = 0; shift < 32; shift += 8)
                    {
                        double top = ((p00 >> shift) & 0xFF) * (1 - fx) + ((p01 >> shift) & 0xFF) * fx;
                        double bottom = ((p10 >> shift) & 0xFF) * (1 - fx) + ((p11 >> shift) & 0xFF) * fx;
                        argb |= ((int)(top * (1 - fy) + bottom * fy + 0.5) & 0xFF) << shift;
                    }
                    result[y * newWidth + x] = argb;
                }
            return ImageBits.Write(result, newWidth, newHeight);
        }
    }
}
