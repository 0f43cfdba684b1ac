/*
 * Forms the header of a record: identifiers, a status, an Icd10 code and a date, file names, a
 * list of AntwortSchreiben, four party objects and the list of KvPosition lines. All lists and
 * party objects are created in field initializers, so a new instance exposes empty lists and
 * default objects rather than null. Each setter replaces the whole reference, so code still
 * holding the old list or object does not see later changes made through the new one.
 */
using System;
using System.Collections.Generic;
using Pin.EKV.BasisKlassen;

namespace Pin.EKV
{
    // ..........................................................
    public class KvKopf
    {
        private string _extKvNo = "";
        private int _intNo;

        /// <summary>
        /// The getter returns this live list, not a copy, so callers add file names by mutating it
        /// directly.
        /// </summary>
        private List<string> _fileNames = new List<string>();

        private Arzt _arzt = new Arzt();
        private Kasse _kasse = new Kasse();
        private Kunde _kunde = new Kunde();
        private Leistungserbringer _leistungserbringer = new Leistungserbringer();

        /// <summary>
        /// Starts empty. Positions are neither sorted nor renumbered here, so PosNo values and list
        /// order are whatever callers put in.
        /// </summary>
        private List<KvPosition> _positionen = new List<KvPosition>();

        private EgekoKvStatus _status;
        /// <summary>
        /// Has no initializer, so Icd10 reads null until set, unlike ExtKvNo, which starts empty.
        /// </summary>
        private string _icd10;
        /// <summary>
        /// DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _rezeptDatum;
        /// <summary>
        /// Declared without an access modifier, so it is private like the other fields. It is
        /// exposed through the AntwortSchreiben property.
        /// </summary>
        List<AntwortSchreiben> _antwortSchreiben = new List<AntwortSchreiben>();


        // ...................................
        public string ExtKvNo
        {
            get { return _extKvNo; }
            set { _extKvNo = value; }
        }

        // ...................................
        public int IntNo
        {
            get { return _intNo; }
            set { _intNo = value; }
        }

        // ...................................
        public EgekoKvStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        // ...................................
        public string Icd10
        {
            get { return _icd10; }
            set { _icd10 = value; }
        }

        // ...................................
        public DateTime RezeptDatum
        {
            get { return _rezeptDatum; }
            set { _rezeptDatum = value; }
        }

        // ...................................
        public List<string> FileNames
        {
            get { return _fileNames; }
            set { _fileNames = value; }
        }

        // ...................................
        public List<AntwortSchreiben> AntwortSchreiben
        {
            get { return _antwortSchreiben; }
            set { _antwortSchreiben = value; }
        }

        public Arzt Arzt
        {
            get { return _arzt; }
            set { _arzt = value; }
        }

        // ...................................
        public Kasse Kasse
        {
            get { return _kasse; }
            set { _kasse = value; }
        }

        // ...................................
        public Kunde Kunde
        {
            get { return _kunde; }
            set { _kunde = value; }
        }

        // ...................................
        public Leistungserbringer Leistungserbringer
        {
            get { return _leistungserbringer; }
            set { _leistungserbringer = value; }
        }

        // ...................................
        public List<KvPosition> Positionen
        {
            get { return _positionen; }
            set { _positionen = value; }
        }

    }
}
