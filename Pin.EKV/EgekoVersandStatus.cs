/*
 * Tracks the last and next eKV operation of a request and the time of the last one. NaechsteAktion
 * starts at sendDocumentTemplate, LetzteAktion at getVersion (0), and the date at
 * DateTime.MinValue until they are set.
 */
using System;

namespace Pin.EKV
{
    // ..............................................................
    public class EgekoVersandStatus
    {
        private EgekoOperations _letzteAktion;
        private DateTime _letzteAktionDatum;
        private EgekoOperations _naechsteAktion = EgekoOperations.sendDocumentTemplate;


        // ...................................
        public EgekoOperations LetzteAktion
        {
            get { return _letzteAktion; }
            set { _letzteAktion = value; }
        }

        // ...................................
        public DateTime LetzteAktionDatum
        {
            get { return _letzteAktionDatum; }
            set { _letzteAktionDatum = value; }
        }

        // ...................................
        public EgekoOperations NaechsteAktion
        {
            get { return _naechsteAktion; }
            set { _naechsteAktion = value; }
        }
    }
}
