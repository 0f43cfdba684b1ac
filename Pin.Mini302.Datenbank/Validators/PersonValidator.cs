/*
 * Checks customer (Person) records at two levels, each returning a DbEntityValidationResult for
 * the context entry. Validate lists the errors that block saving, and Warnings lists incomplete
 * data that still allows saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.Datenbank.Validators
{
    public class PersonValidator
    {
        /// <summary>
        /// Fehler, mit denen ein Kunde nicht gespeichert werden kann
        /// </summary>
        public static DbEntityValidationResult Validate(Mini302Context con, Person person)
        {
            var errors = new List<DbValidationError>();

            // A name counts as given when either Nachname or Bezeichnung is filled. The error is
            // only added when both are blank.
            if (string.IsNullOrWhiteSpace(person.Nachname) && string.IsNullOrWhiteSpace(person.Bezeichnung))
                errors.Add(new DbValidationError(nameof(person.Nachname), "Es muss ein Name angegeben werden."));

            // Customer numbers must be unique within the mandant among persons without DlDat,
            // excluding the person itself. A blank number is not checked.
            if (!string.IsNullOrWhiteSpace(person.ExtPersonNo) &&
                con.Personen.Any(p => p.PersonId != person.PersonId && p.MandantId == person.MandantId && p.ExtPersonNo == person.ExtPersonNo && p.DlDat == null))
                errors.Add(new DbValidationError(nameof(person.ExtPersonNo), $"Die Kundennummer {person.ExtPersonNo} ist bereits vergeben."));

            // Only the date part is compared, so a birth date of today passes.
            if (person.GeburtsDatum != null && person.GeburtsDatum.Value.Date > DateTime.Today)
                errors.Add(new DbValidationError(nameof(person.GeburtsDatum), "Das Geburtsdatum liegt in der Zukunft."));

            // The exemption period is only compared when both dates are set.
            if (person.ZuzahlungsBefreitVon != null && person.ZuzahlungsBefreitBis != null && person.ZuzahlungsBefreitVon > person.ZuzahlungsBefreitBis)
                errors.Add(new DbValidationError(nameof(person.ZuzahlungsBefreitBis), "Das Ende der Zuzahlungsbefreiung liegt vor ihrem Beginn."));

            return new DbEntityValidationResult(con.Entry(person), errors);
        }

        /// <summary>
        /// Unvollständige Kundendaten (der Kunde kann trotzdem gespeichert werden)
        /// </summary>
        public static DbEntityValidationResult Warnings(Mini302Context con, Person person)
        {
            var errors = new List<DbValidationError>();

            if (string.IsNullOrWhiteSpace(person.Vorname))
                errors.Add(new DbValidationError(nameof(person.Vorname), "Der Vorname fehlt."));
            if (person.GeburtsDatum == null)
                errors.Add(new DbValidationError(nameof(person.GeburtsDatum), "Das Geburtsdatum fehlt."));

            // A missing address and a gap in street, postcode or city give the same single
            // warning.
            var adresse = person.Hausadresse;
            if (adresse == null || string.IsNullOrWhiteSpace(adresse.Strasse) || string.IsNullOrWhiteSpace(adresse.Plz) || string.IsNullOrWhiteSpace(adresse.Ort))
                errors.Add(new DbValidationError("Hausadresse", "Die Anschrift (Straße, PLZ, Ort) ist unvollständig."));

            // Insurer IK and insurance number belong together, and each one without the other adds
            // a warning. An IK of 0 counts as no insurer.
            if (person.IkKasse > 0 && string.IsNullOrWhiteSpace(person.KkMitgliedNr))
                errors.Add(new DbValidationError(nameof(person.KkMitgliedNr), "Die Krankenkasse ist angegeben, aber die Versichertennummer fehlt."));
            if (person.IkKasse == 0 && !string.IsNullOrWhiteSpace(person.KkMitgliedNr))
                errors.Add(new DbValidationError(nameof(person.IkKasse), "Die Versichertennummer ist angegeben, aber die Krankenkasse fehlt."));

            return new DbEntityValidationResult(con.Entry(person), errors);
        }
    }
}
