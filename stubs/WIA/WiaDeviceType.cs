// Stand-in for WIA.WiaDeviceType (Windows Image Acquisition automation library); values as in the type library.
namespace WIA
{
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType,
        ScannerDeviceType,
        CameraDeviceType,
        VideoDeviceType = 3,
    }
}
