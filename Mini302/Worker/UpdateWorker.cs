/*
 * Decides when update checks are due and talks to the update server. Each server directory holds
 * an info.xml whose root Version attribute is compared with a version stored in
 * GespeicherteEinstellungen. Check frequency and last check date per Bereich live in the global
 * INI section "Update", and PruefungFaellig combines them so the Check methods reach the network
 * only when a check is due or forced. The download methods fetch the Hilfsmittelverzeichnis, which
 * must deserialize before it replaces the local file, or a setup into the temp directory, and
 * report the outcome in message boxes. The Mini302 and Dakota checks compare stored newest-version
 * numbers with the installed version part by part.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper.Xml;
using Pin.Pelnelix.Edifact.Dakota;
using Pin.Tools;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Prüft und lädt Aktualisierungen vom Update-Server: Kostenträgerdateien, Hilfsmittelverzeichnis,
    /// Setups von Mini302 und dakota, Kunden- und Wartungsinformationen
    /// </summary>
    public static class UpdateWorker
    {
        /// <summary>
        /// The member name is appended to INI keys, giving e.g. FrequenzKostentraeger and
        /// PruefungWartung in section Update.
        /// </summary>
        public enum Bereich
        {
            Kostentraeger,
            Wartung
        }

        /// <summary>
        /// Stored in the INI as int, so the member order fixes the stored values: Nie=0, Tag=1,
        /// Monat=2.
        /// </summary>
        public enum Frequenz
        {
            Nie,
            Tag,
            Monat
        }

        /// <summary>
        /// Name der Datei mit Version und Dateiliste in den Verzeichnissen des Update-Servers
        /// </summary>
        public const string InfoDatei = "info.xml";

        /// <summary>
        /// Verzeichnis des Hilfsmittelverzeichnisses auf dem Update-Server
        /// </summary>
        public static string HimiKatalogUrl
        {
            // Read from the global INI section System on every access, with the given URL passed
            // as the fallback value.
            get => TordaLia.Ini.GetIniValue(IniType.Global, "System", "HimiKatalogUrl", "http://127.0.0.1:47380/hmv/");
            set => TordaLia.Ini.SetIniValue(IniType.Global, "System", "HimiKatalogUrl", value);
        }

        #region Frequenz und Prüfdatum

        public static Frequenz GetFrequenz(Bereich bereich)
        {
            // Tag is passed as the fallback value, and the stored int is cast back without a range
            // check.
            return (Frequenz)TordaLia.Ini.GetIniValue(IniType.Global, "Update", "Frequenz" + bereich, (int)Frequenz.Tag);
        }

        public static void SetFrequenz(Bereich bereich, Frequenz frequenz)
        {
            TordaLia.Ini.SetIniValue(IniType.Global, "Update", "Frequenz" + bereich, (int)frequenz);
        }

        public static DateTime GetLetztesPruefDatum(Bereich bereich)
        {
            // DateTime.MinValue as the fallback makes a Bereich that has never been checked due at
            // once under Tag and Monat.
            return TordaLia.Ini.GetIniValue(IniType.Global, "Update", "Pruefung" + bereich, DateTime.MinValue);
        }

        public static void SetLetztesPruefDatumToNow(Bereich bereich)
        {
            TordaLia.Ini.SetIniValue(IniType.Global, "Update", "Pruefung" + bereich, DateTime.Now);
        }

        /// <summary>
        /// Only calendar dates are compared. Under Tag, a check late yesterday is due today. Under
        /// Monat, a check on the 15th is due again from the 15th of the next month, because the
        /// last date must be on or before today minus one month.
        /// </summary>
        private static bool PruefungFaellig(Bereich bereich)
        {
            var letzte = GetLetztesPruefDatum(bereich).Date;
            switch (GetFrequenz(bereich))
            {
                case Frequenz.Nie:
                    return false;
                case Frequenz.Monat:
                    return letzte <= DateTime.Today.AddMonths(-1);
                default:
                    // Covers Tag and also any stored int that is not a defined Frequenz.
                    return letzte < DateTime.Today;
            }
        }

        #endregion

        #region Prüfungen

        /// <summary>
        /// Liest die Kunden- und Wartungsinformationen neu ein, wenn es fällig ist oder erzwungen wird
        /// </summary>
        /// <returns>true, wenn die Informationen gelesen wurden</returns>
        public static bool CheckDownloadKundenInfoNecessary(bool erzwingen)
        {
            // A forced read passes false to ReadLicenseFileToIni and an unforced one passes true.
            // A non-null result counts as success.
            if (!erzwingen && !PruefungFaellig(Bereich.Wartung)) return false;
            return LicenseWorker.ReadLicenseFileToIni(!erzwingen) != null;
        }

        /// <summary>
        /// Prüft, ob auf dem Server neuere Kostenträgerdateien liegen als die eingelesenen
        /// </summary>
        public static bool CheckDownloadKostentraegerNecessary(bool erzwingen)
        {
            if (!erzwingen && !PruefungFaellig(Bereich.Kostentraeger)) return false;
            var version = LeseServerVersion(GespeicherteEinstellungen.SystemKostentraegerUrl);
            // -1 means the info could not be read. The last check date is left unchanged here, so
            // the next unforced call tries again.
            if (version < 0) return false;
            // A newer server version returns true without stamping the check date in this method.
            if (version > GespeicherteEinstellungen.SystemVersionKostentraeger) return true;
            // Only an up-to-date result records the check, which suppresses unforced checks until
            // PruefungFaellig reports them due again.
            SetLetztesPruefDatumToNow(Bereich.Kostentraeger);
            return false;
        }

        /// <summary>
        /// Prüft, ob auf dem Server ein neueres Hilfsmittelverzeichnis liegt als das geladene
        /// </summary>
        public static bool CheckDownloadHimiKatalogNecessary(bool erzwingen)
        {
            // The Kostentraeger frequency only switches this check off. There is no due-date test
            // and no date stamp, so every unforced call under another frequency queries the
            // server.
            if (!erzwingen && GetFrequenz(Bereich.Kostentraeger) == Frequenz.Nie) return false;
            var version = LeseServerVersion(HimiKatalogUrl);
            // An unreadable server gives -1 from LeseServerVersion, which is compared like any
            // other version.
            return version > GespeicherteEinstellungen.SystemVersionHimiKatalog;
        }

        /// <summary>
        /// Only major, minor and patch are compared. ProductVersion is parsed first, and the
        /// assembly version is used when it does not parse.
        /// </summary>
        public static bool IsNewMiniAvailable()
        {
            var neueste = new Version(GespeicherteEinstellungen.SystemNewestVersionMajor, GespeicherteEinstellungen.SystemNewestVersionMinor,
                                      GespeicherteEinstellungen.SystemNewestVersionPatch);
            Version installiert;
            if (!Version.TryParse(Application.ProductVersion, out installiert))
                installiert = typeof(UpdateWorker).Assembly.GetName().Version;
            // Math.Max covers Build = -1, which Version reports for a two-part string such as
            // "3.1". That version then compares as 3.1.0 instead of making the constructor throw.
            return neueste > new Version(installiert.Major, installiert.Minor, Math.Max(installiert.Build, 0));
        }

        public static bool IsNewDakotaAvailable()
        {
            // A zero major version or an empty setup URL means no newer Dakota version is offered.
            if (GespeicherteEinstellungen.DakotaNewestVersionMajor == 0 || string.IsNullOrWhiteSpace(GespeicherteEinstellungen.DakotaSetupUrl)) return false;
            DakotaProgrammInfo info;
            try
            {
                // Reading ProgrammInfo may throw. The exception is logged and treated as "no
                // update".
                info = Dakota.ProgrammInfo;
            }
            catch (Exception ex)
            {
                TordaLia.Logger.Warn("UpdateWorker.IsNewDakotaAvailable: dakota-Version nicht lesbar", ex);
                return false;
            }
            if (!info.IstInstalliert) return false;

            // z.B. DAKOTA=3.2.1 und BUILD=1234
            var teile = Regex.Matches(info.DakotaVersion ?? "", @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ToList();
            // Only the first run of digits in BuildText counts as the build. No digits gives 0.
            var build = Regex.Match(info.BuildText ?? "", @"\d+");
            // Missing version parts read as 0 via Teil. DakotaVersion "3.2" with build text
            // "BUILD=1234" becomes [3,2,0,1234].
            var installiert = new[] { Teil(teile, 0), Teil(teile, 1), Teil(teile, 2), build.Success ? int.Parse(build.Value) : 0 };
            var neueste = new[] { GespeicherteEinstellungen.DakotaNewestVersionMajor, GespeicherteEinstellungen.DakotaNewestVersionMinor,
                                  GespeicherteEinstellungen.DakotaNewestVersionPatch, GespeicherteEinstellungen.DakotaNewestVersionBuild };
            // The first differing position decides. Newest [3,3,0,0] against installed [3,2,9,999]
            // returns true at index 1, and four equal parts return false.
            for (int i = 0; i < 4; i++)
            {
                if (neueste[i] != installiert[i]) return neueste[i] > installiert[i];
            }
            return false;
        }

        /// <summary>
        /// Returns 0 for any index past the end of the list.
        /// </summary>
        private static int Teil(System.Collections.Generic.List<int> teile, int index)
        {
            return index < teile.Count ? teile[index] : 0;
        }

        #endregion

        #region Downloads

        /// <summary>
        /// Lädt das Hilfsmittelverzeichnis herunter und legt es als Katalog des Programms ab
        /// </summary>
        public static void DownloadHilfsmittelKatalog()
        {
            try
            {
                // Failures in download, validation or copy are shown through ZeigeFehler and do
                // not propagate to the caller.
                var version = LadeHilfsmittelKatalog();
                MessageBox.Show($"Das Hilfsmittelverzeichnis (Version {version}) wurde heruntergeladen.", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ZeigeFehler("Das Hilfsmittelverzeichnis konnte nicht heruntergeladen werden", ex);
            }
        }

        /// <summary>
        /// Lädt das Hilfsmittelverzeichnis, prüft es und ersetzt damit den bisherigen Katalog
        /// </summary>
        /// <returns>Version des geladenen Verzeichnisses</returns>
        public static int LadeHilfsmittelKatalog()
        {
            var info = LeseInfo(HimiKatalogUrl);
            // Only the first Datei element of info.xml is used. Its text is a file name relative
            // to the catalog directory.
            var datei = info.Root.Elements("Datei").Select(d => d.Value).FirstOrDefault();
            if (string.IsNullOrEmpty(datei))
                throw new InvalidDataException("Auf dem Server ist kein Hilfsmittelverzeichnis angegeben.");

            var ziel = GespeicherteEinstellungen.SystemHimiKatalogXmlPfad;
            // The target directory must exist before the temp file is written beside it.
            Directory.CreateDirectory(Path.GetDirectoryName(ziel));
            // The download goes to a ".neu" file next to the target, so the existing catalog stays
            // untouched until the new file has deserialized.
            var temp = ziel + ".neu";
            using (var client = new WebClient())
            {
                client.DownloadFile(new Uri(Verzeichnis(HimiKatalogUrl), datei), temp);
            }

            // nur ein lesbares Verzeichnis ersetzt das bisherige
            using (var stream = File.OpenRead(temp))
            {
                // Deserialize throws on XML that does not fit HMV_Ctp, and a non-HMV_Ctp result
                // also aborts before the copy.
                if (!(new XmlSerializer(typeof(HMV_Ctp)).Deserialize(stream) is HMV_Ctp))
                    throw new InvalidDataException("Die geladene Datei ist kein Hilfsmittelverzeichnis.");
            }
            // Copying with overwrite and then deleting moves the checked file over the old
            // catalog.
            File.Copy(temp, ziel, true);
            File.Delete(temp);

            // The version comes from the info.xml read at the start and is stored only after the
            // file has been replaced.
            var version = (int)info.Root.Attribute("Version");
            GespeicherteEinstellungen.SystemVersionHimiKatalog = version;
            return version;
        }

        public static void DownloadMini302Setup()
        {
            DownloadSetup(GespeicherteEinstellungen.SystemSetupUrl, "Mini302");
        }

        public static void DownloadDakotaSetup()
        {
            DownloadSetup(GespeicherteEinstellungen.DakotaSetupUrl, "dakota");
        }

        private static void DownloadSetup(string url, string programm)
        {
            // Without a URL the method stops with a hint to check for updates first.
            if (string.IsNullOrWhiteSpace(url))
            {
                MessageBox.Show($"Für {programm} ist keine Download-Adresse bekannt. Prüfen Sie zuerst auf Updates.", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string datei;
            try
            {
                // The setup goes into the user's temp directory under the file name taken from the
                // URL path.
                datei = LadeDatei(url, Path.GetTempPath());
            }
            catch (Exception ex)
            {
                ZeigeFehler($"Das Setup von {programm} konnte nicht heruntergeladen werden", ex);
                return;
            }
            if (MessageBox.Show($"Das Setup von {programm} wurde als \"{datei}\" gespeichert.\nWollen Sie es jetzt starten?", Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // UseShellExecute lets the shell open the downloaded file with its associated
                // handler.
                Process.Start(new ProcessStartInfo(datei) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Lädt eine Datei vom Server in das angegebene Verzeichnis
        /// </summary>
        /// <returns>Pfad der geladenen Datei</returns>
        public static string LadeDatei(string url, string verzeichnis)
        {
            var uri = new Uri(url);
            // The name is the last segment of the URL path without the query;
            // ".../setup/Mini302Setup.exe?x=1" yields "Mini302Setup.exe". DownloadFile overwrites
            // an existing file of that name.
            var datei = Path.Combine(verzeichnis, Path.GetFileName(uri.LocalPath));
            using (var client = new WebClient())
            {
                client.DownloadFile(uri, datei);
            }
            return datei;
        }

        #endregion

        #region Server-Informationen

        /// <summary>
        /// Liest die Info-Datei (Version, Upload-Datum, Dateien) eines Verzeichnisses auf dem Update-Server
        /// </summary>
        public static XDocument LeseInfo(string verzeichnisUrl)
        {
            using (var client = new WebClient())
            {
                // Throws if the server cannot be reached or the XML is invalid. LeseServerVersion
                // catches this, while LadeHilfsmittelKatalog lets it pass to its caller.
                return XDocument.Parse(client.DownloadString(new Uri(Verzeichnis(verzeichnisUrl), InfoDatei)));
            }
        }

        /// <summary>
        /// The trailing slash makes relative Uri combination append to the directory. ".../hmv"
        /// plus "x.xml" would give ".../x.xml", while ".../hmv/" gives ".../hmv/x.xml".
        /// </summary>
        private static Uri Verzeichnis(string url)
        {
            return new Uri(url.TrimEnd('/') + "/");
        }

        /// <returns>Version auf dem Server oder -1, wenn der Server nicht erreichbar ist</returns>
        private static int LeseServerVersion(string verzeichnisUrl)
        {
            try
            {
                // A missing Version attribute also lands in the catch, because casting a null
                // XAttribute to int throws.
                return (int)LeseInfo(verzeichnisUrl).Root.Attribute("Version");
            }
            catch (Exception ex)
            {
                TordaLia.Logger.Warn($"UpdateWorker: Version unter {verzeichnisUrl} nicht lesbar", ex);
                return -1;
            }
        }

        private static void ZeigeFehler(string text, Exception ex)
        {
            // The log entry gets the UpdateWorker prefix, and the user sees the text plus the
            // exception message.
            TordaLia.Logger.Error("UpdateWorker: " + text, ex);
            MessageBox.Show($"{text}:\n{ex.Message}", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
