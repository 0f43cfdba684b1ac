// Stand-in for the MS Word application (Microsoft.Office.Interop.Word.Application): a host without a window that
// holds the open documents; Visible only records the wish to show them.
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }

        public Document ActiveDocument { get; internal set; }

        public bool Visible { get; set; }

        public void Quit(ref object SaveChanges)
        {
            foreach (var doc in Documents.Offene.ToArray())
                doc.Close(ref SaveChanges);
        }
    }
}
