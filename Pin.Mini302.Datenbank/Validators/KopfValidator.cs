/*
 * Checks a Kopf record at three levels and returns each result as a DbEntityValidationResult bound
 * to the context's entry for that entity, with one DbValidationError for each problem found.
 * Validate collects the errors that block saving. RezeptWarnings checks whether a prescription is
 * complete enough to be billed. EkvWarnings checks the data egeko needs to send an eKV. The
 * methods do not throw on findings and do not call each other, so the caller decides what an error
 * list means. Several checks query the database through the passed context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Mini302.Datenbank.Validators
{
    public class KopfValidator
    {
        /// <summary>
        /// Schwere Fehler, mit denen ein Vorgang (Rezept, Auftrag, ...) nicht gespeichert werden kann
        /// </summary>
        public static DbEntityValidationResult Validate(Mini302Context con, Kopf kopf)
        {
            var errors = new List<DbValidationError>();

            // The number must be unique among records of the same mandant and Typ. Records with
            // DlDat set and the record itself are ignored. An empty or whitespace number is not
            // checked, so several records may lack one.
            if (!string.IsNullOrWhiteSpace(kopf.ExtKopfNo) &&
                con.Koepfe.Any(k => k.KopfId != kopf.KopfId && k.MandantId == kopf.MandantId && k.Typ == kopf.Typ && k.ExtKopfNo == kopf.ExtKopfNo && k.DlDat == null))
                errors.Add(new DbValidationError(nameof(kopf.ExtKopfNo), $"Die Nummer {kopf.ExtKopfNo} ist bereits vergeben."));

            // jeder Auftrag hat seinen automatischen Kunden: angegeben ist ein Kunde erst mit seinem Namen
            if (kopf.Typ == (int)KopfTyp.Auftrag && (kopf.Person == null ? kopf.PersonId.GetValueOrDefault() == 0
                                                                          : string.IsNullOrWhiteSpace(kopf.Person.Vorname + kopf.Person.Nachname)))
                errors.Add(new DbValidationError(nameof(kopf.PersonId), "Es muss ein Kunde angegeben werden."));

            // Only active positions are checked. A negative quantity, a negative price and a
            // reversed supply period each add their own error, naming the position number.
            foreach (var pos in kopf.AktivePositionen)
            {
                if (pos.Menge < 0)
                    errors.Add(new DbValidationError(nameof(pos.Menge), $"Position {pos.PositionsNummer}: Die Menge darf nicht negativ sein."));
                if (pos.EinzelPreisBrutto < 0)
                    errors.Add(new DbValidationError(nameof(pos.EinzelPreisBrutto), $"Position {pos.PositionsNummer}: Der Preis darf nicht negativ sein."));
                // The period is only compared when both dates are set. If either is null, no error
                // is added.
                if (pos.VersorgungVon != null && pos.VersorgungBis != null && pos.VersorgungVon > pos.VersorgungBis)
                    errors.Add(new DbValidationError(nameof(pos.VersorgungBis), $"Position {pos.PositionsNummer}: Das Ende des Versorgungszeitraums liegt vor dem Beginn."));
            }

            return new DbEntityValidationResult(con.Entry(kopf), errors);
        }

        /// <summary>
        /// Prüft, ob ein Rezept abgerechnet werden kann
        /// </summary>
        public static DbEntityValidationResult RezeptWarnings(Mini302Context con, Kopf rezept, bool checkVersichertenStatus, bool pznEingabe)
        {
            var errors = new List<DbValidationError>();
            var rd = rezept.Rezept;

            // An IK of 0 counts as missing. Any other IK must exist in Kostentraeger, which costs
            // one database query.
            if (rd.IkKasse == 0)
                errors.Add(new DbValidationError(nameof(rd.IkKasse), "Die IK-Nummer der Krankenkasse fehlt."));
            else if (!con.Kostentraeger.Any(k => k.IkNummer == rd.IkKasse))
                errors.Add(new DbValidationError(nameof(rd.IkKasse), $"Die Krankenkasse mit der IK-Nummer {rd.IkKasse} ist nicht bei den Kostenträgern eingetragen."));

            var person = rezept.Person;
            // Without a person, all person checks below are skipped. A missing first name or last
            // name produces a single shared error on Nachname.
            if (person == null)
                errors.Add(new DbValidationError(nameof(rezept.Person), "Es ist kein Versicherter angegeben."));
            else
            {
                if (string.IsNullOrWhiteSpace(person.Nachname) || string.IsNullOrWhiteSpace(person.Vorname))
                    errors.Add(new DbValidationError(nameof(person.Nachname), "Name und Vorname des Versicherten müssen angegeben werden."));
                if (person.GeburtsDatum == null)
                    errors.Add(new DbValidationError(nameof(person.GeburtsDatum), "Das Geburtsdatum des Versicherten fehlt."));
                if (string.IsNullOrWhiteSpace(person.KkMitgliedNr))
                    errors.Add(new DbValidationError(nameof(person.KkMitgliedNr), "Die Versichertennummer fehlt."));
                // The insurance status is only checked when the caller asks for it through
                // checkVersichertenStatus.
                if (checkVersichertenStatus && !PelnelixValidator.CheckVersichertenStatus(person.KkStatus))
                    errors.Add(new DbValidationError(nameof(person.KkStatus), "Der Versichertenstatus fehlt oder ist ungültig."));
            }

            // Only the date part is compared, so a prescription dated today passes, while one
            // dated tomorrow at 00:05 fails.
            if (rezept.Datum == null)
                errors.Add(new DbValidationError(nameof(rezept.Datum), "Das Verordnungsdatum fehlt."));
            else if (rezept.Datum.Value.Date > DateTime.Today)
                errors.Add(new DbValidationError(nameof(rezept.Datum), "Das Verordnungsdatum liegt in der Zukunft."));

            // PelnelixValidator decides what counts as valid for the doctor number, the site
            // number and the approval code, including when a value is null.
            if (!PelnelixValidator.CheckArztNummer(rd.VertragsArztNummer))
                errors.Add(new DbValidationError(nameof(rd.VertragsArztNummer), "Die Arztnummer (LANR) fehlt oder ist ungültig."));
            if (!PelnelixValidator.CheckBetriebsStaetteNummer(rd.BetriebsStaetteNummer))
                errors.Add(new DbValidationError(nameof(rd.BetriebsStaetteNummer), "Die Betriebsstättennummer fehlt oder ist ungültig."));
            if (!PelnelixValidator.CheckGenehmigungsKennzeichen(rezept.KostenZusageKennzeichen))
                errors.Add(new DbValidationError(nameof(rezept.KostenZusageKennzeichen), "Das Genehmigungskennzeichen ist ungültig."));

            // An empty list adds this one error, and the loop below then adds nothing.
            var positionen = rezept.AktiveRezeptPositionen;
            if (positionen.Count == 0)
                errors.Add(new DbValidationError(nameof(rezept.Positionen), "Das Rezept enthält keine Position."));

            foreach (var pos in positionen)
            {
                var nr = pos.Artikeldaten?.HilfsmittelNummer;
                // With pznEingabe, a PZN is accepted in place of an aid number, and the message
                // names both. A missing Artikeldaten reaches the validators as null.
                if (!PelnelixValidator.IstHilfsmittelNummer(nr) && !(pznEingabe && PelnelixValidator.IstPznNummer(nr)))
                    errors.Add(new DbValidationError("HilfsmittelNummer", $"Position {pos.PositionsNummer}: " +
                        (pznEingabe ? "Hilfsmittelnummer oder PZN fehlt oder ist ungültig." : "Die Hilfsmittelnummer fehlt oder ist ungültig.")));
                if (string.IsNullOrWhiteSpace(pos.Artikeldaten?.HilfsmittelKennzeichen))
                    errors.Add(new DbValidationError("HilfsmittelKennzeichen", $"Position {pos.PositionsNummer}: Das Hilfsmittelkennzeichen fehlt."));
                // Here a price of 0 also fails, whereas Validate rejects only negative prices.
                if (pos.EinzelPreisBrutto <= 0)
                    errors.Add(new DbValidationError(nameof(pos.EinzelPreisBrutto), $"Position {pos.PositionsNummer}: Der Preis fehlt."));
                // The delivery date is only compared with the prescription date when both exist.
                // Both are cut to the date, so delivery on the day of prescription passes.
                if (pos.AbgabeDatum == null)
                    errors.Add(new DbValidationError(nameof(pos.AbgabeDatum), $"Position {pos.PositionsNummer}: Das Abgabedatum fehlt."));
                else if (rezept.Datum != null && pos.AbgabeDatum.Value.Date < rezept.Datum.Value.Date)
                    errors.Add(new DbValidationError(nameof(pos.AbgabeDatum), $"Position {pos.PositionsNummer}: Das Abgabedatum liegt vor dem Verordnungsdatum."));
            }

            return new DbEntityValidationResult(con.Entry(rezept), errors);
        }

        /// <summary>
        /// Prüft, ob aus dem Rezept ein eKV erstellt werden kann (Angaben, die egeko für den Versand verlangt)
        /// </summary>
        public static DbEntityValidationResult EkvWarnings(Mini302Context con, Kopf rezept, bool anhaengePruefen, List<Dokument> dokumente)
        {
            var errors = new List<DbValidationError>();

            // When the mandant is not found, the result is the same single error as for incomplete
            // mandant data.
            var mandant = con.Mandanten.Find(rezept.MandantId);
            if (mandant == null || mandant.EigeneIk == 0 || string.IsNullOrWhiteSpace(mandant.Name) ||
                string.IsNullOrWhiteSpace(mandant.Strasse) || string.IsNullOrWhiteSpace(mandant.Plz) || string.IsNullOrWhiteSpace(mandant.Ort))
                errors.Add(new DbValidationError("Mandant", "IK-Nummer, Name und Anschrift des Leistungserbringers (Mandant) müssen vollständig sein."));

            // A missing person and a missing house address both count as an incomplete address.
            var adresse = rezept.Person?.Hausadresse;
            if (adresse == null || string.IsNullOrWhiteSpace(adresse.Strasse) || string.IsNullOrWhiteSpace(adresse.Plz) || string.IsNullOrWhiteSpace(adresse.Ort))
                errors.Add(new DbValidationError("Hausadresse", "Die Anschrift des Versicherten ist unvollständig."));
            // The status is only checked when a person exists, so a missing person yields only the
            // address error above.
            if (rezept.Person != null && string.IsNullOrWhiteSpace(rezept.Person.KkStatus))
                errors.Add(new DbValidationError(nameof(Person.KkStatus), "Der Versichertenstatus fehlt."));

            if (anhaengePruefen)
            {
                var erlaubt = new[] { ".PDF", ".TIF", ".TIFF", ".JPG" };
                // A null document list counts as no attachments. Only documents marked for sending
                // with the eKV and not marked deleted are checked.
                var anhaenge = (dokumente ?? new List<Dokument>()).Where(d => d.MitEkvSenden && !d.MarkDeleted).ToList();
                if (anhaenge.Count == 0)
                    errors.Add(new DbValidationError("Dokumente", "Dem eKV ist kein Dokument (Rezept-Scan) zum Versand angehängt."));
                // Extensions are upper-cased and compared with the list, so ".pdf" passes while
                // ".jpeg" or "pdf" without a dot fails. A null extension becomes empty and fails.
                foreach (var dok in anhaenge.Where(d => !erlaubt.Contains((d.Extension ?? "").ToUpper())))
                    errors.Add(new DbValidationError("Dokumente", $"Das Dokument \"{dok.Name}\" hat einen nicht erlaubten Dateityp (nur {string.Join(", ", erlaubt)})."));
            }

            return new DbEntityValidationResult(con.Entry(rezept), errors);
        }
    }
}
