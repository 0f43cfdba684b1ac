/*
 * Stores a postal address (Adresse, Strasse, Plz, Ort) attached to a Kopf record through RezeptId.
 * It also carries an optional second Kopf reference, optional reference and override IK numbers,
 * and flags for manual entry and always overwriting. Each editable property is backed by a private
 * field. Its setter returns early when the new value equals the stored one, so OnPropertyChanged
 * fires only on real changes. No setter here notifies a second property, since no property is
 * derived from these fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class KvAdresse : RecordAudit
    {
        private bool _immerUeberschreiben;
        private bool _manuellErfasst;
        private int _ikEmpfaenger;
        private string _adresse;
        private string _strasse;
        private string _plz;
        private string _ort;
        private string _herkunft;

        public int KvAdresseId { get; set; }

        /// <summary>
        /// RezeptId is a non-nullable key, so each address carries a Kopf reference;
        /// ReferenzRezeptId may be null.
        /// </summary>
        public int RezeptId { get; set; }

        public virtual Kopf Rezept { get; set; }

        public int? ReferenzRezeptId { get; set; }
        public virtual Kopf ReferenzRezept { get; set; }


        /// <summary>
        /// WENN (!) manuell erfasst, Bezug auf den KT auf den das
        /// KV-Formular ohne Versandadresse geschickt werden soll
        /// </summary>
        public int? ReferenzIkNummer { get; set; }

        /// <summary>
        /// Wenn ein KT hier angegeben ist, ist dies die Versand-Kasse,
        /// sonst ist die eigene Sortierkasse die Versand Kasse.
        /// </summary>
        public int? OverrideIkNummer { get; set; }


        /// <summary>
        /// Immer ueberschreiben bedeutet, auch die erzeugte Universcalscan xml zu ueberschreiben.
        /// </summary>
        public bool ImmerUeberschreiben
        {
            get => _immerUeberschreiben;
            set
            {
                // bool.Equals compares values, so assigning the same flag again raises no
                // notification.
                if (value.Equals(_immerUeberschreiben)) return;
                _immerUeberschreiben = value;
                OnPropertyChanged(nameof(ImmerUeberschreiben));
            }
        }


        public bool ManuellErfasst
        {
            get => _manuellErfasst;
            set
            {
                if (value.Equals(_manuellErfasst)) return;
                _manuellErfasst = value;
                OnPropertyChanged(nameof(ManuellErfasst));
            }
        }

        /// <summary>
        /// IkEmpfaenger is a plain int that defaults to 0, while ReferenzIkNummer and
        /// OverrideIkNummer default to null.
        /// </summary>
        public int IkEmpfaenger
        {
            get => _ikEmpfaenger;
            set
            {
                if (value == _ikEmpfaenger) return;
                _ikEmpfaenger = value;
                OnPropertyChanged(nameof(IkEmpfaenger));
            }
        }

        [MaxLength(250)]
        public string Adresse
        {
            get => _adresse;
            set
            {
                // The == check is an ordinal content comparison, so a change of letter case alone,
                // or going from null to an empty string, counts as a change and notifies.
                if (value == _adresse) return;
                _adresse = value;
                OnPropertyChanged(nameof(Adresse));
            }
        }

        [MaxLength(250)]
        public string Strasse
        {
            get => _strasse;
            set
            {
                if (value == _strasse) return;
                _strasse = value;
                OnPropertyChanged(nameof(Strasse));
            }
        }

        [MaxLength(250)]
        public string Plz
        {
            get => _plz;
            set
            {
                if (value == _plz) return;
                _plz = value;
                OnPropertyChanged(nameof(Plz));
            }
        }

        [MaxLength(250)]
        public string Ort
        {
            get => _ort;
            set
            {
                if (value == _ort) return;
                _ort = value;
                OnPropertyChanged(nameof(Ort));
            }
        }

        /// <summary>
        /// Wenn die Adresse des KT übernommen wurde, hier zittieren
        /// </summary>
        public string Herkunft
        {
            get => _herkunft;
            set
            {
                if (value == _herkunft) return;
                _herkunft = value;
                OnPropertyChanged(nameof(Herkunft));
            }
        }

    }
}
