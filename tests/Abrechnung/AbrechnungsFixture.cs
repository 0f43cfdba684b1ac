using System;
using System.IO;
using System.Linq;
using System.Text;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Pin.Tools.Security;

namespace Mini302.Tests.Abrechnung
{
    /// <summary>
    /// Datenbank mit Einstellungen (PinIniEf wie Program.Main), Hauptmandant (IK 330123456) und einem Kostenträgerverzeichnis
    /// im Ordner <see cref="KtQuelle"/> (info.xml und AO-Datei, per file://-URL ladbar): Kasse 108310400 mit
    /// Datenannahmestelle mit (109905003) und ohne Entschlüsselungsbefugnis (109905099).
    /// </summary>
    public class AbrechnungsFixture : DatenbankFixture, IDisposable
    {
        /// <summary>
        /// These IKs must match the IDK and VKG segments written in the constructor. The
        /// prescriptions and invoices built below refer to IkKasse.
        /// </summary>
        public const int IkMandant = 330123456, IkKasse = 108310400, IkDaMit = 109905003, IkDaOhne = 109905099;

        /// <summary>
        /// The field initializer runs before the constructor body replaces TordaLia.Ini, so it
        /// holds the store that was set before, which Dispose restores.
        /// </summary>
        private readonly IPinIni _vorher = TordaLia.Ini;

        public string KtQuelle { get; }

        public AbrechnungsFixture()
        {
            // wie TordaLia.RunApplication: Fenstersteuerung und Programmkonfiguration
            if (TordaLia.Config == null)
                typeof(TordaLia).GetMethod("InitializeStaticVars", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            // This context only supplies the test database's connection string to PinIniEf and is
            // disposed right after.
            using (var con = new Mini302Context(false))
                TordaLia.Ini = new PinIniEf(con.Database.Connection.ConnectionString);
            // Must come before Find below: if no main Mandant existed, Find would return null and
            // setting EigeneIk would throw a NullReferenceException.
            MandantWorker.CheckOrCreateMandant();
            GlobaleEinstellungen.CurrentMandantId = GespeicherteEinstellungen.HauptMandantId;
            using (var con = new Mini302Context(false))
            {
                var m = con.Mandanten.Find(GespeicherteEinstellungen.HauptMandantId);
                m.EigeneIk = IkMandant;
                m.Name = "Sanitätshaus Muster";
                m.AbrechnungsCode = "15";
                con.SaveChanges();
            }
            GespeicherteEinstellungen.PelnelixCheckDakota = false;
            GespeicherteEinstellungen.MailOwnAdress = "abrechnung@sanitaetshaus.test";
            GespeicherteEinstellungen.DruckVorschau = false;

            // Verzeichnis comes from the base fixture, so the cost-carrier source lies inside the
            // test's own folder.
            KtQuelle = Path.Combine(Verzeichnis, "ktquelle");
            Directory.CreateDirectory(KtQuelle);
            // info.xml names the single file to load, AO05Q124.ke0, with version 24.
            File.WriteAllText(Path.Combine(KtQuelle, "info.xml"),
                "<Info Version=\"24\" DatumUpload=\"2024-01-02\"><Datei>AO05Q124.ke0</Datei></Info>");
            // EDIFACT in Windows-1252 with CRLF after each segment. UNA sets ':' as component
            // separator, '+' as data separator, '.' as decimal mark, '?' as release character and
            // '\'' as segment end. Each UNT counts its message's segments including UNH and UNT:
            // the first message has UNH, IDK, VDT, FKT, two VKG, NAM, ANS and UNT, giving 000009.
            // The other two have 5 each. UNZ+000003 counts the three messages, one per IK.
            File.WriteAllText(Path.Combine(KtQuelle, "AO05Q124.ke0"), string.Join("\r\n", "UNA:+.? '",
                "UNB+UNOC:3+109905003+999999999+240101:1200+00002++AO05Q124'",
                "UNH+00001+KOTR:02:001:00'", "IDK+108310400+99+AOK Bayern+01000'", "VDT+20240101'", "FKT+01'",
                "VKG+03+109905003+5++07+1+00++00'", "VKG+02+109905099+5++07+1+00++00'",
                "NAM+01+AOK Bayern+Die Gesundheitskasse'", "ANS+1+80335+München+Carl-Wery-Str. 28'", "UNT+000009+00001'",
                "UNH+00002+KOTR:02:001:00'", "IDK+109905003+99+DAV Mit+01000'", "VDT+20240101'", "NAM+01+DAV Mit'", "UNT+000005+00002'",
                "UNH+00003+KOTR:02:001:00'", "IDK+109905099+99+DAV Ohne+01000'", "VDT+20240101'", "NAM+01+DAV Ohne'", "UNT+000005+00003'",
                "UNZ+000003+00002'") + "\r\n", Encoding.GetEncoding(1252));
            GespeicherteEinstellungen.SystemKostentraegerUrl = new Uri(KtQuelle + "/").AbsoluteUri;
            new KostentraegerEinleseWorker().Aktualisieren(true);
        }

        /// <summary>
        /// Explicit so xUnit's call runs this. The settings store is restored first, then the
        /// inherited Dispose runs. Only GUID-named folders whose AO05Q124.ke0 contains "DAV Mit", a
        /// name this fixture wrote, are deleted; other GUID folders are left.
        /// </summary>
        void IDisposable.Dispose()
        {
            TordaLia.Ini = _vorher;
            Dispose();
            // Aktualisieren lädt in einen neuen Ordner unter ApplicationData und lässt ihn liegen
            foreach (var ordner in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)))
                if (Guid.TryParse(Path.GetFileName(ordner), out _) && File.Exists(Path.Combine(ordner, "AO05Q124.ke0"))
                    && File.ReadAllText(Path.Combine(ordner, "AO05Q124.ke0")).Contains("DAV Mit"))
                    Directory.Delete(ordner, true);
        }

        /// <summary>Text (pdftotext) der seit <paramref name="seit"/> ohne Drucker im Temp-Ordner abgelegten PDFs "name_*.pdf"; die Dateien werden gelöscht</summary>
        public static string GedruckterText(string name, DateTime seit)
        {
            var text = new StringBuilder();
            // One second of slack below seit. For example, with seit at 10:00:00.700, a file
            // stamped 10:00:00.000 still counts, since it is after 09:59:59.700.
            foreach (var pdf in Directory.GetFiles(Path.GetTempPath(), name + "_*.pdf").Where(f => File.GetLastWriteTime(f) >= seit.AddSeconds(-1)))
            {
                // pdftotext must be on PATH. The argument "-" sends the text to standard output.
                using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    // Standard output is read to the end before WaitForExit, so a full pipe cannot
                    // stall the child while the test waits for it.
                    text.Append(p.StandardOutput.ReadToEnd());
                    p.WaitForExit();
                }
                // Each PDF is deleted once read, so a later call with an older seit does not count
                // it twice.
                File.Delete(pdf);
            }
            return text.ToString();
        }

        /// <summary>Rechte wie für den Administrator (RunApplication mit RunAsAdmin), vor dem Öffnen einer Maske</summary>
        public static void AlsAdmin() => TordaLia.AccessController = new PinAccessControl(new System.Collections.Generic.List<IPinAnwendung>()) { RunAsAdmin = true };

        /// <summary>Ein abrechenbares Rezept an die Kasse, gespeichert wie von der Rezeptmaske</summary>
        public static Kopf NeuesRezept(decimal preis = 59.5m)
        {
            var rezept = new Kopf();
            // Positionen[0] below assumes the list holds at least one entry after this call; an
            // empty list would throw there.
            KopfWorker.InitializeRezept(rezept, 1, 0);
            rezept.Datum = DateTime.Today.AddDays(-3);
            rezept.Rezept.IkKasse = IkKasse;
            rezept.Rezept.VertragsArztNummer = "123456601";
            rezept.Rezept.BetriebsStaetteNummer = "123456789";
            rezept.Person.Vorname = "Erika";
            rezept.Person.Nachname = "Mustermann";
            rezept.Person.GeburtsDatum = new DateTime(1960, 1, 1);
            rezept.Person.KkMitgliedNr = "A123456789";
            rezept.Person.KkStatus = "10001";
            var pos = rezept.Positionen[0];
            pos.Artikeldaten.HilfsmittelNummer = "0899990001";
            pos.Artikeldaten.Bezeichnung = "Bandage";
            pos.Menge = 2;
            pos.EinzelPreisBrutto = preis;
            pos.AbgabeDatum = DateTime.Today;
            using (var con = new Mini302Context(false))
            {
                // PrepareForSave gets the same context that then adds and saves the prescription.
                KopfWorker.PrepareForSave(con, rezept);
                con.Koepfe.Add(rezept);
                con.SaveChanges();
            }
            // NeueRechnung passes on this object's KopfId, so it must hold the stored key after
            // SaveChanges.
            return rezept;
        }

        /// <summary>Rechnet ein neues Rezept ab und liefert die gespeicherte Kassenrechnung</summary>
        public static Kopf NeueRechnung()
        {
            // A fresh prescription each call, so every invoice holds exactly one prescription of
            // its own for IkKasse.
            var rezept = NeuesRezept();
            var rechnung = AbrechnungsWorker.CreateKassenRechnung(IkKasse, new System.Collections.Generic.List<int> { rezept.KopfId });
            AbrechnungsWorker.SaveRechnung(rechnung);
            return rechnung;
        }
    }
}
