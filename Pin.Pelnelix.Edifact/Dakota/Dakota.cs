/*
 * Wraps an external Windows program that is located through the registry. Its INI files
 * (Konfig.Ini, zertifikat.Ini, annahmest.Ini and each certificate's zert.ini) are read as code
 * page 1252, its executables are started as child processes, and its Protokoll.xml is queried.
 * Configuration values are cached in the shared _programmInfo, loaded lazily through ProgrammInfo
 * and re-read after a backup or update run. A typical flow writes a transfer file with
 * WriteAbrechnungsDatei, runs StartDakotaVersand, and then reads the per-file result with
 * GetProtocolInfo. Process exit codes can be turned into text with GetReturnCodeText and
 * classified with RcIsError.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Win32;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Pelnelix.Edifact.Dakota
{
    public static class Dakota
    {
#region Properties

        /// <summary>
        /// Cache for the values read from Konfig.Ini. It is filled only by ReadKonfigIni and stays
        /// empty until the first read succeeds.
        /// </summary>
        private static DakotaProgrammInfo _programmInfo;

        public static DakotaProgrammInfo ProgrammInfo
        {
	        get
	        {
		        // Reads the file only on the first access, or again while no DAKOTA version value
		        // has been found yet, so every access after a successful read returns the cached
		        // values.
		        ReadKonfigIni();
	            return _programmInfo;
	        }
	    }

        #endregion

        #region Zertifikate

        /// <summary>
        /// Builds one entry for each ZERT* key in zertifikat.Ini. Each key names a subdirectory of
        /// the system directory whose zert.ini holds the IK number and the validity dates. Throws
        /// when no system directory is registered, and lets file I/O exceptions through.
        /// </summary>
        public static List<DakotaZertifikat> GetBenutzerZertifikate()
        {
            List<DakotaZertifikat> zertifikate = new List<DakotaZertifikat>();
            string dakotaSystemVerzeichnis = GetSystemDir();
            if (string.IsNullOrWhiteSpace(dakotaSystemVerzeichnis))
                throw new PelnelixGeneralException("Auf die dakota.le-Zertifikate kann nicht zugegriffen werden, oder dakota.le ist nicht installiert.");

            string standardZert = "";
            using (TextReader tr = new StreamReader(Path.Combine(dakotaSystemVerzeichnis, "zertifikat.Ini"), Encoding.GetEncoding(1252)))
            {
                string line;
                while ((line = tr.ReadLine()) != null)
                {
                    int indexOfEquals = line.IndexOf('=');
                    // Skips lines without '=' and lines that start with '=', so section headers
                    // and blank lines are ignored.
                    if (indexOfEquals <= 0) continue;

                    // Keys are upper-cased and trimmed, so "zert1 = Name" yields the key "ZERT1",
                    // which is also used as the directory name and ZertifikatsName.
                    string parameter = line.Substring(0, indexOfEquals).ToUpper().Trim();
                    string anzeigeName = (indexOfEquals == (line.Length - 1) ? "" : line.Substring(indexOfEquals + 1)).Trim();
                    if (parameter == "STANDARD")
                        standardZert = anzeigeName;

                    if (parameter.StartsWith("ZERT"))
                    {
                        DakotaZertifikat z = ReadZertifikatsDaten(Path.Combine(dakotaSystemVerzeichnis, parameter));
                        z.ZertifikatsName = parameter;
                        z.AnzeigeName = anzeigeName;
                        // This marks a certificate only when STANDARD came earlier in the file and
                        // matches exactly. The loop after reading repeats the check so that the
                        // order of lines does not matter.
                        z.Standard = parameter.Equals(standardZert);

                        zertifikate.Add(z);
                    }
                }
			    // Second pass after all lines are read. It catches a STANDARD line that follows
			    // the ZERT lines and compares case-insensitively. It only sets flags, never clears
			    // them, so at most this one entry is added to any marked earlier.
			    var dakotaZertifikat = zertifikate.FirstOrDefault(z => z.ZertifikatsName.Equals(standardZert, StringComparison.InvariantCultureIgnoreCase));
				if (dakotaZertifikat != null)
                    dakotaZertifikat.Standard = true;
            }

            return zertifikate;
        }

        /// <summary>
        /// Returns the latest GueltigBis among all certificates with the given IK number. For
        /// example, two certificates for the same IK valid until 2023 and 2025 yield the 2025 date.
        /// Throws when no certificate carries that IK.
        /// </summary>
        public static DateTime ZertifikatGueltigBis(int ikNummer)
        {
            var zertifikate = GetBenutzerZertifikate();
            if (zertifikate.All(z => z.IkNummer != ikNummer))
                throw new PelnelixGeneralException(string.Format("Kein Zertifikat für IK {0} vorhanden.", ikNummer));
            return zertifikate.Where(z => z.IkNummer == ikNummer).Max(z => z.GueltigBis);
        }

        /// <summary>
        /// Parses one zert.ini. Unknown keys are ignored. A missing BN leaves IkNummer at its
        /// default, and unparsable dates become DateTime.MinValue instead of throwing.
        /// </summary>
        private static DakotaZertifikat ReadZertifikatsDaten(string zertDir)
        {
            DakotaZertifikat z = new DakotaZertifikat { Verzeichnis = zertDir };
            using (TextReader tr = new StreamReader(Path.Combine(zertDir, "zert.ini"), Encoding.GetEncoding(1252)))
            {
                CultureInfo provider = CultureInfo.InvariantCulture;
                string line;
                while ((line = tr.ReadLine()) != null)
                {
                    int indexOfEquals = line.IndexOf('=');
                    if (indexOfEquals <= 0) continue;

                    // Unlike GetBenutzerZertifikate, the key is not trimmed here, so "BN =" would
                    // not match.
                    string parameter = line.Substring(0, indexOfEquals).ToUpper();
                    string value = (indexOfEquals == (line.Length - 1) ? "" : line.Substring(indexOfEquals + 1)).Trim();
                    int result = 0;
                    // A non-numeric BN value leaves IkNummer unchanged.
                    if (parameter == "BN" && int.TryParse(value, out result))
                        z.IkNummer = result;

                    if (parameter == "VALIDFROM") {
                        try
                        {
                            // Dates must match exactly day.month.year hour:minute:second, parsed
                            // with the invariant culture, for example "31.12.2025 23:59:59".
                            z.GueltigAb = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", provider);
                        }
                        catch
                        {
                            z.GueltigAb = DateTime.MinValue;
                        }
                    }

                    if (parameter == "VALIDUNTIL")
                    {
                        try
                        {
                            z.GueltigBis = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", provider);
                        }
                        catch
                        {
                            z.GueltigBis = DateTime.MinValue;
                        }
                    }
                }
            }
            return z;
        }

        
        #endregion
        
        #region Annahmestellen

        /// <summary>
        /// Uses the PKCS section set by default.
        /// </summary>
        public static List<DakotaAnnahmestelle> GetAnnahmestellen()
        {
	        return GetAnnahmestellen(Encart.Pkcs);
        }

		/// <summary>
		/// Collects the acceptance offices from annahmest.Ini whose section header starts with
		/// "[PKCS" or "[PEM", depending on encart. Sections of the other kind are parsed into a
		/// record that is discarded because its IkNummer stays 0.
		/// </summary>
		public static List<DakotaAnnahmestelle> GetAnnahmestellen(Encart encart)
        {
            List<DakotaAnnahmestelle> annahmestellen = new List<DakotaAnnahmestelle>(50);
            // Only the opening prefix is built, so any header beginning with it matches, whatever
            // follows.
            string bereichName = "[" + (encart == Encart.Pkcs ? "PKCS" : "PEM");
            string dakotaSystemVerzeichnis = GetSystemDir();
            if (string.IsNullOrWhiteSpace(dakotaSystemVerzeichnis))
                throw new PelnelixGeneralException("Auf die dakota.le-Annahmestellen kann nicht zugegriffen werden, oder dakota.le ist nicht installiert.");

            using (TextReader tr = new StreamReader(Path.Combine(dakotaSystemVerzeichnis, "annahmest.Ini"), Encoding.GetEncoding(1252)))
            {
                CultureInfo provider = CultureInfo.InvariantCulture;
                string line;
                // The record being filled. It is added to the list only when the next header
                // arrives or the file ends, and only if it got a positive IK number.
                DakotaAnnahmestelle annahmestelle = new DakotaAnnahmestelle();
                while ((line = tr.ReadLine()) != null)
                {
                    if (line.StartsWith("["))
                    {
                        // Keeps only records from matching sections. Records from non-matching
                        // sections or from lines before the first header still have IkNummer 0.
                        if (annahmestelle.IkNummer > 0)
                        {
                            annahmestellen.Add(annahmestelle);
                        }
                        // jeder Abschnitt beginnt einen neuen Satz, auch nach einem Abschnitt der anderen Verschlüsselung
                        annahmestelle = new DakotaAnnahmestelle();
                        if (line.StartsWith(bereichName))
                        {
                            // The IK number is the text between the last "IK" and the last "]" in
                            // the header. For example "[PKCS_IK123]" gives "123". Convert.ToInt32
                            // throws if that text is not numeric.
                            int iIkNr = line.LastIndexOf("IK");
                            annahmestelle.IkNummer = Convert.ToInt32(line.Substring(iIkNr + 2, line.LastIndexOf("]") - iIkNr - 2));
                        }
                        continue;
                    }
                    // Empty parts are removed, so "NAME=" yields a single part and is skipped. A
                    // value that itself contains '=' is cut at that character because only
                    // split[1] is used.
                    string[] split = line.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length < 2) continue;

                    string parameter = split[0].ToUpper();
                    // An IK key overrides the number from the header, but only inside a matching
                    // section. Otherwise a record from a foreign section would get a positive
                    // number and be kept.
                    if (parameter == "IK" && annahmestelle.IkNummer > 0)
                        annahmestelle.IkNummer = Convert.ToInt32(split[1]);
                    else if (parameter == "NAME")
                        annahmestelle.Name = split[1].Trim();
                    else if (parameter == "STRASSE")
                        annahmestelle.Strasse = split[1].Trim();
                    else if (parameter == "PLZ")
                        annahmestelle.Plz = split[1].Trim();
                    else if (parameter == "ORT")
                        annahmestelle.Ort = split[1].Trim();
                    else if (parameter == "EMAIL")
                        annahmestelle.Email = split[1].Trim();
                    else if (parameter == "SERIENNR")
                        annahmestelle.SerienNr = split[1].Trim();
                    else if (parameter == "ANSPRECHPARTNER")
                        annahmestelle.AnsprechPartner = split[1].Trim();
                    else if (parameter == "PEMP")
                        annahmestelle.Pemp = split[1].Trim();
                    else if (parameter == "ZERTAB")
                        annahmestelle.GueltigAb = DateTime.ParseExact(split[1], "dd.MM.yyyy HH:mm:ss", provider);
                    else if (parameter == "ZERTBIS")
                        annahmestelle.GueltigBis = DateTime.ParseExact(split[1], "dd.MM.yyyy HH:mm:ss", provider);
                }
                // Adds the last section, because no further header follows it to trigger the add.
                if (annahmestelle.IkNummer > 0)
                {
                    annahmestellen.Add(annahmestelle);
                }
            }
            return annahmestellen;
        }

        #endregion
        #region Registry

        /// <summary>
        /// Looks at the machine-wide key first and uses the per-user key only when that gives
        /// nothing. Returns an empty string when neither has the System value.
        /// </summary>
        public static string GetSystemDir()
        {
            string verz = GetRegistryString("HKEY_LOCAL_MACHINE\\Software\\Itsg\\dakota\\dakota.le", "System", "");
            if (string.IsNullOrEmpty(verz))
                verz = GetRegistryString("HKEY_CURRENT_USER\\Software\\Itsg\\dakota\\dakota.le", "System", "");
            return verz;
        }

        /// <summary>
        /// Reads the default (unnamed) value of the App Paths entry for dakota30.exe, machine-wide
        /// first, then per-user, and returns an empty string if neither is set.
        /// </summary>
        public static string GetExecutablePath()
        {
            string verz = GetRegistryString("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\dakota30.exe", "", "");
            if (string.IsNullOrEmpty(verz))
                verz = GetRegistryString("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\dakota30.exe", "", "");
            return verz;
        }
        
        #endregion
        #region Verzeichnisse

        public static string GetDatenDir()
        {
	        // Goes through ProgrammInfo, so the first call triggers reading Konfig.Ini. The result
	        // is null or empty when no system directory is registered.
	        return ProgrammInfo.DatenVerzeichnis;
        }

        public static string GetVersandDir()
        {
	        return ProgrammInfo.VersandVerzeichnis;
        }

		/// <summary>
		/// The assistant executable is expected in the same directory as the main executable.
		/// Throws when that executable cannot be found in the registry.
		/// </summary>
		public static string GetAssistenExecutablePath()
        {
            string verz = GetExecutablePath();
            if (string.IsNullOrWhiteSpace(verz))
                throw new PelnelixGeneralException("dakota.le ist nicht installiert.");
            return Path.Combine(Path.GetDirectoryName(verz) ?? "", "AssistentLe.EXE");
        }

        #endregion
        #region Command Line

        public static void StartDakotaInteraktiv()
        {
            string ausfuehren = GetExecutablePath();
            if (string.IsNullOrWhiteSpace(ausfuehren))
                throw new PelnelixGeneralException("dakota.le ist nicht installiert.");
            // Starts the program without waiting for it, so no exit code is returned.
            Process.Start(ausfuehren);
        }

        /// <summary>
        /// Runs the program with "-X" and blocks until it exits. The exit code is returned
        /// unchanged for GetReturnCodeText and RcIsError. There is no installation check here, so
        /// Process.Start fails when no executable path is registered.
        /// </summary>
        public static int StartDakotaVersand()
        {
            ProcessStartInfo psi = new ProcessStartInfo { FileName = GetExecutablePath(), Arguments = "-X" };
            using (Process P = Process.Start(psi))
            {
                P.WaitForExit();
                int rc = P.ExitCode;
                P.Close();
                return rc;
            }
        }

        /// <summary>
        /// Starts the program with "-k" and returns immediately without waiting.
        /// </summary>
        public static void StartDakotaKurzprotokoll()
        {
            ProcessStartInfo psi = new ProcessStartInfo { FileName = GetExecutablePath(), Arguments = "-k" };
            if (string.IsNullOrWhiteSpace(psi.FileName))
                throw new PelnelixGeneralException("dakota.le ist nicht installiert.");
            Process.Start(psi);
        }

        /// <summary>
        /// Starts the program with "-z IK&lt;number&gt;", for example "-z IK123" for IK 123, waits
        /// for it and returns its exit code.
        /// </summary>
        public static int SetzeZertifikat(int ikNummer)
        {
            ProcessStartInfo psi = new ProcessStartInfo { FileName = GetExecutablePath(), Arguments = string.Format("-z IK{0}", ikNummer) };
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                int rc = p.ExitCode;
                p.Close();
                return rc;
            }
        }

		/// <summary>
		/// Runs the assistant with "-backupU". Afterwards Konfig.Ini is re-read with forceUpdate so
		/// values such as LETZTESBACKUP reflect the new run rather than the cached ones.
		/// </summary>
		public static int StartDakotaSicherung()
        {
            int rc = StartAssistent("-backupU");
            ReadKonfigIni(true);
            return rc;
        }

		/// <summary>
		/// Same pattern as StartDakotaSicherung with "-start:10". The forced re-read picks up
		/// values such as STAMMUPDATE that the run may have changed.
		/// </summary>
		public static int StartDakotaUpdate()
        {
            int rc = StartAssistent("-start:10");
            ReadKonfigIni(true);
            return rc;
        }

		/// <summary>
		/// Runs the assistant with its own directory as working directory and blocks until it
		/// exits. The path lookup throws before any process starts if the program is not installed.
		/// </summary>
		public static int StartAssistent(string parameter)
        {
            ProcessStartInfo psi = new ProcessStartInfo
                                       {
                                           WorkingDirectory = Path.GetDirectoryName(GetAssistenExecutablePath()),
                                           FileName = GetAssistenExecutablePath(),
                                           Arguments = parameter
                                       };
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                int rc = p.ExitCode;
                p.Close();
                return rc;
            }
        }

        #endregion

        #region Read & Write Files

        /// <summary>
        /// Writes the data to &lt;data
        /// directory&gt;\&lt;ikPhysisch&gt;\&lt;dateiNameUebertragung&gt; and the order data to a
        /// companion file with the extension ".auf". For example, IK 123 and "X.001" give 123\X.001
        /// and 123\X.auf. Both files are written as code page 1252 and overwritten if present, and
        /// the data file path is returned.
        /// </summary>
        public static string WriteAbrechnungsDatei(int ikPhysisch, string dateiNameUebertragung, string auftragsDaten, string abrechnungsDaten)
        {
            string versandDatei = Path.Combine(ProgrammInfo.DatenVerzeichnis, ikPhysisch.ToString(), dateiNameUebertragung);
            string auftragsDatei = Path.ChangeExtension(versandDatei, ".auf");
            // The per-IK subdirectory may not exist yet on the first transfer for that IK.
            if (!Directory.Exists(Path.GetDirectoryName(versandDatei)))
                Directory.CreateDirectory(Path.GetDirectoryName(versandDatei));
            File.WriteAllText(versandDatei, abrechnungsDaten, Encoding.GetEncoding(1252));
            File.WriteAllText(auftragsDatei, auftragsDaten, Encoding.GetEncoding(1252));
            return versandDatei;
        }

        /// <summary>
        /// Looks up the check, encrypt and transfer results for one file in Protokoll.xml, which is
        /// read from the directory of the standard certificate. Every failure after that lookup,
        /// including a missing file, no matching entry or a bad date, is reported in Info with
        /// KeinEintrag set instead of throwing.
        /// </summary>
        public static DakotaProtocolEntry GetProtocolInfo(string file, int ikPhysisch)
        {
            DakotaProtocolEntry info = new DakotaProtocolEntry();
            string standardDakotaZertifikat = GetBenutzerZertifikate().Where(z => z.Standard).Select(z => z.Verzeichnis).FirstOrDefault();
            // Without a standard certificate there is no protocol to read. KeinEintrag is left
            // unset on this path.
            if (string.IsNullOrEmpty(standardDakotaZertifikat))
            {
                info.Info = "Der Protokolleintrag konnte nicht gelesen werden, weil das Standardzertifikat nicht ermittelt werden konnte.";
                return info;
            }
            // The full path is rebuilt exactly as WriteAbrechnungsDatei builds it, because entries
            // are matched on that path string.
            string versandDatei = Path.Combine(ProgrammInfo.DatenVerzeichnis, ikPhysisch.ToString(), file);
            try
            {
                // Among the entries with this file name, the last one whose path matches is taken,
                // so a re-sent file reports its latest run. Single throws unless exactly one
                // Protokoll element exists, Last throws when none match, and First throws for an
                // entry without Dateiname or Dateipfad.
                var aktionen = XDocument.Load(Path.Combine(standardDakotaZertifikat, "Protokoll.xml")).Descendants("Protokoll").Single().
                    Descendants("Eintrag").
                    Where(e => e.Descendants("Dateiname").First().Value.Equals(file)).
                    Last(e => e.Descendants("Dateipfad").First().Value.Equals(versandDatei)).
                    Descendants("Aktion").ToList();
                // Each action is looked up by its element text. If it is absent, FirstOrDefault
                // gives null and ParseProtocolAktion records that no entry exists.
                ProtokollInfoTmp geprueft = new ProtokollInfoTmp(aktionen.FirstOrDefault(a => a.Value.Equals("DateiGeprueft", StringComparison.InvariantCultureIgnoreCase)));
                ParseProtocolAktion(geprueft);
                info.GeprueftAm = geprueft.Datum;
                info.GeprueftOk = geprueft.Ok;
                info.GeprueftInfo = geprueft.Info;
                ProtokollInfoTmp verschluesselt = new ProtokollInfoTmp(aktionen.FirstOrDefault(a => a.Value.Equals("DateiVerschluesselt", StringComparison.InvariantCultureIgnoreCase)));
                ParseProtocolAktion(verschluesselt);
                info.VerschluesseltAm = verschluesselt.Datum;
                info.VerschluesseltOk = verschluesselt.Ok;
                info.VerschluesseltInfo = verschluesselt.Info;
                ProtokollInfoTmp uebertragen = new ProtokollInfoTmp(aktionen.FirstOrDefault(a => a.Value.Equals("DateiUebertragen", StringComparison.InvariantCultureIgnoreCase)));
                ParseProtocolAktion(uebertragen);
                info.UebertragenAm = uebertragen.Datum;
                info.UebertragenOk = uebertragen.Ok;
                info.UebertragenInfo = uebertragen.Info;
            }
            catch (Exception e)
            {
                info.Info = "Fehler beim Lesen der dakota-Protokolleinträge für Datei " + versandDatei + ": " + e.Message;
                info.KeinEintrag = true;
            }
            return info;
        }

        /// <summary>
        /// Copies the Zeitpunkt, AktionErfolgreichAusgefuehrt and Information attributes of the
        /// action into the temporary holder. Attribute names are compared case-insensitively, and
        /// other attributes are ignored.
        /// </summary>
        private static void ParseProtocolAktion(ProtokollInfoTmp protokollInfoTmp)
        {
            if (protokollInfoTmp.Aktion == null)
                protokollInfoTmp.Info = "(kein Protokolleintrag)";
            else
            {
                foreach (XAttribute a in protokollInfoTmp.Aktion.Attributes())
                {
                    if (a.Name.ToString().Equals("Zeitpunkt", StringComparison.InvariantCultureIgnoreCase))
                        protokollInfoTmp.Datum = DateTime.Parse(a.Value);
                    else if (a.Name.ToString().Equals("AktionErfolgreichAusgefuehrt", StringComparison.InvariantCultureIgnoreCase))
                        protokollInfoTmp.Ok = a.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase);
                    else if (a.Name.ToString().Equals("Information", StringComparison.InvariantCultureIgnoreCase))
                        protokollInfoTmp.Info = a.Value;
                }
            }
        }

        /// <summary>
        /// Registry.GetValue returns null when the key does not exist, so ToString throws
        /// NullReferenceException, which is mapped to an empty string. A missing value inside an
        /// existing key returns defaultValue.
        /// </summary>
        private static string GetRegistryString(string keyName, string valueName, string defaultValue)
        {
            try
            {
                return Registry.GetValue(keyName, valueName, defaultValue).ToString();
            }
            catch (NullReferenceException)
            {
                return string.Empty;
            }
            catch (System.Security.SecurityException)
            {
                throw new PelnelixGeneralException("Der Benutzer hat keine Berechtigung, auf die Registry des Computers zuzugreifen. Es kann nicht ermittelt werden, ob dakota.le installiert ist oder nicht.");
            }
        }

        /// <summary>
        /// Fills the cached _programmInfo from Konfig.Ini in the system directory. Values are
        /// stored untrimmed and unknown keys are ignored.
        /// </summary>
        private static void ReadKonfigIni(bool forceUpdate = false)
        {
            // The cache counts as loaded once a DAKOTA version has been read. Only forceUpdate
            // bypasses it.
            if (!string.IsNullOrWhiteSpace(_programmInfo.DakotaVersion) & !forceUpdate) return;

            string systemDir = GetSystemDir();
            // Returning here leaves IstInstalliert unset, so a missing registry entry reads as
            // "not installed".
            if (string.IsNullOrWhiteSpace(systemDir)) return;

            using (TextReader tr = new StreamReader(Path.Combine(systemDir, "Konfig.Ini"), Encoding.GetEncoding(1252)))
            {
                string line;
                while ((line = tr.ReadLine()) != null)
                {
                    int indexOfEquals = line.IndexOf('=');
                    if (indexOfEquals <= 0) continue;

                    string parameter = line.Substring(0, indexOfEquals).ToUpper();
                    string value = (indexOfEquals == (line.Length - 1) ? "" : line.Substring(indexOfEquals + 1));
                    if (parameter == "DATEN")
                        _programmInfo.DatenVerzeichnis = value;
                    if (parameter == "VERSAND")
                        _programmInfo.VersandVerzeichnis = value;
                    if (parameter == "DAKOTA")
                        _programmInfo.DakotaVersion = value;
                    if (parameter == "BUILD")
                        _programmInfo.BuildText = value;
                    if (parameter == "BACKUP")
                        _programmInfo.SicherungsVerzeichnis = value;
                    if (parameter == "STAMMUPDATE")
                        _programmInfo.LetztesStammUpdate = ParseIniDate(value);
                    if (parameter == "LETZTESBACKUP")
                        _programmInfo.LetzteSicherung =  ParseIniDate(value);
                }
            }
            // Set only after the whole file has been read. An I/O failure while opening or reading
            // throws before this line.
            _programmInfo.IstInstalliert = true;
        }

        /// <summary>
        /// Returns null instead of throwing when the value does not match the day.month.year
        /// hour:minute:second pattern. The current culture is used for parsing.
        /// </summary>
        private static DateTime? ParseIniDate(string wert)
        {
            DateTime erg;
            if (DateTime.TryParseExact(wert, "dd.MM.yyyy HH:mm:ss", DateTimeFormatInfo.CurrentInfo, DateTimeStyles.None, out erg))
                return erg;
            return null;
        }

        #endregion
        #region Helfermethoden

        /// <summary>
        /// Maps exit codes of the program and the assistant to German messages. Several codes are
        /// the neighbouring code plus a note that the certificate expires soon, for example 0 and
        /// 1, 4 and 5, or 100 and 101. Codes not listed return an empty string.
        /// </summary>
        public static string GetReturnCodeText(int rc)
        {
            switch (rc)
            {
                case -1:
                    return "dakota ist nicht installiert";
                case 0:
                    return "Ok";
                case 1:
                    return "Ok (Zertifikat läuft bald ab)";
                case 2:
                    return "Keine Daten zur Verarbeitung vorhanden.";
                case 3:
                    return "Keine Daten zur Verarbeitung vorhanden. (Zertifikat läuft bald ab)";
                case 4:
                    return "Eine oder mehrere Dateien konnten nicht verarbeitet werden, siehe Protokoll.";
                case 5:
                    return "Eine oder mehrere Dateien konnten nicht verarbeitet werden, siehe Protokoll. (Zertifikat läuft bald ab)";
                case 6:
                    return "Aktion vom Anwender abgebrochen.";
                case 7:
                    return "Aktion vom Anwender abgebrochen. (Zertifikat läuft bald ab)";
                case 9:
                    return "Antrag am Trust Center gestellt, noch nicht schlüsselfertig.";
                case 10:
                    return "dakota noch nicht schlüsselfertig konfiguriert.";
                case 14:
                    return "Falscher Programmaufruf.";
                case 18:
                    return "dakota ist bereits gestartet.";
                case 20:
                    return "Fehler beim Anlegen der Sicherung.";
                case 30:
                    return "Die Lizenz ist nicht registriert.";
                case 40:
                    return "Verbindung zum Stammdatenupdateserver war nicht möglich.";
                case 41:
                    return "Verbindung zum Stammdatenupdateserver war wiederholt nicht möglich.";
                case 50:
                    return "Der Stammdatenserver wurde seit mehr als 10 Tage nicht erreicht und daher wurde die Lizenz gesperrt.";
                case 90:
                    return "Es liegt ein fertiges Zertifikat vor und es wurde erfolgreich ein Nachfolgezertifikat beantragt.";
                case 91:
                    return "Es liegt ein fertiges Zertifikat vor und es wurde erfolgreich ein Nachfolgezertifikat beantragt, aktives Zertifikat läuft in der angegebenen Frist ab.";
                case 100:
                    return "Es ist seit längerer Zeit kein Stammdatenupdate durchgeführt worden.";
                case 101:
                    return "Es ist seit längerer Zeit kein Stammdatenupdate durchgeführt worden. (Zertifikat läuft bald ab)";
                case 200:
                    return "Es ist seit längerer Zeit keine Sicherung durchgeführt worden.";
                case 300:
                    return "Es ist seit längerer Zeit keine Sicherung und kein Stammdatenupdate durchgeführt worden.";
                case 301:
                    return "Es ist seit längerer Zeit keine Sicherung und kein Stammdatenupdate durchgeführt worden. (Zertifikat läuft bald ab)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Codes outside this set count as success, even those that only carry a warning, such as
        /// 1, 100 or 200.
        /// </summary>
        public static bool RcIsError(int rc)
        {
            return new[] { -1, 4, 5, 6, 7, 9, 10, 14, 16, 18, 30, 50 }.Contains(rc);
        }

        #endregion    
    }
}
