/*
 * Line item of a header with quantity, prices, VAT, co-payment and the insured person's own share,
 * plus its own copy of the article data. Most fields notify through RecordAudit.SetValue. After
 * ConnectToChangedEvent, changes to quantity, prices, co-payment settings or months recompute
 * ZuzahlungsBetrag and, unless set manually, EigenAnteil. Changes to the supply dates recompute
 * VersorgungMonate, which in turn triggers the co-payment case again, so setting a date range
 * cascades through both.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Position eines Vorgangs (Rezept-, Auftrags-, Rechnungsposition)
    /// </summary>
    public class Position : RecordAudit
    {
        /// <summary>
        /// Art des Vorgangs, aus dem eine privat abzurechnende Position stammt (Views.PrivatPositionView.VorgangsTyp)
        /// </summary>
        public enum VorgangsTypen
        {
            Auftrag = 1,
            Hilfsmittel = 2
        }

        private decimal _menge;
        private decimal _einzelPreisBrutto;
        private decimal _kassenBetragBrutto;
        private decimal _mwstProzent;
        private decimal _zuzahlungsBetrag;
        private bool _zuzahlungManuell;
        private decimal _eigenAnteil;
        private bool _eigenAnteilManuell;
        private int _zuzahlungsart;
        private DateTime? _versorgungVon;
        private DateTime? _versorgungBis;
        private int? _versorgungMonate;
        /// <summary>
        /// Guards ConnectToChangedEvent so the handler is attached at most once per instance.
        /// </summary>
        private bool _verbunden;
        private string _leSchluessel;

        public int PositionId { get; set; }
        public int KopfId { get; set; }
        public virtual Kopf Kopf { get; set; }
        public int PositionsNummer { get; set; }

        public int? ArtikelId { get; set; }
        public virtual Artikel Artikel { get; set; }
        /// <summary>
        /// Created empty by the constructor, so callers can fill its fields without a null check.
        /// </summary>
        public ArtikelDaten Artikeldaten { get; set; }

        /// <summary>
        /// Position des Vorgängers (z.B. die Rezeptposition einer Rechnungsposition)
        /// </summary>
        public int? VorgaengerPositionId { get; set; }

        /// <summary>
        /// Position der Privatrechnung, auf der diese Position abgerechnet wurde
        /// </summary>
        public int? PrivatRechPositionId { get; set; }

        [MaxLength(10)]
        public string LeSchluessel
        {
            get => _leSchluessel;
            set => SetValue(ref _leSchluessel, value);
        }

        [MaxLength(4000)]
        public string Text { get; set; }

        public DateTime? AbgabeDatum { get; set; }

        public decimal Menge
        {
            get => _menge;
            set => SetValue(ref _menge, value);
        }

        public decimal EinzelPreisBrutto
        {
            get => _einzelPreisBrutto;
            set => SetValue(ref _einzelPreisBrutto, value);
        }

        /// <summary>
        /// Anteil der Kasse je Stück
        /// </summary>
        public decimal KassenBetragBrutto
        {
            get => _kassenBetragBrutto;
            set => SetValue(ref _kassenBetragBrutto, value);
        }

        public decimal MwstProzent
        {
            get => _mwstProzent;
            set => SetValue(ref _mwstProzent, value);
        }

        public decimal ZuzahlungsBetrag
        {
            get => _zuzahlungsBetrag;
            set => SetValue(ref _zuzahlungsBetrag, value);
        }

        public bool ZuzahlungManuell
        {
            get => _zuzahlungManuell;
            set => SetValue(ref _zuzahlungManuell, value);
        }

        /// <summary>
        /// Enums.ZuzahlungsArt
        /// </summary>
        public int Zuzahlungsart
        {
            get => _zuzahlungsart;
            set => SetValue(ref _zuzahlungsart, value);
        }

        /// <summary>
        /// Eigenanteil (Mehrkosten) des Versicherten je Stück
        /// </summary>
        public decimal EigenAnteil
        {
            get => _eigenAnteil;
            set => SetValue(ref _eigenAnteil, value);
        }

        public bool EigenAnteilManuell
        {
            get => _eigenAnteilManuell;
            set => SetValue(ref _eigenAnteilManuell, value);
        }

        public DateTime? VersorgungVon
        {
            get => _versorgungVon;
            set => SetValue(ref _versorgungVon, value);
        }

        public DateTime? VersorgungBis
        {
            get => _versorgungBis;
            set => SetValue(ref _versorgungBis, value);
        }

        public int? VersorgungMonate
        {
            get => _versorgungMonate;
            set => SetValue(ref _versorgungMonate, value);
        }

        /// <summary>
        /// Example: Menge 2.5 and EinzelPreisBrutto 10.00 give 25.00.
        /// </summary>
        public decimal GesamtPreisBrutto => Menge * EinzelPreisBrutto;

        /// <summary>
        /// Extracts the VAT contained in the gross total, rounded to 2 places with Math.Round's
        /// default to-even rule. Example: 119.00 at 19 % gives 119 - 119 / 1.19 = 19.00.
        /// </summary>
        public decimal GesamtMwstBetrag => Math.Round(GesamtPreisBrutto - GesamtPreisBrutto / (1 + MwstProzent / 100m), 2);

        public Position()
        {
            Artikeldaten = new ArtikelDaten();
        }

        /// <summary>
        /// Berechnet Zuzahlung und Eigenanteil neu, sobald sich Menge, Preise oder Versorgungszeitraum ändern.
        /// </summary>
        public void ConnectToChangedEvent()
        {
            if (_verbunden) return;
            _verbunden = true;
            // An anonymous lambda, so it cannot be detached and stays subscribed for the
            // position's lifetime. Assigning EigenAnteil or ZuzahlungsBetrag inside does not
            // re-enter any case, because neither name is listed.
            PropertyChanged += (s, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(Menge):
                    case nameof(EinzelPreisBrutto):
                    case nameof(KassenBetragBrutto):
                    case nameof(Zuzahlungsart):
                    case nameof(ZuzahlungManuell):
                    case nameof(VersorgungMonate):
                        ZuzahlungBerechnen();
                        // Price minus cash share per piece, clamped at zero; e.g. price 80.00 and
                        // cash share 95.00 give 0.
                        if (!EigenAnteilManuell)
                            EigenAnteil = Math.Max(EinzelPreisBrutto - KassenBetragBrutto, 0);
                        break;
                    case nameof(VersorgungVon):
                    case nameof(VersorgungBis):
                        // Counts calendar months inclusively: 15 Jan to 3 Mar of the same year
                        // gives 0 * 12 + 3 - 1 + 1 = 3. If either date is null or Bis is before
                        // Von, the months keep their old value.
                        if (VersorgungVon != null && VersorgungBis >= VersorgungVon)
                            VersorgungMonate = ((VersorgungBis.Value.Year - VersorgungVon.Value.Year) * 12) + VersorgungBis.Value.Month - VersorgungVon.Value.Month + 1;
                        break;
                }
            };
        }

        /// <summary>
        /// Each assignment notifies; with the handler attached, clearing VersorgungMonate
        /// recomputes the co-payment as for one month.
        /// </summary>
        public void ResetVersorgungszeitraum()
        {
            VersorgungVon = null;
            VersorgungBis = null;
            VersorgungMonate = null;
        }

        /// <summary>
        /// Gesetzliche Zuzahlung (§ 33 Abs. 8, § 61 SGB V): 10 % des Kassenbetrags, mindestens 5 und höchstens 10 Euro,
        /// jedoch nie mehr als der Kassenbetrag; bei Verbrauchsmitteln höchstens 10 Euro je Monat des Versorgungszeitraums.
        /// </summary>
        public void ZuzahlungBerechnen()
        {
            // A manual co-payment is left untouched, also when this method is called directly.
            if (ZuzahlungManuell) return;
            // Cash share for the whole quantity, e.g. KassenBetragBrutto 30.00 × Menge 2 = 60.00.
            var basis = KassenBetragBrutto * Menge;
            // Missing, zero or negative months count as one.
            var monate = Math.Max(VersorgungMonate ?? 1, 1);
            decimal zz;
            switch ((ZuzahlungsArt)Zuzahlungsart)
            {
                case ZuzahlungsArt.Prozentual:
                    // 10 % clamped to 5..10: basis 60.00 gives 6.00, 20.00 gives 5.00, 150.00
                    // gives 10.00.
                    zz = Math.Min(Math.Max(basis * 0.1m, 5m), 10m);
                    break;
                case ZuzahlungsArt.Grenzbetrag:
                    zz = 10m;
                    break;
                case ZuzahlungsArt.VerbrauchszeitraumProzentual:
                    // No 5 euro minimum here; basis 200.00 over 3 months gives min(20.00, 30.00) =
                    // 20.00.
                    zz = Math.Min(basis * 0.1m, 10m * monate);
                    break;
                case ZuzahlungsArt.VerbrauchszeitraumGrenzbetrag:
                    // Flat 10 per month: 3 months give 30.00 before the cap below.
                    zz = 10m * monate;
                    break;
                // Unknown or unset types charge nothing.
                default:
                    zz = 0;
                    break;
            }
            // Exemption is read from the header's Rezept data; a position without a Kopf is not
            // exempted here.
            if (Kopf?.Rezept != null && Kopf.Rezept.ZuzahlungsBefreit)
                zz = 0;
            // Never more than the cash share total: basis 3.00 with Prozentual gives min(5, 3) =
            // 3.00. Rounded to cents with the to-even rule.
            ZuzahlungsBetrag = Math.Round(Math.Min(zz, basis), 2);
        }
    }
}
