/*
 * Holds four text values behind plain get/set properties with no validation. A fresh instance
 * reports empty strings rather than null for each of them.
 */
namespace Pin.EKV
{
    // ..........................................................
    public class Arzt
    {
        /// <summary>
        /// Each backing field starts as an empty string, so callers can read Length or compare
        /// without a null check until a setter assigns null.
        /// </summary>
        private string _name = "";
        private string _vertragsArztNummer = "";
        private string _betriebsNummer = "";
        private string _lebenlangeNummer = "";

        // ...................................
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        // ...................................
        public string VertragsArztNummer
        {
            get { return _vertragsArztNummer; }
            set { _vertragsArztNummer = value; }
        }

        // ...................................
        public string BetriebsNummer
        {
            get { return _betriebsNummer; }
            set { _betriebsNummer = value; }
        }

        // ...................................
        public string LebenlangeNummer
        {
            get { return _lebenlangeNummer; }
            set { _lebenlangeNummer = value; }
        }
    }
}
