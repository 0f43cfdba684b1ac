/*
 * Aggregates one record: a KvKopf header with its positions, a fault record, a send status, free
 * text, a period with a flag, and a set of decimal amounts. The nested objects are created in
 * field initializers, so EgekoFault, VersandStatus and KvKopf are non-null on a new instance
 * unless a setter replaces them. HatFehler is the only computed value and reads the fault's text.
 * XmlText and EgekoNo start as null.
 */
namespace Pin.EKV
{
    // ..........................................................
    public class KvAntrag
    {
        /// <summary>
        /// Has no initializer, so EgekoNo is null on a new instance, unlike the empty-string text
        /// fields below.
        /// </summary>
        private string _egekoNo;

        /// <summary>
        /// Created eagerly so that HatFehler can read _egekoFault.Fehler without a null check.
        /// EgekoFault sets that text to empty, so a fresh instance reports no fault.
        /// </summary>
        private EgekoFault _egekoFault = new EgekoFault();
        private EgekoVersandStatus _versandStatus = new EgekoVersandStatus();

        private string _diagnoseText = "";
        /// <summary>
        /// Defaults to the text "KV" rather than empty, so callers that never assign LeistungText
        /// still get that value.
        /// </summary>
        private string _leistungText = "KV";

        private KvKopf _kvKopf = new KvKopf();

        private bool _zzBefreit;
        /// <summary>
        /// Both dates default to DateTime.MinValue. They are checked neither against ZzBefreit nor
        /// against each other, so Von may be later than Bis if set that way.
        /// </summary>
        private System.DateTime _zzBefreitVon;
        private System.DateTime _zzBefreitBis;

        private string _bemerkungEntscheidung = "";

        private string _ktIdentNummer = "";
        /// <summary>
        /// These amounts are stored independently. No property computes Brutto, MwstBetrag or
        /// Gesamt from Netto, so they stay consistent only if the caller sets them together.
        /// </summary>
        private decimal _ktGenehmigungsWertNetto;
        private decimal _ktGenehmigungsWertBrutto;
        private decimal _ktGenehmigungsWertMwstBetrag;
        private decimal _ktGenehmigungsWertGesamt;
        private decimal _ktAnteilZzWert;
        private decimal _ktAnteilEigenanteilWert;
        /// <summary>
        /// Stored as given. Nothing here limits it to a range or applies it to the amounts above.
        /// </summary>
        private decimal _ktSplitProzent;

        /// <summary>
        /// Auto-property with no default, so it is null until assigned.
        /// </summary>
        public string XmlText { get; set; }


        // ...................................
        public EgekoFault EgekoFault
        {
            get { return _egekoFault; }
            set { _egekoFault = value; }
        }

        // ...................................
        public bool HatFehler
        {
            // True exactly when the fault text has at least one character: Fehler "" gives false
            // and "X" gives true. Typ, Code and Feld are ignored. A null EgekoFault or a null
            // Fehler raises NullReferenceException here.
            get { return _egekoFault.Fehler.Length > 0; }
        }

        // ...................................
        public EgekoVersandStatus VersandStatus
        {
            get { return _versandStatus; }
            set { _versandStatus = value; }
        }

        // ...................................
        public string EgekoNo
        {
            get { return _egekoNo; }
            set { _egekoNo = value; }
        }

        // ...................................
        public string DiagnoseText
        {
            get { return _diagnoseText; }
            set { _diagnoseText = value; }
        }

        // ...................................
        public string LeistungText
        {
            get { return _leistungText; }
            set { _leistungText = value; }
        }

        // ...................................
        public KvKopf KvKopf
        {
            get { return _kvKopf; }
            set { _kvKopf = value; }
        }

        // ...................................
        public bool ZzBefreit
        {
            get { return _zzBefreit; }
            set { _zzBefreit = value; }
        }

        // ...................................
        public System.DateTime ZzBefreitVon
        {
            get { return _zzBefreitVon; }
            set { _zzBefreitVon = value; }
        }

        // ...................................
        public System.DateTime ZzBefreitBis
        {
            get { return _zzBefreitBis; }
            set { _zzBefreitBis = value; }
        }

        // ...................................
        public string BemerkungEntscheidung
        {
            get { return _bemerkungEntscheidung; }
            set { _bemerkungEntscheidung = value; }
        }

        // ...................................
        public string KtIdentNummer
        {
            get { return _ktIdentNummer; }
            set { _ktIdentNummer = value; }
        }

        // ...................................
        public decimal KtGenehmigungsWertNetto
        {
            get { return _ktGenehmigungsWertNetto; }
            set { _ktGenehmigungsWertNetto = value; }
        }

        // ...................................
        public decimal KtGenehmigungsWertBrutto
        {
            get { return _ktGenehmigungsWertBrutto; }
            set { _ktGenehmigungsWertBrutto = value; }
        }

        // ...................................
        public decimal KtGenehmigungsWertMwstBetrag
        {
            get { return _ktGenehmigungsWertMwstBetrag; }
            set { _ktGenehmigungsWertMwstBetrag = value; }
        }

        // ...................................
        public decimal KtGenehmigungsWertGesamt
        {
            get { return _ktGenehmigungsWertGesamt; }
            set { _ktGenehmigungsWertGesamt = value; }
        }

        // ...................................
        public decimal KtAnteilZzWert
        {
            get { return _ktAnteilZzWert; }
            set { _ktAnteilZzWert = value; }
        }

        // ...................................
        public decimal KtAnteilEigenanteilWert
        {
            get { return _ktAnteilEigenanteilWert; }
            set { _ktAnteilEigenanteilWert = value; }
        }

        public decimal KtSplitProzent
        {
            get { return _ktSplitProzent; }
            set { _ktSplitProzent = value; }
        }

    }
}
