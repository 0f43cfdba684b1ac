/*
 * Article data embedded in each Position as Artikeldaten. It does not derive from RecordAudit, so
 * it has its own SetValue that raises PropertyChanged for the text fields and HilfsmittelTyp.
 * ExtArtikelNo and the two standard price fields are plain auto-properties and notify nobody.
 * ToString returns Bezeichnung, which is null until a designation is set.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Stammdaten eines Artikels (komplexer Typ). Steht im Artikel und als Kopie in jeder Position.
    /// </summary>
    public class ArtikelDaten : INotifyPropertyChanged
    {
        private string _bezeichnung;
        private string _beschreibung;
        private string _hilfsmittelNummer;
        private string _hilfsmittelKennzeichen;
        private int _hilfsmittelTyp;
        private string _produktBesonderheiten;

        /// <summary>
        /// Plain auto-property, so bindings do not refresh when only this value changes.
        /// </summary>
        [MaxLength(250)]
        public string ExtArtikelNo { get; set; }

        [MaxLength(250)]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetValue(ref _bezeichnung, value);
        }

        [MaxLength(4000)]
        public string Beschreibung
        {
            get => _beschreibung;
            set => SetValue(ref _beschreibung, value);
        }

        [MaxLength(250)]
        public string HilfsmittelNummer
        {
            get => _hilfsmittelNummer;
            set => SetValue(ref _hilfsmittelNummer, value);
        }

        /// <summary>
        /// Hilfsmittelkennzeichen (00 - 20), siehe MiniDaten.GetAlleHimiKennzeichen
        /// </summary>
        [MaxLength(2)]
        public string HilfsmittelKennzeichen
        {
            get => _hilfsmittelKennzeichen;
            set => SetValue(ref _hilfsmittelKennzeichen, value);
        }

        /// <summary>
        /// Enums.HimiTyp
        /// </summary>
        public int HilfsmittelTyp
        {
            get => _hilfsmittelTyp;
            set => SetValue(ref _hilfsmittelTyp, value);
        }

        [MaxLength(4000)]
        public string ProduktBesonderheiten
        {
            get => _produktBesonderheiten;
            set => SetValue(ref _produktBesonderheiten, value);
        }

        /// <summary>
        /// Like ExtArtikelNo, the standard gross price and VAT percentage raise no PropertyChanged
        /// when set.
        /// </summary>
        public decimal StandardPreisBrutto { get; set; }

        public decimal StandardMwstProzent { get; set; }

        /// <summary>
        /// Raised only from SetValue, with the changed property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// So erscheint der Artikel in Listen, deren Spalte an die Artikeldaten gebunden ist (z.B. Positionen der Privatrechnung)
        /// </summary>
        public override string ToString() => Bezeichnung;

        /// <summary>
        /// Compares with object.Equals, so value types such as HilfsmittelTyp are boxed for the
        /// check. Equal values leave the field alone and fire nothing. CallerMemberName fills
        /// propertyName with the calling property's name, e.g. "Bezeichnung".
        /// </summary>
        private void SetValue<T>(ref T feld, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(feld, value)) return;
            feld = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
