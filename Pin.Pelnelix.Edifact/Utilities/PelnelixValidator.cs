/*
 * Checks identifiers used in billing data: aid numbers, PZNs, physician and site numbers, approval
 * codes, insured status and trip position numbers. Most methods return a bool and treat null or
 * empty input as invalid. An empty approval code, however, counts as valid, and
 * CheckKrankenFahrtAbrPosNo throws instead of returning, with one exception type for a malformed
 * value and another for a value missing from its directory. The status and aid-number checks reuse
 * the normalising helpers of PelnelixConverter.
 */
using System;
using System.Linq;

namespace Pin.Pelnelix.Edifact.Utilities
{
    public static class PelnelixValidator
    {
        public static bool IstHilfsmittelNummer(string himi)
        {
            if (string.IsNullOrWhiteSpace(himi)) return false;
            // A ten-character value without dots is accepted without checking its characters.
            // Otherwise the dots are removed and exactly ten digits must remain.
            if (!himi.Contains('.') && himi.Length == 10) return true;

            string nurziffer = String.Join("", himi.Split('.'));
            if (nurziffer.Length != 10) return false;
            foreach (char c in nurziffer)
                if (c < '0' || c > '9') return false;
            return true;
        }

        /// <summary>
        /// Prüft PZN-Nummern (7-stellige Stammnummer plus Prüfziffer)
        /// </summary>
        /// <param name="pzn"></param>
        /// <returns></returns>
        public static bool IstPznNummer(string pzn)
        {
            //
            // Stelle gemäß PZN_Versandapotheken-Info_V1_2-2011-10
            //
            if (string.IsNullOrEmpty(pzn))
                return false;
            pzn = pzn.Trim();
            if (pzn.Length != 8) // PELNELIX 5.9.13.6 - 7-stellige Stammnummer plus Prüfziffer
                return false;
            int iPzn;
            //
            // Alle Stellen Ziffern ?
            //
            if (!Int32.TryParse(pzn, out iPzn))
                return false;
            //
            // Prüfziffernberechnung
            //
            int iSumme = 0;
            // Weights the first seven digits by 1 to 7 and compares the sum modulo 11 with the
            // eighth digit. For 1234567 the sum is 140, and 140 mod 11 is 8, so 12345678 passes; a
            // remainder of 10 matches no digit.
            for (int i = 0; i < 7; i++)
            {
                int iZiffer = Convert.ToInt32(pzn[i]) - 48; // -> Ziffernwert
                iSumme += iZiffer * (i + 1);
            }
            return iSumme % 11 == (Convert.ToInt32(pzn[7]) - 48);
        }

        public static bool CheckArztNummer(string arztNummer)
        {
            if (string.IsNullOrEmpty(arztNummer))
                return false;
            arztNummer = arztNummer.Trim();
            if (arztNummer.Length != 9) // PELNELIX P302 EA9.6 - 9-stellige LANR, Prüfziffer an 7. Stelle
                return false;
            int iLANR;
            if (!Int32.TryParse(arztNummer, out iLANR))
                return false;
            // Prüfziffernberechnung
            int iSumme = 0;
            // Weights the first six digits alternately by 4 and 9, and the check digit at position
            // seven is the distance from the sum up to the next multiple of ten. For 123456 the
            // sum is 144, giving 6, so 1234566 followed by any two digits passes.
            for (int i = 0; i < 6; i++)
            {
                int iZiffer = Convert.ToInt32(arztNummer[i]) - 48; // -> Ziffernwert
                if (i % 2 == 0) iSumme += iZiffer * 4;
                else iSumme += iZiffer * 9;
            }
            return (10 - iSumme % 10) % 10 == (Convert.ToInt32(arztNummer[6]) - 48);
        }

        public static bool CheckBetriebsStaetteNummer(string betrNummer)
        {
            // PELNELIX P302 EA1.4 - BSNR 9-stellig
            if (string.IsNullOrEmpty(betrNummer)) return false;
            betrNummer = betrNummer.Trim();
            // Only length and numeric form are checked; there is no check digit.
            if (betrNummer.Length != 9) return false;
            int iBSNR;
            if (!Int32.TryParse(betrNummer, out iBSNR)) return false;
            return true;
        }

        public static bool CheckGenehmigungsKennzeichen(string kenn)
        {
            // PELNELIX P302 2.5.5 E31.4
            if (string.IsNullOrEmpty(kenn))
                return true; // Genehmigungskennzeichen ist nicht zwingend vorhanden
            if (kenn.Length != 2) return false;
            // The comparison is case-sensitive, so a1 is rejected.
            return new string[] { "A1", "A2", "B1", "B2", "C1", "D1", "E1", "E2", "F1", "G1", "H1", "I1", "J1", "K1", "L1", "M1", "N1", "O1" }.Contains(kenn);
        }

        public static bool CheckVersichertenStatus(string status)   // PELNELIX P302 2.6.1 V8.1
        {
            if (string.IsNullOrWhiteSpace(status)) // bei Sprechstundenbedarf will ich keinen Status haben
                return false;
            // hier ist eine Länge von 1 das gültige Feld: gibt als Wert die Rechtskreisnummer"3" vor
            status = status.Trim().ToUpper();

            // Any single character passes without further checks.
            if (status.Length == 1)
                return true;

            //
            // Werden nur 2-stellige Status übertragen, konvertieren 
            //
            if (status.Length == 2)
                status = PelnelixConverter.ConvertVersichertenStatus(status);
            if (status.Length != 5)
                return false;
            // Each of the five positions must come from its own allowed set: 19 becomes 10009 and
            // passes, while 40000 fails at the first position.
            var validValues = new[] { "135", "012345678", "0123456789", "0123456789", "146789MXACKLENDFSP" };
            for (int i = 0; i < 5; i++)
                if (!validValues[i].Contains(status.Substring(i, 1)))
                    return false;
            return true;
        }

        public static void CheckKrankenFahrtAbrPosNo(string abrposno)
        {
            // A blank value, or one whose trimmed length is not 6, throws
            // PelnelixGeneralException. A value missing from the trip position directory throws
            // PelnelixValidationWarningException, with the directory's StandVom value in short
            // date form.
            if (string.IsNullOrWhiteSpace(abrposno) || abrposno.Trim().Length != 6)
                throw new PelnelixGeneralException("Abrechnungspositionsnummer muss genau 6 Stellen lang sein");
            if (!SchluesselVerzeichnisse.AbrPosKrankenfahrt.IstAbrPosNoImVerzeichnis(abrposno))
                throw new PelnelixValidationWarningException("Die Abrechnungspositionsnummer " + abrposno.Trim() +
                    " wurde nicht im Abrechnungspositionsverzeichnis " +
                    string.Format("für Krankenfahrten, Stand vom {0:d}, gefunden.",
                    SchluesselVerzeichnisse.AbrPosKrankenfahrt.StandVom));
        }
    }
}
