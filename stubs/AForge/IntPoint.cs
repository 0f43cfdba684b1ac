// Stand-in for AForge.NET AForge.IntPoint (AForge.NET is not available here)
namespace AForge
{
    public struct IntPoint
    {
        public int X;
        public int Y;

        public IntPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
