/*
 * Declares embedded COM interop types for WIA: device-type, image-intent and image-bias enums, and
 * a common-dialog interface whose methods acquire an image or select a device. TypeIdentifier
 * links each type to the WIA library by scope GUID and name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WIA
{
    [Guid("E1FCB780-C848-4076-9637-7609156F47A2")]
    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaDeviceType")]
    public enum WiaDeviceType
    {
        /// <summary>
        /// VideoDeviceType is set to 3 explicitly; the other members take 0 to 2 implicitly.
        /// </summary>
        UnspecifiedDeviceType,
        ScannerDeviceType,
        CameraDeviceType,
        VideoDeviceType = 3,
    }

    [Guid("19E509B8-519E-48DE-90DC-D732144F7B9A")]
    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaImageBias")]
    public enum WiaImageBias
    {
        /// <summary>
        /// MinimizeSize is 0x10000 and MaximizeQuality is 0x20000, each a single bit above the low
        /// 16.
        /// </summary>
        MinimizeSize = 65536,
        MaximizeQuality = 131072,
    }

    [Guid("6165F914-C665-442C-B90B-D73DE216BE77")]
    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaImageIntent")]
    public enum WiaImageIntent
    {
        UnspecifiedIntent,
        ColorIntent,
        GrayscaleIntent,
        /// <summary>
        /// TextIntent is 4, not 3. These values cross COM as integers, so they have to stay as
        /// declared.
        /// </summary>
        TextIntent = 4,
    }

    [ComImport]
    [Guid("B4760F13-D9F3-4DF8-94B5-D225F86EE9A1")]
    [TypeIdentifier]
    public interface ICommonDialog
    {
        /// <summary>
        /// Because of the C# defaults, ShowAcquireImage() with no arguments uses any device type,
        /// MaximizeQuality bias, the common UI and CancelError false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageFile ShowAcquireImage([In] WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, [In] WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, [In] WiaImageBias Bias = WiaImageBias.MaximizeQuality, [In][MarshalAs(UnmanagedType.BStr)] string FormatID = "{00000000-0000-0000-0000-000000000000}", [In] bool AlwaysSelectDevice = false, [In] bool UseCommonUI = true, [In] bool CancelError = false);
        /// <summary>
        /// With its defaults, ShowSelectDevice() accepts any device type, with AlwaysSelectDevice
        /// and CancelError both false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Device ShowSelectDevice([In] WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, [In] bool AlwaysSelectDevice = false, [In] bool CancelError = false);
    }
}
