/*
 * Wraps the external dakota program for data backup, master-data update, data sending, the
 * interactive start and setting the main client's certificate. Each public action opens a wait
 * form, has RunDakota pick the matching Dakota call from the enum and then closes the form.
 * RunDakota logs any non-zero return code and shows it in a message box. The callers then turn the
 * code into a bool with Dakota.RcIsError, and on return code 0 Sicherung and StammdatenUpdate
 * store the current time in GespeicherteEinstellungen. Other helpers check whether billing is
 * possible, copy the newest backup file, write a billing file and format a protocol entry as text.
 */
using DevExpress.XtraSplashScreen;
using Pin.Pelnelix.Edifact.Dakota;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_SplashWait;
using Pin.Tools;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Pin.Mini302.Worker
{
    public class DakotaWorker
    {
        /// <summary>
        /// Selects which Dakota call RunDakota makes; only ZertifkatSetzen uses the IK passed to
        /// RunDakota.
        /// </summary>
        private enum DakotaFunktionen
        {
            StammdatenUpdate,
            Sicherung,
            Interaktiv,
            Versand,
            ZertifkatSetzen,
        }

        /// <summary>
        /// Startet den dakota-Aufruf für eine Datensicherung
        /// </summary>
        /// <returns>Gibt zurück, ob dakota ohne Fehler beendet wurde</returns>
        public static bool Sicherung()
        {
            ShowWaitForm();
            int rc = RunDakota(DakotaFunktionen.Sicherung);
            // The backup time is stored only for return code 0, but the method can still return
            // true for a non-zero code that RcIsError does not count as an error.
            if (rc == 0)
            {
                GespeicherteEinstellungen.LetzteSicherungDakota = DateTime.Now;
            }
            HideWaitForm();

            return !Dakota.RcIsError(rc);
        }

        /// <summary>
        /// Erstellt in einem frei wählbaren Ordner per Option eine Kopie der letzten (neuesten) Dakota-Sicherung, welche dakota selbst angelegt hat.
        /// </summary>
        /// <param name="pfad">Das Zielverzeichnis für die Sicherung</param>
        /// <returns>Ergebnis (true = Kopie ohne Fehler erstellt, false = Fehler beim Kopieren</returns>
        public static bool CopySicherung(string pfad)
        {
            string dakotaSicherungsVerzeichnis = Dakota.ProgrammInfo.SicherungsVerzeichnis;
            // Both the dakota backup folder and the configured AutoSavePath must be set, even
            // though the copy goes to pfad.
            if (String.IsNullOrWhiteSpace(dakotaSicherungsVerzeichnis)) return false;
            if (String.IsNullOrWhiteSpace(GespeicherteEinstellungen.AutoSavePath)) return false;

            // Das aktuellste Datenbank-Sicherungs-File heraus finden
            FileInfo sicherungsFileInfo = new DirectoryInfo(dakotaSicherungsVerzeichnis).GetFiles().Where(f => f.Extension.Equals(".DLE", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(f => f.CreationTime).FirstOrDefault();
            // The newest file is chosen by CreationTime among files with the extension .DLE in any
            // letter case; if there is none, nothing is copied and false is returned.
            if (sicherungsFileInfo == null) return false;

            string copyDest = Path.Combine(pfad, sicherungsFileInfo.Name);
            try
            {
                // The overwrite flag replaces a file of the same name in the target folder; any
                // copy error is logged and turned into false.
                File.Copy(sicherungsFileInfo.FullName, copyDest, true);
            }
            catch (Exception e)
            {
                TordaLia.Logger.Error("Fehler bei Dakota-Sicherung kopieren:", e);
                return false;
            }
            TordaLia.Logger.Info(string.Format("dakota-Sicherung von {0} nach {1} kopiert.", sicherungsFileInfo.FullName, copyDest));
            return true;
        }

        /// <summary>
        /// Startet den dakota-Aufruf für das Stammdaten-Update
        /// </summary>
        /// <returns>Gibt zurück, ob dakota ohne Fehler beendet wurde</returns>
        public static bool StammdatenUpdate()
        {
            ShowWaitForm();
            int rc = RunDakota(DakotaFunktionen.StammdatenUpdate);
            // As in Sicherung, only return code 0 updates the stored date of the last update.
            if (rc == 0)
            {
                GespeicherteEinstellungen.LetztesUpdateDakota = DateTime.Now;
            }
            HideWaitForm();

            return !Dakota.RcIsError(rc);
        }

        /// <summary>
        /// Startet den dakota-Aufruf für den Datenversand
        /// </summary>
        /// <returns>Gibt zurück, ob dakota ohne Fehler beendet wurde</returns>
        public static bool Versand()
        {
            ShowWaitForm();
            int rc = RunDakota(DakotaFunktionen.Versand);
            HideWaitForm();
            return !Dakota.RcIsError(rc);
        }

        /// <summary>
        /// Setzt in dakota für den Hauptmandanten das Zertifikat auf Standard.
        /// </summary>
        /// <returns>Gibt zurück, ob dakota ohne Fehler beendet wurde</returns>
        public static bool SetzeZertifikatAufHauptmandant()
        {
            ShowWaitForm();
            // The certificate is always set for the IK of the current client, read before dakota
            // starts.
            int ikHauptmandant = MandantWorker.GetCurrentMandant().EigeneIk;
            int rc = RunDakota(DakotaFunktionen.ZertifkatSetzen, ikHauptmandant);
            HideWaitForm();

            // Return code 20 gets its own log warning and gives false. RunDakota shows no message
            // box for ZertifkatSetzen, so the log is the only record here.
            if (rc == 20)
            {
                TordaLia.Logger.Warn(string.Format("Fehler (RC 20) beim Versuch, das Standardzertifikat in dakota für IK {0} zu setzen.", ikHauptmandant));
                return false;
            }

            return !Dakota.RcIsError(rc);
        }

        /// <summary>
        /// Startet den interaktiven dakota-Aufruf
        /// </summary>
        /// <returns>Gibt den Rückgabewert des dakota-Aufrufs zurück</returns>
        public static int StartDakotaInteraktiv()
        {
            // The Interaktiv branch in RunDakota does not store the result of
            // StartDakotaInteraktiv. This method therefore returns 0, or -1 if the dakota call
            // threw a PelnelixGeneralException.
            return RunDakota(DakotaFunktionen.Interaktiv);
        }

        private static int RunDakota(DakotaFunktionen funktion)
        {
            // Passes IK 0 for functions that ignore the IK.
            return RunDakota(funktion, 0);
        }

        /// <summary>
        /// Startet den dakota-Aufruf in Abhängigkeit des DakotaFunktionen-Enums
        /// </summary>
        /// <param name="ikNummer">Nur für "ZertifikatSetzen" </param>
        private static int RunDakota(DakotaFunktionen funktion, int ikNummer)
        {
            // Starts at 0 so that a call that stores no code, such as Interaktiv, counts as
            // success.
            int rc = 0;
            try
            {
                switch (funktion)
                {
                    case DakotaFunktionen.Versand:
                        rc = Dakota.StartDakotaVersand();
                        break;
                    case DakotaFunktionen.StammdatenUpdate:
                        rc = Dakota.StartDakotaUpdate();
                        break;
                    case DakotaFunktionen.Sicherung:
                        rc = Dakota.StartDakotaSicherung();
                        break;
                    case DakotaFunktionen.Interaktiv:
                        Dakota.StartDakotaInteraktiv();
                        break;
                    case DakotaFunktionen.ZertifkatSetzen:
                        rc = Dakota.SetzeZertifikat(ikNummer);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("funktion", "Unbekannte dakota-Funktion");
                }
            }
            catch (PelnelixGeneralException ex)
            {
                // Every PelnelixGeneralException from a dakota call is reported as dakota not
                // being installed and becomes return code -1. Because -1 is non-zero, it is also
                // logged and shown again in the block below.
                MessageBox.Show("Dakota ist auf diesem PC noch nicht installiert.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                TordaLia.Logger.Error(string.Format("DakotaWorker.RunDakota: Dakota-Aufruf {0}", funktion.ToString()), ex);
                rc = -1;
            }

            // Any non-zero code is logged with its dakota text. A message box follows for every
            // function except ZertifkatSetzen, whose caller handles code 20 itself.
            if (rc != 0)
            {
                TordaLia.Logger.Warn(string.Format("Dakota-Aufruf {0}, Rückgabe {1}, Fehlertext \"{2}\"", funktion.ToString(), rc, Dakota.GetReturnCodeText(rc)));
                if (funktion != DakotaFunktionen.ZertifkatSetzen)
                    ShowWarningOrErrorMessage(rc);
            }

            return rc;
        }

        /// <summary>
        /// Wenn dakota gestartet wurde und ein von Null verschiedener Rückgabewert zurück kommt, dann
        /// werden Warnungen und Fehler ausgegeben.
        /// </summary>
        /// <param name="rc">Der Rückgabewert von dakota</param>
        private static void ShowWarningOrErrorMessage(int rc)
        {
            // Returns at once for 0, so the method can be called with any code without a check
            // first.
            if (rc == 0)
                return;

            bool istFehler = Dakota.RcIsError(rc);
            // Closes the wait form first so that the message box is not hidden behind it. The
            // caller's own HideWaitForm call then runs after this.
            HideWaitForm();
            // The heading reads "Fehlermeldung" for codes that RcIsError counts as errors and
            // "Information" for all other non-zero codes, with a matching icon.
            MessageBox.Show(string.Format("{2} von dakota:\n{1}\n\n(Rückgabewert: {0})", rc, Dakota.GetReturnCodeText(rc), istFehler ? "Fehlermeldung" : "Information"),
                Application.ProductName, MessageBoxButtons.OK, istFehler ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        private static void HideWaitForm()
        {
            SplashScreenManager.CloseForm(false);
        }

        private static void ShowWaitForm()
        {
            SplashScreenManager.ShowForm(TordaLia.MainWindow, typeof(WaitRezeptCheck), false, false, false);
            SplashScreenManager.Default.SetWaitFormDescription("Warte auf Fertigstellung von dakota...");
        }

        /// <summary>
        /// Prüft, ob auf dem PC dakota installiert und richtig konfiguriert ist, und zeigt
        /// gegebenenfalls einen Hinweis an.
        /// </summary>
        /// <returns></returns>
        public static bool IstDakotaAbrechnungsbereit()
        {
            // If the licence option for dakota is off, the method returns false without showing
            // anything to the user.
            if (!ProductOptions.Dakota)
                return false;

            DateTime ablaufDatum;
            int ikHauptmandant;

            DakotaProgrammInfo info = Dakota.ProgrammInfo;
            if (!info.IstInstalliert)
            {
                // A missing or incomplete installation is reported and logged, and no certificate
                // check follows.
                ErrorWorker.ShowAndLogError("Mit dakota kann noch nicht abgerechnet werden: ", "dakota ist nicht oder nicht richtig installiert.",
                    "Installieren Sie dakota.le auf diesem PC. Wenn dakota schon installiert ist, starten Sie dakota manuell um eventuell fehlende Konfigurationsschritte abzuschliessen.");
                return false;
            }

            ikHauptmandant = MandantWorker.GetCurrentMandant().EigeneIk;
            try
            {
                // An exception here means dakota has no certificate for this IK yet, so billing is
                // refused.
                ablaufDatum = Dakota.ZertifikatGueltigBis(ikHauptmandant);
            }
            catch (PelnelixGeneralException ex)
            {
                ErrorWorker.ShowAndLogError("Mit dakota kann noch nicht abgerechnet werden: ", string.Format("Dakota ist noch nicht für die IK {0} konfiguriert.", ikHauptmandant),
                   "Starten Sie dakota manuell um das Zertifikat zu beantragen oder eventuell fehlende Konfigurationsschritte abzuschliessen", "", ex);
                return false;
            }

            // TimeSpan.Days drops the part of a day. For example, 30 days and 23 hours give 30, so
            // the notice is shown. An expired certificate gives 0 or a negative number, and the
            // method still returns true after the notice.
            int restTage = (ablaufDatum - DateTime.Now).Days;
            if (restTage <= 30)
            {
                MessageBox.Show(string.Format("Ihr dakota-Zertifikat läuft in {0} Tagen ab. Denken Sie daran, Ihr Zertifikat rechtzeitig zu verlängern.", restTage),
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return true;
        }

        public static void WriteAbrechnungsDatei(PelnelixDateiReferenz edr)
        {
            TordaLia.Logger.Info(string.Format("Erstelle Abrechnungsdatei für Referenz-Id {0}, Kopf-Id {1}.", edr.PelnelixDateiReferenzId, edr.KopfId));

            string resultFilename = "";

            try
            {
                // Passes the physical receiver IK, the transfer file name, the order file and the
                // data of the reference to dakota, which returns the name of the written file.
                resultFilename = Dakota.WriteAbrechnungsDatei(edr.IkPhysisch, edr.DateiNameUebertragung,
                        edr.AuftragsDatei, edr.Daten);
            }
            catch (Exception ex)
            {
                // At this point resultFilename is still the empty string, because the assignment
                // did not complete. The exception is logged and rethrown to the caller.
                TordaLia.Logger.Error(string.Format("Abrechnungsdatei \"{0}\" für Referenz-Id {1}, Kopf-Id {2} wurde NICHT erstellt.", resultFilename, edr.PelnelixDateiReferenzId, edr.KopfId), ex);
                throw;
            }

            TordaLia.Logger.Info(string.Format("Abrechnungsdatei \"{0}\" für Referenz-Id {1}, Kopf-Id {2} erstellt.", resultFilename, edr.PelnelixDateiReferenzId, edr.KopfId));
        }

        public static string GetProtocolEntryForFile(string fileName, int ikPhysisch)
        {
            DakotaProtocolEntry info = Dakota.GetProtocolInfo(fileName, ikPhysisch);
            // If dakota has no protocol entry for this file and receiver, a single sentence is
            // returned instead of the three-step list.
            if (info.KeinEintrag)
                return string.Format("Für die Datei {0}, Empfänger IK {1} wurde kein Eintrag im dakota-Protokoll gefunden.", fileName, ikPhysisch);

            StringBuilder entry = new StringBuilder(string.Format("dakota-Protokoll für Datei {0}, phys. Empfänger {1}:", fileName, ikPhysisch));
            entry.AppendLine();
            // Each of the three steps (checked, encrypted, sent) gives its time and then "ok" or
            // "FEHLER" with dakota's detail text.
            entry.AppendLine(String.Format("  {0} Datei geprüft: ", info.GeprueftAm) + (info.GeprueftOk ? "ok" : "FEHLER: " + info.GeprueftInfo));
            entry.AppendLine(String.Format("  {0} Datei verschlüsselt: ", info.VerschluesseltAm) + (info.VerschluesseltOk ? "ok" : "FEHLER: " + info.VerschluesseltInfo));
            entry.AppendLine(String.Format("  {0} Datei übertragen: ", info.UebertragenAm) + (info.UebertragenOk ? "ok" : "FEHLER: " + info.UebertragenInfo));
            return entry.ToString();
        }
    }
}
