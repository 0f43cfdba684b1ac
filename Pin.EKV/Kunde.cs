/*
 * Holds text and date values for one record through plain get/set properties without validation.
 * Every string starts empty and both DateTime fields start at DateTime.MinValue. KvKopf creates
 * one instance per header and exposes it as KvKopf.Kunde.
 */
using System;

namespace Pin.EKV
{
    // ..........................................................
    public class Kunde
    {
        /// <summary>
        /// Stored as text rather than as a number, so leading zeros or letters survive unchanged.
        /// </summary>
        private string _extPersonNo = "";
        private string _vorName = "";
        private string _nachName = "";
        /// <summary>
        /// With no initializer, an unset value is DateTime.MinValue. No time-zone or Kind handling
        /// happens here; the value is stored exactly as assigned.
        /// </summary>
        private DateTime _geburtsDatum;
        private string _versNummer = "";
        private string _versStatus = "";
        /// <summary>
        /// Also DateTime.MinValue until set. This class never compares it with the current date.
        /// </summary>
        private DateTime _ablaufVersKarte;
        private string _strasse = "";
        private string _plz = "";
        private string _ort = "";

        // ...................................
        public string ExtPersonNo
        {
            get { return _extPersonNo; }
            set { _extPersonNo = value; }
        }

        // ...................................
        public string VorName
        {
            get { return _vorName; }
            set { _vorName = value; }
        }

        // ...................................
        public string NachName
        {
            get { return _nachName; }
            set { _nachName = value; }
        }

        // ...................................
        public DateTime GeburtsDatum
        {
            get { return _geburtsDatum; }
            set { _geburtsDatum = value; }
        }

        // ...................................
        public string VersNummer
        {
            get { return _versNummer; }
            set { _versNummer = value; }
        }

        // ...................................
        public string VersStatus
        {
            get { return _versStatus; }
            set { _versStatus = value; }
        }

        // ...................................
        public DateTime AblaufVersKarte
        {
            get { return _ablaufVersKarte; }
            set { _ablaufVersKarte = value; }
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
    }
}
