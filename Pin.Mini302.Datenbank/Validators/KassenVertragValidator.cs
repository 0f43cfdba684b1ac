/*
 * Checks a KassenVertrag against the database: exactly one of Verband and IkNummer must be set, no
 * other contract of the same Mandant may use either value, and GruppenSchluessel must have exactly
 * seven characters; all failures go into one result.
 */
using Pin.Mini302.Datenbank.Daten;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace Pin.Mini302.Datenbank.Validators
{
	public class KassenVertragValidator
	{
		public static DbEntityValidationResult Validate(Mini302Context con, KassenVertrag vertrag)
		{
			var errors = new List<DbValidationError>();

			// A lifted comparison with null is false, so this fires only when both values are
			// positive.
			if (vertrag.Verband > 0 && vertrag.IkNummer > 0)
				errors.Add(new DbValidationError(nameof(vertrag.Verband), "Es muss entweder der Verband oder die IK-Nummer angegeben werden, aber nicht beides gleichzeitig."));

			if (vertrag.Verband.GetValueOrDefault() == 0 && vertrag.IkNummer.GetValueOrDefault() == 0)
				errors.Add(new DbValidationError(nameof(vertrag.Verband), "Es muss entweder ein Verband oder eine IK-Nummer angegeben werden"));

			// The duplicate query runs only after the Verband/IK checks pass, so a malformed
			// contract never queries the database.
			if (!errors.Any())
				if (con.KassenVertraege.Any(v => v.KassenVertragId != vertrag.KassenVertragId &&
												 ((v.Verband > 0 && v.Verband == vertrag.Verband) || (v.IkNummer > 0 && v.IkNummer == vertrag.IkNummer))
												 && v.MandantId == vertrag.MandantId))
					errors.Add(new DbValidationError("", "Es existiert bereits ein Vertrag für diesen Verband oder diese IK-Nummer."));

			if (string.IsNullOrEmpty(vertrag.GruppenSchluessel) || vertrag.GruppenSchluessel.Length != 7)
				errors.Add(new DbValidationError(nameof(vertrag.GruppenSchluessel), "Es müssen alle Bestandteile des Schlüssels vollständig ausgefüllt werden. Der Gruppenschlüssel muss eine Länge von 7 Zeichen haben."));

			return new DbEntityValidationResult(con.Entry(vertrag), errors);
		}
	}
}
