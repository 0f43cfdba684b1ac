// Stand-in for Microsoft.Office.Interop.Word.WdMailMergeDestination (MS Word): where a mail merge writes its result.
namespace Microsoft.Office.Interop.Word
{
    public enum WdMailMergeDestination
    {
        wdSendToNewDocument,
        wdSendToPrinter,
        wdSendToEmail,
        wdSendToFax,
    }
}
