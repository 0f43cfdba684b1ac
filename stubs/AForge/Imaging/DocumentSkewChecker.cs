// Stand-in for AForge.NET AForge.Imaging.DocumentSkewChecker (AForge.NET is not available here):
// takes the lower edges of dark text and finds the angle at which they fall on the fewest rows (projection profile).
using System.Collections.Generic;
using System.Drawing;

namespace AForge.Imaging
{
    public class DocumentSkewChecker
    {
        /// <summary>
        /// Fixed here; AForge offers MaxSkewToDetect as a settable property.
        /// </summary>
        private const double MaxSkewToDetect = 30;

        /// <summary>Skew of the text lines in degrees, positive when they rise to the right (counterclockwise).</summary>
        public double GetSkewAngle(Bitmap image)
        {
            int width = image.Width, height = image.Height;
            // Any pixel format is read here; AForge accepts only 8 bpp grayscale images and throws
            // otherwise.
            var pixels = ImageBits.Read(image);
            var xs = new List<int>();
            var ys = new List<int>();
            for (int y = 0; y < height - 1; y++)
                for (int x = 0; x < width; x++)
                    if (ImageBits.Brightness(pixels[y * width + x]) < 128 && ImageBits.Brightness(pixels[(y + 1) * width + x]) >= 128)
                    {
                        xs.Add(x);
                        ys.Add(y);
                    }
            if (xs.Count == 0)
                return 0;

            var bins = new long[height + 2 * width + 2];
            double best = 0;
            long bestScore = -1;
            for (double angle = -MaxSkewToDetect; angle <= MaxSkewToDetect; angle += 1)
                Check(angle, xs, ys, bins, width, ref best, ref bestScore);
            double coarse = best;
            for (double angle = coarse - 1; angle <= coarse + 1; angle += 0.1)
                Check(angle, xs, ys, bins, width, ref best, ref bestScore);
            return System.Math.Round(best, 1);
        }

        // a line rising by the angle keeps y + x * tan(angle) constant; the best angle gathers the points on the fewest rows
        private static void Check(double angle, List<int> xs, List<int> ys, long[] bins, int width, ref double best, ref long bestScore)
        {
            System.Array.Clear(bins, 0, bins.Length);
            double tan = System.Math.Tan(angle * System.Math.PI / 180);
            long score = 0;
            for (int i = 0; i < xs.Count; i++)
            {
                int row = (int)System.Math.Round(ys[i] + xs[i] * tan) + width + 1;
                score += 2 * bins[row] + 1;
                bins[row]++;
            }
            if (score > bestScore || score == bestScore && System.Math.Abs(angle) < System.Math.Abs(best))
            {
                bestScore = score;
                best = angle;
            }
        }
    }
}
