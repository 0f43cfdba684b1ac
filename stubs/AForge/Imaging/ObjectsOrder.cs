// Stand-in for AForge.NET AForge.Imaging.ObjectsOrder (AForge.NET is not available here)
namespace AForge.Imaging
{
    public enum ObjectsOrder
    {
        None,
        Size
    }
}
