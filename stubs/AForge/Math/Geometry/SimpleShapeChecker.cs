// Stand-in for AForge.NET AForge.Math.Geometry.SimpleShapeChecker (AForge.NET is not available here):
// corners A (farthest from the centre), B (farthest from A) and the farthest points on either side of AB;
// the shape is a quadrilateral when it has four corners and the edge points lie on its sides on average.
using System.Collections.Generic;

namespace AForge.Math.Geometry
{
    public class SimpleShapeChecker
    {
        /// <summary>
        /// AForge's SimpleShapeChecker exposes MinAcceptableDistortion and RelativeDistortionLimit
        /// as settable properties with these same defaults, 0.5 and 0.03; this stub fixes them as
        /// constants, so callers cannot change the tolerance.
        /// </summary>
        private const double MinAcceptableDistortion = 0.5;
        private const double RelativeDistortionLimit = 0.03;
        private const double CornerRelativeDistance = 0.1;

        public bool IsQuadrilateral(List<IntPoint> edgePoints, out List<IntPoint> corners)
        {
            corners = FindCorners(edgePoints);
            if (corners.Count != 4)
                return false;

            int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
            foreach (var p in edgePoints)
            {
                minX = System.Math.Min(minX, p.X);
                maxX = System.Math.Max(maxX, p.X);
                minY = System.Math.Min(minY, p.Y);
                maxY = System.Math.Max(maxY, p.Y);
            }
            double limit = System.Math.Max(MinAcceptableDistortion, RelativeDistortionLimit * (maxX - minX + maxY - minY) / 2);

            double sum = 0;
            foreach (var p in edgePoints)
            {
                double nearest = double.MaxValue;
                for (int i = 0; i < 4; i++)
                    nearest = System.Math.Min(nearest, DistanceToSegment(p, corners[i], corners[(i + 1) % 4]));
                sum += nearest;
            }
            return sum / edgePoints.Count <= limit;
        }

        private static List<IntPoint> FindCorners(List<IntPoint> points)
        {
            var corners = new List<IntPoint>();
            if (points.Count == 0)
                return corners;

            double cx = 0, cy = 0;
            foreach (var p in points)
            {
                cx += p.X;
                cy += p.Y;
            }
            cx /= points.Count;
            cy /= points.Count;

            IntPoint a = points[0], b = points[0];
            double far = -1;
            foreach (var p in points)
            {
                double d = (p.X - cx) * (p.X - cx) + (p.Y - cy) * (p.Y - cy);
                if (d > far) { far = d; a = p; }
            }
            far = -1;
            foreach (var p in points)
            {
                double d = (double)(p.X - a.X) * (p.X - a.X) + (double)(p.Y - a.Y) * (p.Y - a.Y);
                if (d > far) { far = d; b = p; }
            }

            // signed distance from the line AB: positive on one side, negative on the other
            double length = System.Math.Sqrt(far);
            IntPoint c = a, d2 = a;
            double maxSide = 0, minSide = 0;
            foreach (var p in points)
            {
                double side = length == 0 ? 0 : ((double)(b.X - a.X) * (p.Y - a.Y) - (double)(b.Y - a.Y) * (p.X - a.X)) / length;
                if (side > maxSide) { maxSide = side; c = p; }
                if (side < minSide) { minSide = side; d2 = p; }
            }

            corners.Add(a);
            if (maxSide > CornerRelativeDistance * length) corners.Add(c);
            if (length > 0) corners.Add(b);
            if (-minSide > CornerRelativeDistance * length) corners.Add(d2);
            return corners;
        }

        private static double DistanceToSegment(IntPoint p, IntPoint a, IntPoint b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared == 0 ? 0 : ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared;
            t = System.Math.Max(0, System.Math.Min(1, t));
            double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return System.Math.Sqrt(ex * ex + ey * ey);
        }
    }
}
