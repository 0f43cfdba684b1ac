// Stand-in for DevExpress.Data.NotLoadedObject (DevExpress WinForms is not available here)
namespace DevExpress.Data
{
    // Marker for a cell value that an asynchronous source has not loaded yet (this stand-in loads synchronously)
    public sealed class NotLoadedObject
    {
        private NotLoadedObject() { }
    }
}
