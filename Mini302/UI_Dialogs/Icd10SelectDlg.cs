/*
 * Lets the user narrow down the diagnosis key list and pick one entry, which the caller reads from
 * Icd10 after an OK result. Every change of the search text reruns Suchen, which rebinds bsIcd10
 * and so the grid. The Ok button and a grid double click both go to Uebernehmen, which closes the
 * dialog only when a row is current.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Auswahl eines ICD10-Diagnoseschlüssels; gesucht wird im Schlüssel und im Diagnosetext.
    /// </summary>
    public partial class Icd10SelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public Icd10SelectDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"ICD10-Schlüssel auswählen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.magnifier).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            pbOk.Click += (sender, args) => Uebernehmen();
            gvIcd10.DoubleClick += (sender, args) => Uebernehmen();
            dfSuche.EditValueChanged += (sender, args) => Suchen();
            // Fills the grid before the dialog is shown; the search text is still empty, so all
            // keys are listed.
            Suchen();
        }

        /// <summary>
        /// Der ausgewählte Schlüssel, null wenn keiner ausgewählt wurde
        /// </summary>
        public Icd10View Icd10 { get; private set; }

        private void Suchen()
        {
            // Trimming makes a field holding only blanks count as empty, which shows the full
            // list.
            var suche = dfSuche.Text.Trim();
            var schluessel = Icd10Worker.GetDiagnoseKeys();
            // The key must start with the text, while the diagnosis only has to contain it, both
            // ignoring case. For example, "k10" matches key "K10.2" and any diagnosis with "K10"
            // anywhere in it.
            bsIcd10.DataSource = suche.Length == 0
                ? schluessel
                : schluessel.Where(k => k.Icd10.StartsWith(suche, StringComparison.CurrentCultureIgnoreCase) ||
                                        k.Diagnose.IndexOf(suche, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        private void Uebernehmen()
        {
            Icd10 = bsIcd10.Current as Icd10View;
            // With no current row, such as after a search with no hits, the dialog stays open and
            // Icd10 stays null.
            if (Icd10 == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
