/*
 * Reads an insurance card by running an external reader program from a configured folder, which
 * writes an XML file to a fresh temp path. That XML is then mapped into a Versicherter. KarteLesen
 * handles starting, waiting and exit codes, and on every failure it shows a message and returns
 * null. LeseKartendaten only parses and is public static, so an already written file can be read
 * without the program. Missing elements become empty strings, while a file that is not valid XML
 * makes XDocument.Load throw.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Tools;

namespace Pin.Mini302.Kartenleser
{
    /// <summary>
    /// Liest die Versichertenkarte (eGK) über das Programm ReadEgk32.exe der Cherry-Kartenlesersoftware
    /// </summary>
    public class KartenLeserAssistent
    {
        private const string Programm = "ReadEgk32.exe";

        /// <summary>
        /// Liest die gesteckte Karte
        /// </summary>
        /// <returns>Die Daten des Versicherten oder null, wenn die Karte nicht gelesen werden konnte</returns>
        public Versicherter KarteLesen()
        {
            var ordner = GespeicherteEinstellungen.CherryCardReaderPath;
            var programm = Path.Combine(ordner, Programm);
            if (!File.Exists(programm))
            {
                Meldung($"Das Programm {Programm} der Kartenlesersoftware wurde nicht im Ordner \"{ordner}\" gefunden.\nTragen Sie den Ordner in den Programmeinstellungen ein.");
                return null;
            }

            // The temp file is created and deleted at once, so only its unique name is used. The
            // existence check below then shows whether the reader program wrote anything.
            var datei = GlobaleEinstellungen.CreateTempFile("xml");
            File.Delete(datei);
            // The path is quoted because temp paths can contain spaces.
            var start = new ProcessStartInfo(programm, "\"" + datei + "\"")
            {
                WorkingDirectory = ordner,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            int rc;
            // The UI thread blocks in WaitForExit for up to 60 seconds under the wait cursor. The
            // finally block restores the cursor on every path, including the return after Kill.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (var p = Process.Start(start))
                {
                    if (!p.WaitForExit(60000))
                    {
                        p.Kill();
                        Meldung("Die Kartenlesersoftware hat nicht geantwortet.");
                        return null;
                    }
                    rc = p.ExitCode;
                }
            }
            catch (Exception ex)
            {
                TordaLia.Logger.Error("KarteLesen: " + ex.Message, ex);
                Meldung("Die Kartenlesersoftware konnte nicht gestartet werden: " + ex.Message);
                return null;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // Exit code 1 is reported as no card inserted. Any other code, or 0 with no output
            // file, gives the generic message showing the code.
            if (rc != 0 || !File.Exists(datei))
            {
                Meldung(rc == 1 ? "Es steckt keine Karte im Kartenleser." : $"Die Karte konnte nicht gelesen werden (Rückgabewert {rc}).");
                return null;
            }
            return LeseKartendaten(datei);
        }

        /// <summary>
        /// Übernimmt die Daten aus der von ReadEgk32 geschriebenen Datei
        /// </summary>
        public static Versicherter LeseKartendaten(string datei)
        {
            var xml = XDocument.Load(datei).Root;
            var person = xml.Element("Versicherter")?.Element("Person");
            var adresse = person?.Element("StrassenAdresse");
            var schutz = xml.Element("Versicherungsschutz");
            // W returns the trimmed text of a child element. It returns an empty string when
            // either the parent or the child is missing, so absent sections never throw.
            string W(XElement e, string name) => ((string)e?.Element(name) ?? "").Trim();

            // A missing or non-numeric Kostentraegerkennung leaves ik at 0.
            int.TryParse(W(schutz?.Element("Kostentraeger"), "Kostentraegerkennung"), out var ik);
            // Trim removes the joining space when one part is empty, so a street without a house
            // number has no trailing blank.
            var strasse = (W(adresse, "Strasse") + " " + W(adresse, "Hausnummer")).Trim();
            // AblaufKarte stays null for a missing or malformed end date, while GeburtsDatum falls
            // back to DateTime.MinValue.
            return new Versicherter
            {
                Nummer = W(xml.Element("Versicherter"), "Versicherten_ID"),
                Status = W(xml.Element("Zusatzinfos"), "Versichertenart"),
                IkNummerKarte = ik,
                NameKasse = W(schutz?.Element("Kostentraeger"), "Name"),
                AblaufKarte = Datum(W(schutz, "Ende")),
                GeburtsDatum = Datum(W(person, "Geburtsdatum")) ?? DateTime.MinValue,
                Vorname = W(person, "Vorname"),
                Nachname = W(person, "Nachname"),
                Strasse = strasse,
                Plz = W(adresse, "Postleitzahl"),
                Ort = W(adresse, "Ort"),
                Land = W(adresse, "Wohnsitzlaendercode")
            };
        }

        private static DateTime? Datum(string wert)
        {
            // Only the eight-digit form is accepted, so 19800131 becomes 31 January 1980. An empty
            // string or 1980-01-31 gives null.
            return DateTime.TryParseExact(wert, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;
        }

        private static void Meldung(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
