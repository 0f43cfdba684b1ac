/*
 * Describes one billed item of an invoice: trip start and end, the insured person, the
 * prescription, the aid or transport position, dates and times, quantities and money amounts, from
 * which the insurer's share is derived.
 */
using System;

namespace Pin.Pelnelix.Edifact.Abrechnung
{
    sealed public class AbrechnungPos
    {
        public FahrtAdresse AbholOrt { get; set; }
        public FahrtAdresse ZielOrt { get; set; }
        public Versicherter Versicherter { get; set; }
        public string RezeptNummer { get; set; }
        public DateTime RezeptDatum { get; set; }
        public LeistungserbringerGruppe LeistungserbringerGruppe { get; set; }
        public String LebenslangeArztNummer { get; set; }
        public String BetriebsstaetteNummer { get; set; }
        public String BesondereVersorgung { get; set; }
        public String HilfsmittelNummer { get; set; }
        public String KrankentransportAbrechnungspositionsnummer { get; set; }
        public Int32 HilIdentNummer { get; set; }
        public string KennzeichenHilfsmittel { get; set; }
        public DateTime DatumLeistungsErbringung { get; set; }
        public decimal Menge { get; set; }
        public decimal PreisBruttoGesamt { get; set; }
        public decimal KfEinzelPreisBrutto { get; set; }
        public decimal PreisNettoGesamt { get; set; }
        public decimal EigenanteilGesamt { get; set; }
        public decimal MehrkostenGesamt { get; set; }
        public decimal ZuzahlungGesamt { get; set; }
        /// <summary>
        /// Insurer's gross share including the co-payment, recomputed on every read: total gross
        /// minus the patient's own share, e.g. 100.00 - 10.00 = 90.00.
        /// </summary>
        public decimal KasseBruttoGesamtMitZz
        {
            get
            {
                return PreisBruttoGesamt - EigenanteilGesamt;
            }
        }

        /// <summary>
        /// Insurer's gross share without the co-payment, built on KasseBruttoGesamtMitZz: with the
        /// numbers above and a co-payment of 5.00 it gives 90.00 - 5.00 = 85.00. Neither value is
        /// checked for going below zero.
        /// </summary>
        public decimal KasseBruttoGesamtOhneZz
        {
            get
            {
                return KasseBruttoGesamtMitZz - ZuzahlungGesamt;
            }
        }

        public bool ZuzahlungsBefreit { get; set; }
        public bool HilfsmittelZumVerbrauch { get; set; }
        public Int32 ZuzahlungsArt { get; set; }
        /// <summary>
        /// The supply period bounds are nullable, so an item may carry no period at all, unlike
        /// DatumLeistungsErbringung, which always holds a value.
        /// </summary>
        public DateTime? VersorgungVon { get; set; }
        public DateTime? VersorgungBis { get; set; }
        public int VersorgungMonate { get; set; }
        public String GenehmigungsKennzeichen { get; set; }
        public String GenehmigungsArt { get; set; }
        public DateTime? GenehmigungsDatum { get; set; }
        public String InventarNummer { get; set; }
        public String ProduktBesonderheiten { get; set; }
        public string ZusatzText { get; set; }
        public string Anwendungsort { get; set; }
        /// <summary>
        /// Distance, times and duration are optional; null means the item has no such value.
        /// </summary>
        public decimal? GefahreneKilometer { get; set; }
        public TimeSpan? Uhrzeit { get; set; }
        public TimeSpan? UhrzeitBis { get; set; }
        public int? DauerMinuten { get; set; }
        public decimal MwstProzent { get; set; }
        public decimal MwstBetragGesamt { get; set; }
        public bool SprechstundenBedarf { get; set; }
        public bool Unfall { get; set; }
        public bool ArbeitsUnfall { get; set; }
        public bool Bvg { get; set; }
    }
}
