/*
 * Checks Mandant records at two levels, each returning a DbEntityValidationResult for the context
 * entry. Validate lists the errors that block saving, and Warnings lists the missing data without
 * which the mandant cannot bill. An empty error list means nothing was found.
 */
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.Datenbank.Validators
{
    public class MandantValidator
    {
        /// <summary>
        /// Fehler, mit denen ein Mandant nicht gespeichert werden kann
        /// </summary>
        public static DbEntityValidationResult Validate(Mini302Context con, Mandant mandant)
        {
            var errors = new List<DbValidationError>();

            if (string.IsNullOrWhiteSpace(mandant.Name))
                errors.Add(new DbValidationError(nameof(mandant.Name), "Es muss ein Name angegeben werden."));

            // An IK of 0 counts as not given and skips both IK checks. Otherwise its digit count
            // must be exactly 9: 123456789 passes, 12345678 fails.
            if (mandant.EigeneIk != 0 && mandant.EigeneIk.ToString().Length != 9)
                errors.Add(new DbValidationError(nameof(mandant.EigeneIk), "Die IK-Nummer muss 9 Stellen haben."));

            // Uniqueness ignores the mandant itself and mandants with DlDat set.
            if (mandant.EigeneIk != 0 &&
                con.Mandanten.Any(m => m.MandantId != mandant.MandantId && m.EigeneIk == mandant.EigeneIk && m.DlDat == null))
                errors.Add(new DbValidationError(nameof(mandant.EigeneIk), $"Es gibt bereits einen Mandanten mit der IK-Nummer {mandant.EigeneIk}."));

            return new DbEntityValidationResult(con.Entry(mandant), errors);
        }

        /// <summary>
        /// Angaben, ohne die der Mandant nicht abrechnen kann
        /// </summary>
        public static DbEntityValidationResult Warnings(Mini302Context con, Mandant mandant)
        {
            var errors = new List<DbValidationError>();

            // Unlike Validate, Warnings reports an IK of 0 as missing.
            if (mandant.EigeneIk == 0)
                errors.Add(new DbValidationError(nameof(mandant.EigeneIk), "Die IK-Nummer fehlt."));
            // A gap in any of the three address parts produces one shared error on Strasse.
            if (string.IsNullOrWhiteSpace(mandant.Strasse) || string.IsNullOrWhiteSpace(mandant.Plz) || string.IsNullOrWhiteSpace(mandant.Ort))
                errors.Add(new DbValidationError(nameof(mandant.Strasse), "Die Anschrift (Straße, PLZ, Ort) ist unvollständig."));
            if (string.IsNullOrWhiteSpace(mandant.AbrechnungsCode))
                errors.Add(new DbValidationError(nameof(mandant.AbrechnungsCode), "Der Abrechnungscode fehlt."));
            if (string.IsNullOrWhiteSpace(mandant.TarifBereich))
                errors.Add(new DbValidationError(nameof(mandant.TarifBereich), "Der Tarifbereich fehlt."));

            return new DbEntityValidationResult(con.Entry(mandant), errors);
        }
    }
}
