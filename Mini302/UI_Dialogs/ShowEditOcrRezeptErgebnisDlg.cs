/*
 * Binds a recognized prescription record to the designer's four binding sources so the user can
 * check and correct it. The sources are the Kopf, its Person, the Person's house address and its
 * Rezept data. While the IK field changes, the dialog shows the matching cost bearer name. The
 * bindings write edits straight into the passed objects, and the OK button commits them and
 * returns DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt die aus dem Rezept-Image erkannten Daten zur Prüfung und Korrektur, bevor das Rezept angelegt wird.
    /// </summary>
    public partial class ShowEditOcrRezeptErgebnisDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public ShowEditOcrRezeptErgebnisDlg(Kopf rezept)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Ergebnis der Texterkennung" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.image_star).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            bsKopf.DataSource = rezept;
            bsPerson.DataSource = rezept.Person;
            // Without a house address there is nothing for the address editors to write into, so
            // they are disabled instead of being left editable.
            if (rezept.Person.Hausadresse != null) bsAdresse.DataSource = rezept.Person.Hausadresse;
            else dfStrasse.Enabled = dfPlz.Enabled = dfOrt.Enabled = false;
            bsRezept.DataSource = rezept.Rezept;

            dfIkKasse.EditValueChanged += (sender, args) => ZeigeKasse();
            pbOk.Click += (sender, args) =>
            {
                // Validate pushes the value of the focused editor into its bound object, so a
                // change still being typed is not lost when the form closes.
                Validate();
                DialogResult = DialogResult.OK;
                Close();
            };
            // Called once for the IK already loaded through the binding, because the handler above
            // was attached after the data source was set.
            ZeigeKasse();
        }

        private void ZeigeKasse()
        {
            // Only a positive whole number is looked up. Text such as "", "abc" or "0" gives null,
            // and the label then shows the not-found text.
            var kt = int.TryParse(dfIkKasse.Text, out var ik) && ik > 0 ? KostentraegerWorker.LoadFromIk(ik) : null;
            lbKasse.Text = kt == null || kt.IstLeererKostentraeger ? "(Kasse nicht gefunden)" : kt.Bezeichnung;
        }
    }
}
