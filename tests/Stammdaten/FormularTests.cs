/*
 * Creates a new form through the form management screen as a user would, answering the type dialog
 * and the designer through Dialoge.Formular, then checks the stored record and that it becomes the
 * configured form for its type.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Job 60: Formularverwaltung (Menü 280): neues Formular über Typauswahl und Designer, gespeichert, als Standard eingestellt
    [Collection("Datenbank")]
    public class FormularTests : MitDatenbank
    {
        [Fact]
        public void NeuesFormularWirdGespeichertUndAlsStandardGewaehlt()
        {
            Dialoge.Formular = dlg =>
            {
                // Only the type selection dialog gets a type; it is recognized by class name and
                // its combo box is a private field.
                if (dlg.GetType().Name == "FormularTypSelectDlg")
                    ((ComboBoxEdit)Maske.Mitglied(dlg, "cmbFormularTyp")).SelectedItem = FormularTyp.Privatrechnung;
                // Every modal dialog, the designer included, is closed with OK.
                dlg.DialogResult = DialogResult.OK;                  // Typauswahl bestätigen, im Designer speichern
            };
            using (var form = Maske.Oeffnen(new FormularEdit(280)))
            {
                ((BindingSource)Maske.Mitglied(form, "bsFormulare")).Position = -1;
                Maske.Klick(form, "FORMNEU");
                Maske.Klick(form, "Save");
            }
            using (var con = new Mini302Context(false))
            {
                // The new record carries the default name "neues Formular"; Single fails if more
                // than one record has that name.
                var f = con.Formulare.Single(x => x.Name == "neues Formular");
                Assert.Equal((int)FormularTyp.Privatrechnung, f.Typ);
                Assert.NotEmpty(f.Layout);
                FormularWorker.SetEingestelltesFormular(FormularTyp.Privatrechnung, f);
                // The lookup through PrRechnung must return the record just set for
                // Privatrechnung.
                Assert.Equal(f.FormularId, FormularWorker.GetEingestelltesFormular(FormularTyp.PrRechnung).FormularId);
            }
        }
    }
}
