/*
 * Stores a per-client contract entry that names a fund either by association code (Verband) or by
 * a single IK number. It also holds a billing code, tariff area and special tariff that together
 * form a group key. Verband and IkNummer exclude each other: setting one to a non-null value
 * clears the other through its public setter, which raises that property's own notifications. Each
 * of the three key parts also notifies GruppenSchluessel, because that value is recomputed from
 * them on every read.
 */
using System.ComponentModel.DataAnnotations;
using Pin.Mini302.Datenbank.Worker;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Kassenverträge hinzugefügt, bei Auswahl eines Kostenträgers
    /// wird wegen zusätzlicher, ggf. bestehender Sonderverträge
    /// nur ein Verbannd-Code im KTF angegeben.
    /// </summary>
    public class KassenVertrag : RecordAudit
    {
        private int? _verband;
        private int? _ikNummer;
        private string _abrechnungsCode;
        private string _tarifBereich;
        private string _sonderTarif;

        public int KassenVertragId { get; set; }

        public int MandantId { get; set; }

        [MaxLength(2)]
        public string AbrechnungsCode
        {
            get => _abrechnungsCode;
            set
            {
                if (value == _abrechnungsCode) return;
                _abrechnungsCode = value;
                OnPropertyChanged(nameof(AbrechnungsCode));
                // GruppenSchluessel joins the three parts without a separator, e.g. "19" + "00" +
                // "000" = "1900000". A null part adds nothing, so the key just gets shorter.
                OnPropertyChanged(nameof(GruppenSchluessel));
            }
        }

        [MaxLength(2)]
        public string TarifBereich
        {
            get => _tarifBereich;
            set
            {
                if (value == _tarifBereich) return;
                _tarifBereich = value;
                OnPropertyChanged(nameof(TarifBereich));
                OnPropertyChanged(nameof(GruppenSchluessel));
            }
        }

        [MaxLength(3)]
        public string SonderTarif
        {
            get => _sonderTarif;
            set
            {
                if (value == _sonderTarif) return;
                _sonderTarif = value;
                OnPropertyChanged(nameof(SonderTarif));
                OnPropertyChanged(nameof(GruppenSchluessel));
            }
        }


        /// <summary>
        /// Wenn diese Eigenschaft gesetzt wird, verschwindent
        /// die IkNummer
        /// </summary>
        public int? Verband
        {
            get => _verband;
            set
            {
                if (value == _verband) return;
                _verband = value;
                OnPropertyChanged(nameof(Verband));
                OnPropertyChanged(nameof(VerbandName));
                // The clear goes through the IkNummer setter, which then sees null and so does not
                // clear Verband back; the mutual reset stops after one step. Setting Verband to
                // null leaves IkNummer untouched.
                if (_verband != null) IkNummer = null;
            }
        }

        public string VerbandName
        {
            get
            {
                // Verband is cast to KassenVerband to get the long association name; it is empty
                // when no Verband is set.
                return Verband != null
                    ? MiniDaten.KassenVerbandLang((Enums.KassenVerband)Verband)
                    : string.Empty;
            }
        }

        /// <summary>
        /// Wenn diese Eigenschaft gesetzt wird, verschwindet
        /// der Verband-Code
        /// </summary>
        public int? IkNummer
        {
            get => _ikNummer;
            set
            {
                if (value == _ikNummer) return;
                _ikNummer = value;
                OnPropertyChanged(nameof(IkNummer));
                OnPropertyChanged(nameof(Kostentraeger));
                // Mirrors the Verband setter: e.g. IkNummer = 101 while Verband = 3 sets Verband
                // to null, and that setter raises the Verband and VerbandName notifications.
                if (_ikNummer != null) Verband = null;
            }
        }

        /// <summary>
        /// Looks up the fund on every read and returns null when no IK is set. That is the case
        /// right after a Verband was assigned through its setter.
        /// </summary>
        public Kostentraeger Kostentraeger => _ikNummer != null ? KostentraegerWorker.LoadFromIk((int)_ikNummer) : null;

        /// <summary>
        /// AbrechnungsCode+TarifBereich+SonderTarif
        /// </summary>
        public string GruppenSchluessel => string.Join("", AbrechnungsCode, TarifBereich, SonderTarif);


    }
}
