/*
 * Checks an AnnahmestellenUeberschreibung before it is saved and collects every failure into one
 * DbEntityValidationResult instead of stopping at the first. It rejects a missing Kostenträger IK,
 * a record with no acceptance IK at all, and a second record for the same Kostenträger under the
 * same Mandant. It also rejects any acceptance IK for which the dakota list holds no matching
 * entry.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Validators
{
    public class AnnahmestellenUeberschreibungValidator
    {
        public static DbEntityValidationResult Validate(Mini302Context con, AnnahmestellenUeberschreibung au, int ikMandant)
        {
            List<DbValidationError> errors = new List<DbValidationError>();

            if (au.IkKostentraeger == 0)
                errors.Add(new DbValidationError("IkKostentraeger", "Die IK-Nummer muss angegeben werden"));

            // IkDaRechnung alone is enough to pass this check, but only IkDaMit and IkDaOhne are
            // checked for a dakota certificate below.
            if (au.IkDaMit == 0 && au.IkDaOhne == 0 && au.IkDaRechnung == 0)
                errors.Add(new DbValidationError("IkDaMit", "Es muss mindestens eine Annahmestelle angegeben werden"));

            // The query skips the record's own id, so saving an edited record does not count the
            // record itself as a duplicate.
            if (con.AnnahmestellenUeberschreibungen.Any(a =>
                a.AnnahmestellenUeberschreibungId != au.AnnahmestellenUeberschreibungId &&
                a.IkKostentraeger == au.IkKostentraeger &&
                a.IkMandant == ikMandant))
            {
                // The empty property name attaches this error to the whole entity rather than to
                // one field.
                errors.Add(new DbValidationError("", "Es existiert bereits eine Annahmestelle für diese IK-Nummer bei diesem Mandanten."));
            }

            // IK-Nummern prüfen, ob ein dakota-Zertifikat vorhanden ist
            if (au.IkDaMit > 0 || au.IkDaOhne > 0)
            {
                var annahmestellen = new List<Pelnelix.Edifact.Dakota.DakotaAnnahmestelle>();
                // If GetAnnahmestellen throws, the list stays empty, so every IkDaMit or IkDaOhne
                // above zero then fails its certificate check.
                try
                {
                    annahmestellen = Pelnelix.Edifact.Dakota.Dakota.GetAnnahmestellen();
                }
                catch { }

                if (au.IkDaMit > 0 && annahmestellen.All(a => a.IkNummer != au.IkDaMit))
                    errors.Add(new DbValidationError("", "Für die Annahmestelle mit Entschlüsselungsbefugnis konnte kein dakota-Zertifikat gefunden werden."));

                if (au.IkDaOhne > 0 && annahmestellen.All(a => a.IkNummer != au.IkDaOhne))
                    errors.Add(new DbValidationError("", "Für die Annahmestelle ohne Entschlüsselungsbefugnis konnte kein dakota-Zertifikat gefunden werden."));
            }

            return new DbEntityValidationResult(con.Entry(au), errors);
        }
    }
}
