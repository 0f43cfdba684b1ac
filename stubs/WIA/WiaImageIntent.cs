// Stand-in for WIA.WiaImageIntent (Windows Image Acquisition automation library); values as in the type library.
namespace WIA
{
    public enum WiaImageIntent
    {
        UnspecifiedIntent,
        ColorIntent,
        GrayscaleIntent,
        TextIntent = 4,
    }
}
