// Stand-in for dakota.le (ITSG), the program dakota30.exe, as Pin.Pelnelix.Edifact.Dakota calls it:
//   (no argument)  "interactive": shows the installation, the certificates and the files waiting to be sent
//   -X             sends the files waiting in the data directory (DATEN\<IK>\<file> + <file>.auf): checks them, hands
//                  them over to the dispatch directory (VERSAND\<IK>) and writes Protokoll.xml of the standard certificate
//   -k             short protocol (the entries of Protokoll.xml)
//   -z IK<n>       makes the certificate of IK n the standard certificate (zertifikat.Ini)
//   -einrichten <directory> <IK>   stand-in only: sets up an installation (ini tree + registry keys) for IK
// Return codes as dakota's (see Dakota.GetReturnCodeText). Files are not encrypted and nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Dakota.Platzhalter
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "-einrichten") return Einrichten(args[1], args[2]);
            var system = DakotaSystem.SystemVerzeichnis();
            if (system == null) return 10;
            if (args.Length == 0) return Interaktiv(system);
            if (args[0] == "-X") return Versand(system);
            if (args[0] == "-k") return Kurzprotokoll(system);
            if (args[0] == "-z" && args.Length == 2 && args[1].StartsWith("IK")) return SetzeZertifikat(system, args[1].Substring(2));
            return 14;
        }

        private static int Interaktiv(string system)
        {
            var konfig = DakotaSystem.LeseIni(Path.Combine(system, "Konfig.Ini"));
            Console.WriteLine("dakota.le (Platzhalter) " + konfig["DAKOTA"] + ", System " + system);
            foreach (var zert in Zertifikate(system))
                Console.WriteLine("Zertifikat " + zert.Key + ": IK " + zert.Value["BN"] + " gültig bis " + zert.Value["VALIDUNTIL"]);
            foreach (var datei in WartendeDateien(konfig["DATEN"]))
                Console.WriteLine("wartet auf Versand: " + datei);
            return 0;
        }

        private static int Versand(string system)
        {
            var konfig = DakotaSystem.LeseIni(Path.Combine(system, "Konfig.Ini"));
            string standard;
            var zertifikat = StandardZertifikat(system, out standard);
            DateTime gueltigBis;
            if (zertifikat == null || !DateTime.TryParseExact(zertifikat["VALIDUNTIL"], "dd.MM.yyyy HH:mm:ss", null,
                    System.Globalization.DateTimeStyles.None, out gueltigBis) || gueltigBis < DateTime.Now)
                return 10;

            var protokollDatei = Path.Combine(system, standard, "Protokoll.xml");
            var protokoll = File.Exists(protokollDatei) ? XDocument.Load(protokollDatei) : new XDocument(new XElement("Protokoll"));
            var dateien = WartendeDateien(konfig["DATEN"]);
            int fehler = 0;
            foreach (var datei in dateien)
            {
                var auftrag = Path.ChangeExtension(datei, ".auf");
                var ik = Path.GetFileName(Path.GetDirectoryName(datei));
                var eintrag = new XElement("Eintrag", new XElement("Dateiname", Path.GetFileName(datei)),
                    new XElement("Dateipfad", datei), new XElement("Empfaenger", ik));
                protokoll.Root.Add(eintrag);

                string pruefung = Pruefe(datei, auftrag);
                eintrag.Add(Aktion("DateiGeprueft", pruefung == null, pruefung ?? "Datei und Auftragssatz geprüft"));
                if (pruefung != null)
                {
                    fehler++;
                    continue;
                }
                eintrag.Add(Aktion("DateiVerschluesselt", true, "Platzhalter: Datei unverschlüsselt übernommen"));
                var ziel = Path.Combine(konfig["VERSAND"], ik);
                Directory.CreateDirectory(ziel);
                File.Copy(datei, Path.Combine(ziel, Path.GetFileName(datei)), true);
                File.Copy(auftrag, Path.Combine(ziel, Path.GetFileName(auftrag)), true);
                File.Delete(datei);
                File.Delete(auftrag);
                eintrag.Add(Aktion("DateiUebertragen", true, "an IK " + ik + " übergeben nach " + ziel));
            }
            protokoll.Save(protokollDatei);

            int rc = dateien.Count == 0 ? 2 : fehler > 0 ? 4 : 0;
            return gueltigBis < DateTime.Now.AddDays(30) ? rc + 1 : rc;
        }

        private static string Pruefe(string datei, string auftrag)
        {
            if (!File.Exists(auftrag)) return "Auftragsdatei fehlt";
            if (File.ReadAllText(auftrag, DakotaSystem.Ansi).Length != 348) return "Auftragssatz hat nicht 348 Zeichen";
            var inhalt = File.ReadAllText(datei, DakotaSystem.Ansi);
            if (!inhalt.StartsWith("UNA") && !inhalt.StartsWith("UNB")) return "keine EDIFACT-Datei";
            if (!inhalt.TrimEnd().EndsWith("'") || !inhalt.Contains("UNZ+")) return "EDIFACT-Datei unvollständig (UNZ fehlt)";
            return null;
        }

        private static XElement Aktion(string name, bool ok, string info)
        {
            return new XElement("Aktion", new XAttribute("Zeitpunkt", DateTime.Now.ToString("s")),
                new XAttribute("AktionErfolgreichAusgefuehrt", ok ? "true" : "false"), new XAttribute("Information", info), name);
        }

        private static int Kurzprotokoll(string system)
        {
            string standard;
            if (StandardZertifikat(system, out standard) == null) return 10;
            var protokollDatei = Path.Combine(system, standard, "Protokoll.xml");
            if (!File.Exists(protokollDatei)) return 2;
            foreach (var eintrag in XDocument.Load(protokollDatei).Root.Elements("Eintrag"))
                Console.WriteLine(eintrag.Element("Dateiname").Value + ": " + string.Join(", ", eintrag.Elements("Aktion")
                    .Select(a => a.Value + (a.Attribute("AktionErfolgreichAusgefuehrt").Value == "true" ? " ok" : " FEHLER " + a.Attribute("Information").Value))));
            return 0;
        }

        private static int SetzeZertifikat(string system, string ik)
        {
            var zert = Zertifikate(system).FirstOrDefault(z => z.Value.ContainsKey("BN") && z.Value["BN"] == ik);
            if (zert.Key == null) return 20;
            DakotaSystem.SchreibeIniWert(Path.Combine(system, "zertifikat.Ini"), "STANDARD", zert.Key);
            return 0;
        }

        private static Dictionary<string, string> StandardZertifikat(string system, out string name)
        {
            DakotaSystem.LeseIni(Path.Combine(system, "zertifikat.Ini")).TryGetValue("STANDARD", out name);
            var standard = name;
            return Zertifikate(system).FirstOrDefault(z => z.Key == standard).Value;
        }

        private static List<KeyValuePair<string, Dictionary<string, string>>> Zertifikate(string system)
        {
            return DakotaSystem.LeseIni(Path.Combine(system, "zertifikat.Ini")).Keys.Where(k => k.StartsWith("ZERT"))
                .Select(k => new KeyValuePair<string, Dictionary<string, string>>(k, DakotaSystem.LeseIni(Path.Combine(system, k, "zert.ini"))))
                .ToList();
        }

        private static List<string> WartendeDateien(string datenVerzeichnis)
        {
            if (!Directory.Exists(datenVerzeichnis)) return new List<string>();
            return Directory.GetDirectories(datenVerzeichnis).SelectMany(Directory.GetFiles)
                .Where(f => !f.EndsWith(".auf", StringComparison.OrdinalIgnoreCase)).OrderBy(f => f).ToList();
        }

        private static int Einrichten(string verzeichnis, string ik)
        {
            verzeichnis = Path.GetFullPath(verzeichnis);
            var system = Path.Combine(verzeichnis, "system");
            Directory.CreateDirectory(Path.Combine(system, "ZERT1"));
            foreach (var v in new[] { "daten", "versand", "sicherung" }) Directory.CreateDirectory(Path.Combine(verzeichnis, v));
            File.WriteAllLines(Path.Combine(system, "Konfig.Ini"), new[] { "[dakota]", "DAKOTA=3.0 (Platzhalter)", "BUILD=Platzhalter",
                "DATEN=" + Path.Combine(verzeichnis, "daten"), "VERSAND=" + Path.Combine(verzeichnis, "versand"),
                "BACKUP=" + Path.Combine(verzeichnis, "sicherung") }, DakotaSystem.Ansi);
            File.WriteAllLines(Path.Combine(system, "zertifikat.Ini"), new[] { "STANDARD=ZERT1", "ZERT1=IK" + ik }, DakotaSystem.Ansi);
            File.WriteAllLines(Path.Combine(system, "ZERT1", "zert.ini"), new[] { "BN=" + ik,
                "VALIDFROM=" + DakotaSystem.Zeitstempel(DateTime.Now), "VALIDUNTIL=" + DakotaSystem.Zeitstempel(DateTime.Now.AddYears(1)) }, DakotaSystem.Ansi);
            File.WriteAllText(Path.Combine(system, "annahmest.Ini"), "", DakotaSystem.Ansi);

            var programm = Assembly.GetEntryAssembly().Location;
            var assistent = Path.Combine(Path.GetDirectoryName(programm), "AssistentLe.exe");
            var assistentGross = Path.Combine(Path.GetDirectoryName(programm), "AssistentLe.EXE");
            if (File.Exists(assistent) && !File.Exists(assistentGross)) File.Copy(assistent, assistentGross);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Itsg\dakota\dakota.le", "System", system);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\App Paths\dakota30.exe", "", programm);
            Console.WriteLine("dakota.le (Platzhalter) eingerichtet: " + system + " für IK " + ik);
            return 0;
        }
    }
}
