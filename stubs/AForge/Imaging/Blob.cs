// Stand-in for AForge.NET AForge.Imaging.Blob (AForge.NET is not available here)
using System.Drawing;

namespace AForge.Imaging
{
    public class Blob
    {
        internal Blob(int id, Rectangle rectangle, int area)
        {
            ID = id;
            Rectangle = rectangle;
            Area = area;
        }

        public int ID { get; }
        public Rectangle Rectangle { get; }
        public int Area { get; }
    }
}
