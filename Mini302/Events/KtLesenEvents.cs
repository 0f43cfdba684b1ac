/*
 * Two event-argument types: one carries the list of affected Kostentraeger file infos, the other a
 * file name with a record count and a current record position. Both only store what their
 * constructors receive.
 */
using System;
using System.Collections.Generic;
using Pin.Pelnelix.Edifact.Kostentraeger;

namespace Pin.Mini302.Events
{
    public class KtLesenBetroffeneDateien : EventArgs
    {
        public List<PelnelixKostentraegerDateiInfo> BetroffeneDateien { get; set; }

        public KtLesenBetroffeneDateien(List<PelnelixKostentraegerDateiInfo> betroffeneDateien)
        {
            // The list is kept by reference, so later changes by the sender are visible to
            // handlers.
            BetroffeneDateien = betroffeneDateien;
        }
    }

    public class KtLesenDateiFortschritt : EventArgs
    {
        public string Dateiname { get; set; }
        public int AnzahlSaetze { get; set; }
        public int AktuellerSatz { get; set; }

        public KtLesenDateiFortschritt(string dateiName, int anzahlSaetze, int aktuellerSatz)
        {
            Dateiname = dateiName;
            AnzahlSaetze = anzahlSaetze;
            AktuellerSatz = aktuellerSatz;
        }
    }
}
