// Stand-in for WIA.ImageFile (Windows Image Acquisition automation library): an acquired image.
namespace WIA
{
    public interface ImageFile
    {
        string FileExtension { get; }
        string FormatID { get; }
        int Width { get; }
        int Height { get; }
        void SaveFile(string Filename);
    }
}
