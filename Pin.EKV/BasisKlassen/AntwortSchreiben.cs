/*
 * Holds one answer document from the Kostentraeger as a file name plus raw bytes. Both start empty
 * rather than null, and EgekoXMLService.ReadResponseDocument fills them from the base64 document
 * elements of a response.
 */
namespace Pin.EKV.BasisKlassen
{
    // ..........................................................
    /// <summary>
    /// Antwortdokument des Kostentraegers zu einem KV (egeko-Medium, z.B. PDF)
    /// </summary>
    public class AntwortSchreiben
    {
        private string _dateiName = "";
        private byte[] _inhalt = new byte[0];


        // ...................................
        public string DateiName
        {
            get { return _dateiName; }
            set { _dateiName = value; }
        }

        // ...................................
        public byte[] Inhalt
        {
            get { return _inhalt; }
            set { _inhalt = value; }
        }
    }
}
