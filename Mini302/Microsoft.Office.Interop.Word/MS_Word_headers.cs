/*
 * Declares embedded COM interop types for Word: enums for fixed-format export and mail-merge
 * destination, plus dispatch interfaces for the application, a document and its mail merge.
 * TypeIdentifier ties each local type to the Word type by scope GUID and name, so the runtime
 * treats the two as one type. Each interface member is InternalCall with a DispId, so a call goes
 * to the COM object and not to managed code. Optional parameters declared as ref object are
 * marshaled as VARIANTs, and C# lets COM callers leave them out, which sends Missing so Word
 * applies its own default.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Implicit values 0 to 2. This is the type of ExportAsFixedFormat's CreateBookmarks argument,
    /// which defaults to wdExportCreateNoBookmarks.
    /// </summary>
    [Guid("42A64EC8-BC68-3DBC-8BF0-58A8CBA4AB3E")]
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdExportCreateBookmarks")]
    public enum WdExportCreateBookmarks
    {
        wdExportCreateNoBookmarks,
        wdExportCreateHeadingBookmarks,
        wdExportCreateWordBookmarks,
    }

    /// <summary>
    /// The explicit values 17 and 18 are what cross COM as an integer, so they have to stay as
    /// declared.
    /// </summary>
    [Guid("5D7E6F43-3E57-353C-95E1-52E9783BE2BE")]
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdExportFormat")]
    public enum WdExportFormat
    {
        wdExportFormatPDF = 17,
        wdExportFormatXPS = 18,
    }

    [Guid("D67854FC-9A45-33F6-A4D3-DC0002A53CE9")]
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdExportItem")]
    public enum WdExportItem
    {
        /// <summary>
        /// Only 0 and 7 are declared. wdExportDocumentContent (0) is the Item default in
        /// ExportAsFixedFormat.
        /// </summary>
        wdExportDocumentContent,
        wdExportDocumentWithMarkup = 7,
    }

    [Guid("147553BC-4DC5-3681-A445-D1C4BEA414AD")]
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdExportOptimizeFor")]
    public enum WdExportOptimizeFor
    {
        wdExportOptimizeForPrint,
        wdExportOptimizeForOnScreen,
    }

    [Guid("20D65698-7CDC-3A68-A83D-D52A76FEA1A4")]
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdExportRange")]
    public enum WdExportRange
    {
        /// <summary>
        /// wdExportAllDocument (0) is the Range default in ExportAsFixedFormat. The From and To
        /// arguments, each defaulting to 1, go alongside this value.
        /// </summary>
        wdExportAllDocument,
        wdExportSelection,
        wdExportCurrentPage,
        wdExportFromTo = 3,
    }

    /// <summary>
    /// Implicit values 0 to 3, read and written through MailMerge.Destination.
    /// </summary>
    [Guid("EF1C5FC6-1180-3B71-B879-33355000E318")]
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdMailMergeDestination")]
    public enum WdMailMergeDestination
    {
        wdSendToNewDocument,
        wdSendToPrinter,
        wdSendToEmail,
        wdSendToFax,
    }

    /// <summary>
    /// Reached through _Document.MailMerge. Each property's getter and setter share one DispId, so
    /// both address the same dispatch member. The string properties marshal as BSTR in both
    /// directions.
    /// </summary>
    [ComImport]
    [Guid("00020920-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface MailMerge
    {
        [DispId(3)]
        WdMailMergeDestination Destination { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)][param: In] set; }
        [DispId(9)]
        string MailAddressFieldName { [MethodImpl(MethodImplOptions.InternalCall)][DispId(9)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(9)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        string MailSubject { [MethodImpl(MethodImplOptions.InternalCall)][DispId(10)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(10)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Pause is an optional VARIANT passed by ref. Leaving it out sends Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        void Execute([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Pause);
        /// <summary>
        /// Only Name is required, as a BSTR. The 15 VARIANT arguments after it are optional, so a
        /// call with just a data-source path leaves each of them at Word's default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        void OpenDataSource([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object LinkToSource, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Revert, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Connection, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SQLStatement, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SQLStatement1, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OpenExclusive, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SubType);
    }

    /// <summary>
    /// DefaultMember("Name") matches Name's DispId 0, the dispatch default value. Late-bound reads
    /// of the object itself therefore return Name.
    /// </summary>
    [ComImport]
    [Guid("00020970-0000-0000-C000-000000000046")]
    [DefaultMember("Name")]
    [TypeIdentifier]
    public interface _Application
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        Documents Documents { [MethodImpl(MethodImplOptions.InternalCall)][DispId(6)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        Document ActiveDocument { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Visible is the only property here with a setter; Name and Version are read-only BSTRs.
        /// </summary>
        [DispId(23)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)][DispId(23)] get; [MethodImpl(MethodImplOptions.InternalCall)][DispId(23)][param: In] set; }
        [DispId(24)]
        string Version { [MethodImpl(MethodImplOptions.InternalCall)][DispId(24)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// SaveChanges, OriginalFormat and RouteDocument are all optional VARIANTs. Quit shares
        /// DispId 1105 with _Document.Close; this is allowed because dispatch ids belong to each
        /// interface separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1105)]
        void Quit([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(385)]
        void Activate();
    }

    /// <summary>
    /// DefaultMember("Name") matches Name's DispId 0, as it does on _Application.
    /// </summary>
    [ComImport]
    [DefaultMember("Name")]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Document
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(20)]
        Fields Fields { [MethodImpl(MethodImplOptions.InternalCall)][DispId(20)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(27)]
        MailMerge MailMerge { [MethodImpl(MethodImplOptions.InternalCall)][DispId(27)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Close takes the same three optional VARIANT arguments as _Application.Quit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1105)]
        void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        void Activate();
        /// <summary>
        /// All 16 arguments, FileName among them, are optional VARIANTs passed by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(376)]
        void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object LockComments, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object WritePassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object LineEnding, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks);
        /// <summary>
        /// OutputFileName and ExportFormat are required. The typed optional arguments carry
        /// DefaultParameterValue, so ExportAsFixedFormat(path, WdExportFormat.wdExportFormatPDF)
        /// exports the whole document optimized for print, content only, with no bookmarks and From
        /// and To at 1. The same call sets KeepIRM, DocStructureTags and BitmapMissingFonts to true
        /// and IncludeDocProps and UseISO19005_1 to false. Only FixedFormatExtClassPtr is a ref
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(552)]
        void ExportAsFixedFormat([In][MarshalAs(UnmanagedType.BStr)] string OutputFileName, [In] WdExportFormat ExportFormat, [In][Optional][DefaultParameterValue(false)] bool OpenAfterExport, [In][Optional][DefaultParameterValue(WdExportOptimizeFor.wdExportOptimizeForPrint)] WdExportOptimizeFor OptimizeFor, [In][Optional][DefaultParameterValue(WdExportRange.wdExportAllDocument)] WdExportRange Range, [In][Optional][DefaultParameterValue(1)] int From, [In][Optional][DefaultParameterValue(1)] int To, [In][Optional][DefaultParameterValue(WdExportItem.wdExportDocumentContent)] WdExportItem Item, [In][Optional][DefaultParameterValue(false)] bool IncludeDocProps, [In][Optional][DefaultParameterValue(true)] bool KeepIRM, [In][Optional][DefaultParameterValue(WdExportCreateBookmarks.wdExportCreateNoBookmarks)] WdExportCreateBookmarks CreateBookmarks, [In][Optional][DefaultParameterValue(true)] bool DocStructureTags, [In][Optional][DefaultParameterValue(true)] bool BitmapMissingFonts, [In][Optional][DefaultParameterValue(false)] bool UseISO19005_1, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object FixedFormatExtClassPtr);
    }
}
