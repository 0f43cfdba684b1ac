// Stand-in for AForge.NET AForge.Imaging.BlobCounter (AForge.NET is not available here):
// blobs are the 8-connected groups of object pixels, i.e. pixels with a colour component above BackgroundThreshold.
using System.Collections.Generic;
using System.Drawing;

namespace AForge.Imaging
{
    public class BlobCounter
    {
        private int[] labels = new int[0];
        private int width;
        private List<Blob> blobs = new List<Blob>();

        public Color BackgroundThreshold { get; set; } = Color.Black;
        public bool FilterBlobs { get; set; }
        public int MinWidth { get; set; } = 1;
        public int MinHeight { get; set; } = 1;
        public int MaxWidth { get; set; } = int.MaxValue;
        public int MaxHeight { get; set; } = int.MaxValue;
        public ObjectsOrder ObjectsOrder { get; set; }

        public void ProcessImage(Bitmap image)
        {
            width = image.Width;
            int height = image.Height;
            var pixels = ImageBits.Read(image);
            labels = new int[pixels.Length];
            blobs = new List<Blob>();
            var stack = new Stack<int>();

            for (int start = 0; start < pixels.Length; start++)
            {
                if (labels[start] != 0 || !IsObject(pixels[start]))
                    continue;

                int id = blobs.Count + 1, area = 0;
                int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
                labels[start] = id;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop(), x = p % width, y = p / width;
                    area++;
                    if (x < left) left = x;
                    if (x > right) right = x;
                    if (y < top) top = y;
                    if (y > bottom) bottom = y;
                    for (int ny = y - 1; ny <= y + 1; ny++)
                        for (int nx = x - 1; nx <= x + 1; nx++)
                        {
                            if (nx < 0 || ny < 0 || nx >= width || ny >= height)
                                continue;
                            int q = ny * width + nx;
                            if (labels[q] == 0 && IsObject(pixels[q]))
                            {
                                labels[q] = id;
                                stack.Push(q);
                            }
                        }
                }
                blobs.Add(new Blob(id, new Rectangle(left, top, right - left + 1, bottom - top + 1), area));
            }

            // In this stub the kept blobs keep the IDs they were labelled with, so IDs can have
            // gaps after filtering; AForge renumbers the kept blobs consecutively from 1.
            if (FilterBlobs)
                blobs.RemoveAll(b => b.Rectangle.Width < MinWidth || b.Rectangle.Height < MinHeight ||
                                     b.Rectangle.Width > MaxWidth || b.Rectangle.Height > MaxHeight);
            if (ObjectsOrder == ObjectsOrder.Size)
                blobs.Sort((a, b) => b.Area.CompareTo(a.Area));
        }

        public Blob[] GetObjectsInformation()
        {
            return blobs.ToArray();
        }

        /// <summary>The left- and rightmost point of each row and the top- and bottommost point of each column.</summary>
        public List<IntPoint> GetBlobsEdgePoints(Blob blob)
        {
            var r = blob.Rectangle;
            var points = new List<IntPoint>();
            var rowLeft = new int[r.Height];
            var rowRight = new int[r.Height];
            for (int y = r.Top; y < r.Bottom; y++)
            {
                int left = -1, right = -1;
                for (int x = r.Left; x < r.Right; x++)
                    if (labels[y * width + x] == blob.ID)
                    {
                        if (left < 0) left = x;
                        right = x;
                    }
                rowLeft[y - r.Top] = left;
                rowRight[y - r.Top] = right;
                if (left < 0) continue;
                points.Add(new IntPoint(left, y));
                if (right != left) points.Add(new IntPoint(right, y));
            }

            GetBlobsTopAndBottomEdges(blob, out var topEdge, out var bottomEdge);
            foreach (var p in topEdge)
                if (p.X != rowLeft[p.Y - r.Top] && p.X != rowRight[p.Y - r.Top]) points.Add(p);
            foreach (var p in bottomEdge)
                if (p.X != rowLeft[p.Y - r.Top] && p.X != rowRight[p.Y - r.Top]) points.Add(p);
            return points;
        }

        /// <summary>The top- and bottommost point of each column.</summary>
        public void GetBlobsTopAndBottomEdges(Blob blob, out List<IntPoint> topEdge, out List<IntPoint> bottomEdge)
        {
            var r = blob.Rectangle;
            topEdge = new List<IntPoint>();
            bottomEdge = new List<IntPoint>();
            for (int x = r.Left; x < r.Right; x++)
            {
                int top = -1, bottom = -1;
                for (int y = r.Top; y < r.Bottom; y++)
                    if (labels[y * width + x] == blob.ID)
                    {
                        if (top < 0) top = y;
                        bottom = y;
                    }
                if (top < 0) continue;
                topEdge.Add(new IntPoint(x, top));
                if (bottom != top) bottomEdge.Add(new IntPoint(x, bottom));
            }
        }

        private bool IsObject(int argb)
        {
            var t = BackgroundThreshold;
            return ((argb >> 16) & 0xFF) > t.R || ((argb >> 8) & 0xFF) > t.G || (argb & 0xFF) > t.B;
        }
    }
}
