/*
 * Links a CSV column to a Mini302 target field; Import fills CsvFieldIndex.
 */
namespace Pin.Mini302.CsvImport
{
    public class FeldMapping
    {
        public string CsvFeldName { get; set; }
        public string Mini302FeldName { get; set; }
        public bool Importieren { get; set; }

        public int CsvFieldIndex { get; set; }
    }
}
