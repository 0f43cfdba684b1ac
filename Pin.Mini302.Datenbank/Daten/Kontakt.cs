/*
 * Persisted contact of a Person; only BriefAnrede notifies through RecordAudit.SetValue.
 * Person.GetWertFromPlatzhalterName reads the first active contact's BriefAnrede for the Anrede
 * placeholder.
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Kontakt : RecordAudit
    {
        private string _briefAnrede;

        public int KontaktId { get; set; }

        public int PersonId { get; set; }
        public virtual Person Person { get; set; }

        [MaxLength(250)]
        public string BriefAnrede
        {
            get => _briefAnrede;
            set => SetValue(ref _briefAnrede, value);
        }

        [MaxLength(250)]
        public string Email { get; set; }
    }
}
