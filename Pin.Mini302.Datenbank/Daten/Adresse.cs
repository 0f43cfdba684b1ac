/*
 * Persisted address of a Person. The text fields go through RecordAudit.SetValue, so bound views
 * are notified only when a value actually changes. AdresseId, PersonId and AdressTyp are plain
 * properties and raise no notification.
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Adresse : RecordAudit
    {
        private string _anschrift;
        private string _strasse;
        private string _plz;
        private string _ort;
        private string _land;

        public int AdresseId { get; set; }

        /// <summary>
        /// Must match Person.PersonId; AdresseConfig maps it as the required foreign key.
        /// Person.Hausadresse and RechnungsAdresse pick among a person's addresses by AdressTyp.
        /// </summary>
        public int PersonId { get; set; }
        public virtual Person Person { get; set; }

        /// <summary>
        /// Enums.AdressTyp
        /// </summary>
        public int AdressTyp { get; set; }

        /// <summary>
        /// Empfängerzeile(n) der Anschrift
        /// </summary>
        [MaxLength(250)]
        public string Anschrift
        {
            get => _anschrift;
            set => SetValue(ref _anschrift, value);
        }

        [MaxLength(250)]
        public string Strasse
        {
            get => _strasse;
            set => SetValue(ref _strasse, value);
        }

        [MaxLength(250)]
        public string Plz
        {
            get => _plz;
            set => SetValue(ref _plz, value);
        }

        [MaxLength(250)]
        public string Ort
        {
            get => _ort;
            set => SetValue(ref _ort, value);
        }

        [MaxLength(250)]
        public string Land
        {
            get => _land;
            set => SetValue(ref _land, value);
        }
    }
}
