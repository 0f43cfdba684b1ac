/*
 * Carries four text values that describe a fault, each defaulting to empty. ToString joins them
 * into a single line.
 */
namespace Pin.EKV
{
    // ..............................................................
    public class EgekoFault
    {
        private string _fehlerTyp = "";
        private string _fehlerCode = "";
        private string _fehlerFeld = "";
        /// <summary>
        /// KvAntrag.HatFehler tests only this field's length. A fault therefore counts as present
        /// only when Fehler is non-empty, whatever Typ, Code or Feld hold, and the field must stay
        /// non-null for that check.
        /// </summary>
        private string _fehlerText = "";


        // ...................................
        public string Typ
        {
            get { return _fehlerTyp; }
            set { _fehlerTyp = value; }
        }

        // ...................................
        public string Code
        {
            get { return _fehlerCode; }
            set { _fehlerCode = value; }
        }

        // ...................................
        public string Feld
        {
            get { return _fehlerFeld; }
            set { _fehlerFeld = value; }
        }

        // ...................................
        public string Fehler
        {
            get { return _fehlerText; }
            set { _fehlerText = value; }
        }

        // -......................................................
        public override string ToString()
        {
            // The text comes first in the output. With Fehler "X", Typ "T", Code "1" and Feld "F",
            // the result is "EgekoFault. Fehler=X, Typ=T, Code=1, Feld=F". Null values format as
            // empty.
            return string.Format("EgekoFault. Fehler={0}, Typ={1}, Code={2}, Feld={3}",
                _fehlerText, _fehlerTyp, _fehlerCode, _fehlerFeld);
        }
    }
}
