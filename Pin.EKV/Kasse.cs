/*
 * Groups text and date values for one record behind plain get/set properties with no logic. Most
 * string fields default to empty, but the two Pelnelix fields start as null and both DateTime
 * fields start at DateTime.MinValue. Callers testing for "unset" must therefore check each kind
 * differently. KvKopf creates one instance per header in its field initializer, so the object is
 * normally reached through KvKopf.Kasse.
 */
using System;

namespace Pin.EKV
{
    // ..........................................................
    public class Kasse
    {
        /// <summary>
        /// Holds the value read and written through IkNummer. Nothing here checks its format or
        /// length.
        /// </summary>
        private string _ikNummer = "";
        private string _name = "";
        private string _strasse = "";
        private string _plz = "";
        private string _ort = "";
        private string _userFax = "";
        private string _userVorname = "";
        private string _userNachname = "";
        private string _userTelefon = "";
        private string _genehmigerName = "";
        /// <summary>
        /// Until it is assigned, this stays DateTime.MinValue, which can be told apart from a real
        /// date only by comparing against that value.
        /// </summary>
        private DateTime _genehimgungsDatum;
        private string _genehmigungsKennzeichen = "";
        /// <summary>
        /// Like the date above, this defaults to DateTime.MinValue. No check ties the two dates
        /// together, so either may be set alone.
        /// </summary>
        private DateTime _genehmigungsEinsendung;

        /// <summary>
        /// Unlike the rest of the class, these two fields have no initializer, so they read as null
        /// until set. Code calling string methods on them must allow for that.
        /// </summary>
        private string _pelnelixAbrCode;
        private string _pelnelixTarifKenn;


        // ...................................
        public string IkNummer
        {
            get { return _ikNummer; }
            set { _ikNummer = value; }
        }

        // ...................................
        public string Name
        {
            get { return _name; }
            set { _name = value; }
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

        // ...................................
        public string UserFax
        {
            get { return _userFax; }
            set { _userFax = value; }
        }

        // ...................................
        public string UserVorname
        {
            get { return _userVorname; }
            set { _userVorname = value; }
        }

        // ...................................
        public string UserNachname
        {
            get { return _userNachname; }
            set { _userNachname = value; }
        }

        // ...................................
        public string UserTelefon
        {
            get { return _userTelefon; }
            set { _userTelefon = value; }
        }

        // ...................................
        public string GenehmigerName
        {
            get { return _genehmigerName; }
            set { _genehmigerName = value; }
        }

        // ...................................
        public DateTime GenehimgungsDatum
        {
            get { return _genehimgungsDatum; }
            set { _genehimgungsDatum = value; }
        }

        // ...................................
        public string GenehmigungsKennzeichen
        {
            get { return _genehmigungsKennzeichen; }
            set { _genehmigungsKennzeichen = value; }
        }

        // ...................................
        public DateTime GenehmigungsEinsendung
        {
            get { return _genehmigungsEinsendung; }
            set { _genehmigungsEinsendung = value; }
        }

        // ...................................
        public string PelnelixAbrCode
        {
            get { return _pelnelixAbrCode; }
            set { _pelnelixAbrCode = value; }
        }

        // ...................................
        public string PelnelixTarifKenn
        {
            get { return _pelnelixTarifKenn; }
            set { _pelnelixTarifKenn = value; }
        }
    }
}
