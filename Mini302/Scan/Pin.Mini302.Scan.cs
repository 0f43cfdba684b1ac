/*
 * Two enums naming scan color modes (0 to 2) and output image file formats (0 to 3), with implicit
 * values.
 */
namespace Pin.Mini302.Scan
{
    public enum ScanColorMode
    {
        BlackWhite,
        Greyscale,
        FullColor,
    }

    public enum ScanFileFormat
    {
        Tiff,
        Gif,
        Jpg,
        Png,
    }
}
