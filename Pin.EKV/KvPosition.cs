/*
 * Describes one line of a KvKopf: unit prices, quantity, tax rate, percentages and amounts,
 * identifiers, a period and text. No property computes anything; netto, brutto and tax values sit
 * side by side, and whoever fills them must keep them consistent. Defaults differ per field.
 * MwstInklusive starts true, IdentNummer starts at 1 and LeistungsKennzeichen at "00". Most
 * strings start empty, and the auto-properties start null or false.
 */
using System;

namespace Pin.EKV
{
    // ..........................................................
    public class KvPosition
    {
        /// <summary>
        /// Zero until set. Nothing here ties it to the item's index in KvKopf.Positionen.
        /// </summary>
        private int _posNo;

        /// <summary>
        /// Stored as a plain decimal. This class never divides or scales it, so whether 19 or 0.19
        /// is meant is not fixed here.
        /// </summary>
        private decimal _zuschlagProzent;
        private decimal _zuzahlungBetrag;
        private decimal _eigenAnteilBetrag;

        /// <summary>
        /// The brutto and netto unit prices are independent fields. With MwstSatzProzent 19 and
        /// netto 10.00, nothing here produces brutto 11.90; the caller must store both values.
        /// </summary>
        private decimal _einzelPreisBrutto;
        private decimal _einzelPreisNetto;

        /// <summary>
        /// Starts true, so a new position is flagged as tax-inclusive unless a caller clears it.
        /// The flag does not change any stored price.
        /// </summary>
        private bool _mwstInklusive = true;
        private decimal _mwstSatzProzent;
        /// <summary>
        /// Being a decimal, it accepts fractional quantities such as 2.5. It is zero by default.
        /// </summary>
        private decimal _menge;

        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        private int _identNummer = 1;
        private string _himiNummer = "";
        private string _pzn = "";

        /// <summary>
        /// Defaults to the two-character text "00" rather than empty, so an unset value still has
        /// length 2.
        /// </summary>
        private string _leistungsKennzeichen = "00";
        /// <summary>
        /// Both dates default to DateTime.MinValue and are not validated for order.
        /// </summary>
        private DateTime _versorgungVon;
        private DateTime _versorgungBis;
        private string _beschreibung = "";

        // ----------------------------------------------------------
        public int PosNo
        {
            get { return _posNo; }
            set { _posNo = value; }
        }

        // ----------------------------------------------------------
        public decimal ZuschlagProzent
        {
            get { return _zuschlagProzent; }
            set { _zuschlagProzent = value; }
        }

        // ----------------------------------------------------------
        public decimal ZuzahlungBetrag
        {
            get { return _zuzahlungBetrag; }
            set { _zuzahlungBetrag = value; }
        }

        // ----------------------------------------------------------
        public decimal EigenAnteilBetrag
        {
            get { return _eigenAnteilBetrag; }
            set { _eigenAnteilBetrag = value; }
        }

        // ----------------------------------------------------------
        public decimal EinzelPreisBrutto
        {
            get { return _einzelPreisBrutto; }
            set { _einzelPreisBrutto = value; }
        }

        // ----------------------------------------------------------
        public decimal EinzelPreisNetto
        {
            get { return _einzelPreisNetto; }
            set { _einzelPreisNetto = value; }
        }

        // ----------------------------------------------------------
        public bool MwstInklusive
        {
            get { return _mwstInklusive; }
            set { _mwstInklusive = value; }
        }

        // ----------------------------------------------------------
        public decimal MwstSatzProzent
        {
            get { return _mwstSatzProzent; }
            set { _mwstSatzProzent = value; }
        }

        // ----------------------------------------------------------
        public decimal Menge
        {
            get { return _menge; }
            set { _menge = value; }
        }

        // ----------------------------------------------------------
        public int IdentNummer
        {
            get { return _identNummer; }
            set { _identNummer = value; }
        }

        // ----------------------------------------------------------
        public string HimiNummer
        {
            get { return _himiNummer; }
            set { _himiNummer = value; }
        }

        // ----------------------------------------------------------
        public string Pzn
        {
            get { return _pzn; }
            set { _pzn = value; }
        }

        // ----------------------------------------------------------
        public string LeistungsKennzeichen
        {
            get { return _leistungsKennzeichen; }
            set { _leistungsKennzeichen = value; }
        }

        // ----------------------------------------------------------
        public DateTime VersorgungVon
        {
            get { return _versorgungVon; }
            set { _versorgungVon = value; }
        }

        // ----------------------------------------------------------
        public DateTime VersorgungBis
        {
            get { return _versorgungBis; }
            set { _versorgungBis = value; }
        }

        // ----------------------------------------------------------
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { _beschreibung = value; }
        }

        /// <summary>
        /// The auto-properties from here down have no initializers: their strings start null and
        /// the bool starts false.
        /// </summary>
        public string PelnelixGruppenSchluessel { get; set; }

        public string ProduktBesonderheitenPosNo { get; set; }
        public bool KeineProduktBesonderheiten { get; set; }

        /// <summary>
        /// These are nullable ints, so a missing id can be told apart from 0.
        /// </summary>
        public int? DbArtikelId { get; set; }
        public int? DbPositionId { get; set; }
    }
}
