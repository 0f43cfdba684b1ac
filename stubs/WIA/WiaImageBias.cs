// Stand-in for WIA.WiaImageBias (Windows Image Acquisition automation library); values as in the type library.
namespace WIA
{
    public enum WiaImageBias
    {
        MinimizeSize = 65536,
        MaximizeQuality = 131072,
    }
}
