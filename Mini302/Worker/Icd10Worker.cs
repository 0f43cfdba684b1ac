/*
 * Loads ICD-10 diagnosis keys from a pipe-separated text file in the working directory and caches
 * them in a static list for the rest of the process. GetDiagnoseKeys triggers the load on its
 * first call; after a missing file the cache holds an empty list, so the error dialog appears only
 * once.
 */
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.UI_SplashWait;
using Pin.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraSplashScreen;

namespace Pin.Mini302.Worker
{
    public static class Icd10Worker
    {
        /// <summary>
        /// Null means not yet loaded; an empty list means a load already ran and found no file or
        /// no usable lines.
        /// </summary>
        private static List<Icd10View> _icd10 = null;

        public static List<Icd10View> GetDiagnoseKeys()
        {
            if (_icd10 == null)
            {
                LoadKeysFromText();
            }
            return _icd10;
        }

        private static void LoadKeysFromText()
        {
            if (!File.Exists("icd10gm2017alpha_edvtxt_20161005.txt"))
            {
                var text = string.Format("Die Datei \"{0}\" mit den ICD10-Schlüsseln wurde nicht im Programmverzeichnis gefunden. Es können keine Schlüssel angezeigt werden.", "icd10gm2017alpha_edvtxt_20161005.txt");
                MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                TordaLia.Logger.Error(text);
                _icd10 = new List<Icd10View>();
                return;
            }
            SplashScreenManager.ShowForm(typeof(WaitEkvSendenEmpfangen));
            SplashScreenManager.Default.SetWaitFormDescription("Lade Diagnoseschlüssel...");
            // Only lines starting with "1" are kept; lines with fewer than seven fields are
            // skipped, and field 3 becomes the key while field 6 becomes the diagnosis text.
            var list = File.ReadAllLines("icd10gm2017alpha_edvtxt_20161005.txt").Where(s => s.StartsWith("1")).ToList();
            _icd10 = new List<Icd10View>(list.Count);
            foreach (var line in list)
            {
                var split = line.Split(new[] {'|'});
                if (split.Length < 7) continue;
                _icd10.Add( new Icd10View() { Icd10 = split[3], Diagnose = split[6] } );
            }
            SplashScreenManager.CloseForm();

        }
    }
}
