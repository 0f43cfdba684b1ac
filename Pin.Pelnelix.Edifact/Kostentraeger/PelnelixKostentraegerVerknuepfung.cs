/*
 * Holds one link from the PelnelixKostentraeger with IK VonIkNummer to ZuIkNummer. The reader
 * fills it from a VKG segment whose Art is not 1, and takes its validity from an optional VDT.
 */
using System;

namespace Pin.Pelnelix.Edifact.Kostentraeger
{
    public class PelnelixKostentraegerVerknuepfung
    {
        public int VonIkNummer { get; set; }
        public int ZuIkNummer { get; set; }
        public int LeGruppe { get; set; }
        public int ArtVerknuepfung { get; set; }
        public int ArtDatenlieferung { get; set; }
        public int Bundesland { get; set; }
        public int KvBezirk { get; set; }
        public int AbrechnungsCode { get; set; }
        public int Medium { get; set; }
        public DateTime? GueltigAb { get; set; }
        public DateTime? GueltigBis { get; set; }
        public string Kassenart { get; set; }
    }
}
