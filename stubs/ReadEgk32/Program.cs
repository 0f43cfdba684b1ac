// Stand-in for ReadEgk32.exe of the Cherry eGK/KVK software: reads the health insurance card (eGK) in the reader and
// writes its data as XML to the file named on the command line.
// The "card in the reader" is given as Feld=Wert pairs after the file name, or else by the file Karte.txt beside this
// program (one Feld=Wert per line). Fields: Versicherten_ID, Vorname, Nachname, Geburtsdatum (TT.MM.JJJJ), Strasse,
// Hausnummer, Postleitzahl, Ort, Land, Kostentraegerkennung (IK), Kostentraeger, Ende (TT.MM.JJJJ), Versichertenart.
// Return codes: 0 read, 1 no card in the reader, 2 wrong call, 3 card data incomplete.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ReadEgk.Platzhalter
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Aufruf: ReadEgk32 <Ausgabedatei> [Feld=Wert ...]");
                return 2;
            }

            var zeilen = args.Skip(1).ToList();
            if (zeilen.Count == 0)
            {
                var karte = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Karte.txt");
                if (!File.Exists(karte))
                {
                    Console.Error.WriteLine("Keine Karte im Lesegerät.");
                    return 1;
                }
                zeilen = File.ReadAllLines(karte).ToList();
            }

            var felder = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var zeile in zeilen)
            {
                var pos = zeile.IndexOf('=');
                if (pos > 0) felder[zeile.Substring(0, pos).Trim()] = zeile.Substring(pos + 1).Trim();
            }
            string F(string name) => felder.TryGetValue(name, out var w) ? w : "";

            if (F("Versicherten_ID") == "" || F("Nachname") == "" || F("Kostentraegerkennung") == "")
            {
                Console.Error.WriteLine("Die Karte enthält keine vollständigen Versichertendaten.");
                return 3;
            }

            var xml = new XElement("EGK_Daten",
                new XElement("Versicherter",
                    new XElement("Versicherten_ID", F("Versicherten_ID")),
                    new XElement("Person",
                        new XElement("Geburtsdatum", Datum(F("Geburtsdatum"))),
                        new XElement("Vorname", F("Vorname")),
                        new XElement("Nachname", F("Nachname")),
                        new XElement("StrassenAdresse",
                            new XElement("Postleitzahl", F("Postleitzahl")),
                            new XElement("Ort", F("Ort")),
                            new XElement("Wohnsitzlaendercode", F("Land") == "" ? "D" : F("Land")),
                            new XElement("Strasse", F("Strasse")),
                            new XElement("Hausnummer", F("Hausnummer"))))),
                new XElement("Versicherungsschutz",
                    new XElement("Ende", Datum(F("Ende"))),
                    new XElement("Kostentraeger",
                        new XElement("Kostentraegerkennung", F("Kostentraegerkennung")),
                        new XElement("Name", F("Kostentraeger")))),
                new XElement("Zusatzinfos",
                    new XElement("Versichertenart", F("Versichertenart") == "" ? "1" : F("Versichertenart"))));
            xml.Save(args[0]);
            return 0;
        }

        /// <summary>Datum wie auf der Karte: JJJJMMTT</summary>
        private static string Datum(string wert)
        {
            return DateTime.TryParseExact(wert, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("yyyyMMdd") : "";
        }
    }
}
