/*
 * Lets the user send a prescription image to OCR after agreeing to a data notice, runs the
 * recognition on a separate thread and passes its result on through a static event. RezeptVonImage
 * returns as soon as the thread has started. The outcome arrives later, when OcrCaller raises
 * ResultReady and OcrCallerOnResultReady forwards it as OcrResultReady.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Pin.Mini302.UI_Dialogs;

using SellaRen;

namespace Pin.Mini302.Worker
{
    public static class OcrWorker
    {
        public static event EventHandler<OcrResultEventArgs> OcrResultReady;

        /// <summary>
        /// Returns false when consent is refused, the file dialog is cancelled or no file name was
        /// chosen. True only means the background work was started, not that recognition succeeded.
        /// </summary>
        public static bool RezeptVonImage()
        {
            if (!ZeigeWarnhinweis()) return false;

            string filename;
            using (var dlg = new GetRezeptImageForOcrDlg())
            {
                if (dlg.ShowDialog() == DialogResult.Cancel) return false;
                filename = dlg.ImageFilename;
            }

            if (string.IsNullOrEmpty(filename)) return false;

            // nach Auswahl des Dateinamens soll der Aufruf im Hintergrund erfolgen
            var LoggingThread = new Thread(StartOcrBackgroundProcess);
            LoggingThread.SetApartmentState(ApartmentState.STA); // muss gesetzt werden! sonst gibt's eine Exception bei Clipboard.GetImage
            LoggingThread.Start(filename);

            // eine Meldung, so dass der Anwender das mitbekommt
            MessageBox.Show("Das Rezept wird jetzt im Hintergrund analysiert. Sie können mit " + Application.ProductName + " weiterarbeiten und werden informiert, sobald das Ergebnis zur Verfügung steht.",
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        //-------------------------------------------------------------

        private static void StartOcrBackgroundProcess(object path)
        {
            // A new OcrCaller is created for each run, and the handler is attached before
            // StartModule so a result raised during that call is not missed. The path arrives as
            // object because it is passed through Thread.Start.
            var ocrCaller = new OcrCaller();
            ocrCaller.ResultReady += OcrCallerOnResultReady;

            ocrCaller.StartModule("ocr.beispielfirma.example", "<ocr-user>", "<ocr-password>", path as string);
        }

        private static void OcrCallerOnResultReady(object sender, OcrResultEventArgs e)
        {
            // Re-raised with a null sender because the class is static. Handlers run on whatever
            // thread OcrCaller raises from, which is not necessarily the UI thread.
            OcrResultReady?.Invoke(null, e);
        }

        private static bool ZeigeWarnhinweis()
        {
            const string caption = "Rezept-Image analysieren (OCR-Funktion)";
            var text = "Die OCR-Funktion versucht die Rezeptdaten aus dem eingescannten oder fotografierten Rezept mittels Texterkennung auszulesen." +
                       "\nWenn Sie diese Funktion verwenden wollen, müssen Sie folgenden Punkten zustimmen:" +
                       "\n\n1. Teile des Rezept-Images werden auf einen Server der " + Application.CompanyName + " hochgeladen um analyisert zu werden. " +
                       "Die Analyse erfolgt automatisch, die Daten werden nicht gespeichert oder zwischengespeichert. " +
                       "Es werden nur Teile des Gesamtbilds hochgeladen, nicht das komplette Bild." +
                       "\n\n2. Die OCR-Funktion kann keine hundertprozentige Sicherheit bei der Texterkennung garantieren. Sie müssen die erkannten Daten auf jeden Fall überprüfen und ggf. korrigieren." +
                       "\n\nKlicken Sie auf \"Abbrechen\", wenn Sie nicht zustimmen, oder auf \"Ok\" wenn Sie zustimmen.";

            // Returns true only for OK, so closing the dialog any other way counts as refusal.
            using (var dlg = new BaseDismissableWarningDlg(caption, text, "ocrzustimmung"))
            {
                return dlg.ShowDialog() == DialogResult.OK;
            }
        }

        private static void OnOcrResultReady(OcrResultEventArgs e)
        {
        }
    }
}
