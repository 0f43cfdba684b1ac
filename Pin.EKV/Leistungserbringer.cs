/*
 * Holds a name, an identifier, an address and a group key through plain get/set properties. KvKopf
 * creates one instance per header and exposes it as KvKopf.Leistungserbringer.
 */
namespace Pin.EKV
{
    // ..........................................................
    public class Leistungserbringer
    {
        private string _name = "";
        private string _ikNummer = "";
        private string _strasse = "";
        private string _plz = "";
        private string _ort = "";
        /// <summary>
        /// Unlike the other fields, this one has no initializer, so it reads null until set.
        /// KvPosition carries a property of the same name, and nothing here copies a value between
        /// the two.
        /// </summary>
        private string _pelnelixGruppenSchluessel;

        // ...................................
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        // ...................................
        public string IkNummer
        {
            get { return _ikNummer; }
            set { _ikNummer = value; }
        }

        // ...................................
        public string Strasse
        {
            get { return _strasse; }
            set { _strasse = value; }
        }

        // ...................................
        public string Plz
        {
            get { return _plz; }
            set { _plz = value; }
        }

        // ...................................
        public string Ort
        {
            get { return _ort; }
            set { _ort = value; }
        }

        public string PelnelixGruppenSchluessel
        {
            get { return _pelnelixGruppenSchluessel; }
            set { _pelnelixGruppenSchluessel = value; }
        }
    }
}
