// Stand-in for WIA.ICommonDialog (Windows Image Acquisition automation library): the acquire dialog the program calls.
namespace WIA
{
    public interface ICommonDialog
    {
        ImageFile ShowAcquireImage(WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, WiaImageBias Bias = WiaImageBias.MaximizeQuality, string FormatID = "{00000000-0000-0000-0000-000000000000}", bool AlwaysSelectDevice = false, bool UseCommonUI = true, bool CancelError = false);
    }
}
