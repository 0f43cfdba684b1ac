/*
 * Persisted article group with audit columns; ToString returns Name, which is null when unset.
 */
using System.ComponentModel.DataAnnotations;

namespace Pin.Mini302.Datenbank.Daten
{
    public class ArtikelGruppe : RecordAudit
    {
        public int ArtikelGruppeId { get; set; }

        [MaxLength(250)]
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
