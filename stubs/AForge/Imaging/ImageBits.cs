// Helper of the AForge.NET stand-in: reads and writes a Bitmap as 32bpp ARGB values, one int per pixel
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    internal static class ImageBits
    {
        public static int[] Read(Bitmap image)
        {
            int width = image.Width, height = image.Height;
            var pixels = new int[width * height];
            var data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), pixels, y * width, width);
            }
            finally
            {
                image.UnlockBits(data);
            }
            return pixels;
        }

        public static Bitmap Write(int[] pixels, int width, int height)
        {
            var image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(pixels, y * width, IntPtr.Add(data.Scan0, y * data.Stride), width);
            }
            finally
            {
                image.UnlockBits(data);
            }
            return image;
        }

        public static int Brightness(int argb)
        {
            return (((argb >> 16) & 0xFF) + ((argb >> 8) & 0xFF) + (argb & 0xFF)) / 3;
        }
    }
}
