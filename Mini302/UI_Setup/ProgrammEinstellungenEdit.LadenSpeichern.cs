/*
 * Loads and saves the program settings panel. LoadData opens a database context, binds the current
 * Mandant record and copies stored values from GespeicherteEinstellungen, ProductOptions and
 * UpdateWorker into the controls. SaveData checks the backup folder, stores the form choices,
 * commits the context and then writes the control values back into GespeicherteEinstellungen and
 * UpdateWorker. It then clears Dirty and closes the panel. The context in _con is shared: LoadData
 * creates it, SaveData commits through it, and the Disposed handler releases it, so LoadData has
 * to run first. A toolbar Save click leads to SaveData, and any other button goes to the base
 * panel.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.Worker;
using Pin.Tools;
using GespeicherteEinstellungen = Pin.Mini302.Einstellungen.GespeicherteEinstellungen;

namespace Pin.Mini302.UI_Setup
{
    public partial class ProgrammEinstellungenEdit : PinPanelChildV2
    {
        private void LoadData()
        {
            // The context stays open for the panel's lifetime. The Mandant bound below is read
            // through it, so edits made via bsMandant are only written when SaveData calls
            // _con.SaveChanges.
            _con = new Mini302Context(false);
            _man = _con.Mandanten.Find(GlobaleEinstellungen.CurrentMandantId);

            // bsMandant binds whatever Find returned for the current Mandant id.
            bsMandant.DataSource = _man;

            PopForms();

            cbCheckDakota.Checked = GespeicherteEinstellungen.PelnelixCheckDakota;
            // DateTime.MinValue serves as the "never happened" marker and is shown as
            // Meldungen.NochNie instead of a date. The next line does the same.
            lbLetztesUpdate.Text = GespeicherteEinstellungen.LetztesUpdateDakota == DateTime.MinValue ? Meldungen.NochNie : GespeicherteEinstellungen.LetztesUpdateDakota.ToShortDateString();
            lbLetzteSicherung.Text = GespeicherteEinstellungen.LetzteSicherungDakota == DateTime.MinValue ? Meldungen.NochNie : GespeicherteEinstellungen.LetzteSicherungDakota.ToShortDateString();

            bsMwst.DataSource = _con.MwstSaetze.ToList();
            // Only a positive id is applied. For 0 or less the combo keeps its default, and
            // SaveData then leaves the stored id unchanged if the combo value is still null.
            if (GespeicherteEinstellungen.MwstStandardId > 0)
            {
                cmbMwst.EditValue = GespeicherteEinstellungen.MwstStandardId;
            }
            dfCherryPfad.Text = GespeicherteEinstellungen.CherryCardReaderPath;
            cbEkvPdf.Checked = GespeicherteEinstellungen.EkvAnhaengeAlsPdf;
            cbEkvForceDoc.Checked = GespeicherteEinstellungen.EkvAnhaengePruefen;
            cbRezAenderung.Checked = GespeicherteEinstellungen.AbgerechneteRezepteAendern;
            cbNurGenehmigteAbrechnen.Checked = GespeicherteEinstellungen.NurGenehmigteAbrechnen;
            cbKundenAdresseErsetzen.Checked = GespeicherteEinstellungen.KundenAdresseErsetzen;
            // The checkbox is inverted: checked means MaskedDateEdit is false. SaveData inverts it
            // back the same way.
            cbNoMaskedDateEdit.Checked = !GespeicherteEinstellungen.MaskedDateEdit;
            // Only the folder of the stored catalog XML path is shown. For example,
            // C:\Himi\katalog.xml becomes C:\Himi.
            dfHimiPfad.Text = Path.GetDirectoryName(GespeicherteEinstellungen.SystemHimiKatalogXmlPfad);
            cbEigenZuh.Checked = GespeicherteEinstellungen.EigenanteilAusweisen;
            cbVdekZweithaar.Checked = GespeicherteEinstellungen.VdekZweithaarVerwenden;
            dfMaxScanSizeMb.Value = GespeicherteEinstellungen.MaxScanSizeMb;
            cbCheckStatus.Checked = GespeicherteEinstellungen.CheckVersichertenStatus;
            cbMehr.Checked = GespeicherteEinstellungen.EigenanteilIstMehrkosten;
            cbEkvSingle.Checked = GespeicherteEinstellungen.EkvEinzelnSenden;
            cbConvertArtikelMwst.Checked = GespeicherteEinstellungen.ArtikelMwstKonvertieren;
            cbZZImmerManuell.Checked = GespeicherteEinstellungen.ZuzahlungManuellVorgeben;
            cbRechNrManuell.Checked = GespeicherteEinstellungen.RechnungNrImmerManuell;
            cbKeineRezeptNummer.Checked = GespeicherteEinstellungen.KeineRezeptNummerBeimSpeichernZeigen;
            cbKeineRezeptWarnung.Checked = GespeicherteEinstellungen.KeineRezeptWarnungZeigen;
            cbKundeImmerSpeichern.Checked = GespeicherteEinstellungen.KundeImmerImKundenstammSpeichern;
            rgZzBerechnen.EditValue = GespeicherteEinstellungen.ZzPrivatBerechnenModus;
            SetSpinField(dfAnzKopieKk, GespeicherteEinstellungen.AnzahlKopienKkRechnung);
            SetSpinField(dfAnzKopieKv, GespeicherteEinstellungen.AnzahlKopienKv);
            SetSpinField(dfAnzKopiePr, GespeicherteEinstellungen.AnzahlKopienPr);
            SetSpinField(dfAnzKopieZz, GespeicherteEinstellungen.AnzahlKopienZzQuittung);
            SetSpinField(dfAnzKopieMe, GespeicherteEinstellungen.AnzahlKopienMe);
            dfKkBetreff.Text = GespeicherteEinstellungen.KkRechnungsText;
            cbRechnungVerzugDrucken.Checked = GespeicherteEinstellungen.RechnungVerzugshinweisDrucken;
            cbDruckeRezInfo.Checked = GespeicherteEinstellungen.DruckeRezeptInfoAufBegleitschein;
            cbRezTaxDrucken.Checked = GespeicherteEinstellungen.RezeptTaxierungDrucken;
            cbTaxierungKeineAbrechWarnung.Checked = GespeicherteEinstellungen.RezeptTaxierungKeineWarnung;
            // The printer list is filled before the stored printer name is assigned to the combo.
            LoadPrinters();
            cmbPrinters.EditValue = GespeicherteEinstellungen.RezeptTaxierungDruckerName;

            // The first twelve characters of the key are shown as three groups of four, joined by
            // " - ". For example, ABCDEFGHIJKL becomes "ABCD - EFGH - IJKL". A key shorter than
            // twelve characters makes Substring throw. An empty key leaves the field's existing
            // text untouched.
            if (!String.IsNullOrEmpty(GespeicherteEinstellungen.SystemProductKey))
            {
                dfProductCode.Text = "";
                for (int i = 0; i < 3; i++)
                {
                    dfProductCode.Text = dfProductCode.Text + GespeicherteEinstellungen.SystemProductKey.Substring(i * 4, 4) + (i < 2 ? " - " : "");
                }
            }
            dfProdLevel.Text = ProductOptions.ProductType.ToString();
            if (ProductOptions.MultiMandant)
            {
                // For multi-Mandant products the plain product type set above is replaced by the
                // type plus the licensed maximum number of Mandanten.
                dfProdLevel.Text = $"{ProductOptions.ProductType} ({GlobaleEinstellungen.MaxAnzahlMandanten} Mandanten)";
            }
            dfProdSerial.Text = ProductOptions.SerienNummer.ToString();
            dfWvGueltigBis.Text = GespeicherteEinstellungen.SystemWvGueltigBis.ToShortDateString();
            dfWvZuletztGeprueft.Text = UpdateWorker.GetLetztesPruefDatum(UpdateWorker.Bereich.Wartung) == DateTime.MinValue ? Meldungen.NochNie : UpdateWorker.GetLetztesPruefDatum(UpdateWorker.Bereich.Wartung).ToShortDateString();
            // Both download icons are hidden first and shown only when UpdateWorker reports a
            // newer version. This way a reload never keeps an icon from an earlier state.
            pbDownloadMini.Visible = false;
            pbDownloadDakota.Visible = false;
            if (UpdateWorker.IsNewMiniAvailable())
            {
                pbDownloadMini.Visible = true;
                pbDownloadMini.ToolTip = $"Neue Mini-Version {GespeicherteEinstellungen.SystemNewestVersionMajor}.{GespeicherteEinstellungen.SystemNewestVersionMinor}.{GespeicherteEinstellungen.SystemNewestVersionPatch} zum Download verfügbar.";
            }
            if (UpdateWorker.IsNewDakotaAvailable())
            {
                pbDownloadDakota.Visible = true;
                pbDownloadDakota.ToolTip = $"Neue dakota.le-Version {GespeicherteEinstellungen.DakotaNewestVersionMajor}.{GespeicherteEinstellungen.DakotaNewestVersionMinor} zum Download verfügbar.";
            }
            // SaveData reads these combos back with Enum.Parse on their text. Their displayed
            // texts must therefore be exact UpdateWorker.Frequenz member names.
            SetUpdateFrequency(cmbMiniFreq, UpdateWorker.GetFrequenz(UpdateWorker.Bereich.Wartung));
            SetUpdateFrequency(cmbKtFreq, UpdateWorker.GetFrequenz(UpdateWorker.Bereich.Kostentraeger));

            cbLockArtikel.Checked = GespeicherteEinstellungen.LockArtikelStamm;
            cbLockKunde.Checked = GespeicherteEinstellungen.LockKundenStamm;
            cbLockRezept.Checked = GespeicherteEinstellungen.LockRezeptKundeArtikelEingabe;
            cbLockAuftrag.Checked = GespeicherteEinstellungen.LockAuftragPrivatRechnung;
            cbLockVersicherung.Checked = GespeicherteEinstellungen.LockVersicherungEingabe;
            cbLockMandant.Checked = GespeicherteEinstellungen.LockMandantWechsel;

            cbAutoSaveDakota.Checked = GespeicherteEinstellungen.AutoSaveDakota;
            cbAutoSaveDb.Checked = GespeicherteEinstellungen.AutoSaveDatabase;
            dfBackupFile.Text = GespeicherteEinstellungen.AutoSavePath;
            dfAnzBackupFiles.Value = GespeicherteEinstellungen.AutoSaveNumberOfSaves;

            cbPlusImmerAdmin.Checked = GespeicherteEinstellungen.ImmerAdminBeiPlus;

        }

        private void LoadPrinters()
        {
            // The list is cleared before refilling so repeated loads do not duplicate entries.
            // InstalledPrinters yields one name string per printer installed on the machine.
            cmbPrinters.Properties.Items.Clear();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                cmbPrinters.Properties.Items.Add(PrinterSettings.InstalledPrinters[i]);
            }
        }

        private void SaveData()
        {
            // Nothing at all is written while validation fails. The panel stays open on the
            // offending tab.
            if (!ValidateSettings())
            {
                return;
            }

            // In WinForms, moving focus raises Leave and validation events on the control that had
            // it. Focusing two editors in turn makes a pending edit finish before SaveChanges
            // reads the bound Mandant, and it also lets the name field's Validated handler run.
            dfName.Focus();
            dfIk.Focus();
            // Form choices are stored before the context is committed, and the plain settings are
            // written only after that.
            SaveFormularEinstellungen();
            _con.SaveChanges();
            GespeicherteEinstellungen.PelnelixCheckDakota = cbCheckDakota.Checked;
            // A null combo value keeps the previously stored default id.
            if (cmbMwst.EditValue != null)
            {
                GespeicherteEinstellungen.MwstStandardId = (int)cmbMwst.EditValue;
            }

            GespeicherteEinstellungen.CherryCardReaderPath = dfCherryPfad.Text;
            GespeicherteEinstellungen.EkvAnhaengeAlsPdf = cbEkvPdf.Checked;
            GespeicherteEinstellungen.EkvAnhaengePruefen = cbEkvForceDoc.Checked;
            GespeicherteEinstellungen.AbgerechneteRezepteAendern = cbRezAenderung.Checked;
            GespeicherteEinstellungen.EigenanteilAusweisen = cbEigenZuh.Checked;
            GespeicherteEinstellungen.EigenanteilIstMehrkosten = cbMehr.Checked;
            // The unboxing cast requires the radio group's EditValue to hold an int.
            GespeicherteEinstellungen.ZzPrivatBerechnenModus = (int)rgZzBerechnen.EditValue;
            GespeicherteEinstellungen.VdekZweithaarVerwenden = cbVdekZweithaar.Checked;
            GespeicherteEinstellungen.NurGenehmigteAbrechnen = cbNurGenehmigteAbrechnen.Checked;
            GespeicherteEinstellungen.MaxScanSizeMb = (int)dfMaxScanSizeMb.Value;
            GespeicherteEinstellungen.CheckVersichertenStatus = cbCheckStatus.Checked;
            GespeicherteEinstellungen.KundenAdresseErsetzen = cbKundenAdresseErsetzen.Checked;
            GespeicherteEinstellungen.MaskedDateEdit = !cbNoMaskedDateEdit.Checked;
            GespeicherteEinstellungen.EkvEinzelnSenden = cbEkvSingle.Checked;
            GespeicherteEinstellungen.ArtikelMwstKonvertieren = cbConvertArtikelMwst.Checked;
            GespeicherteEinstellungen.ZuzahlungManuellVorgeben = cbZZImmerManuell.Checked;
            // Unlike the other values here, this flag is also copied into GlobaleEinstellungen.
            GlobaleEinstellungen.ZuzahlungManuellVorgeben = cbZZImmerManuell.Checked;
            GespeicherteEinstellungen.RechnungNrImmerManuell = cbRechNrManuell.Checked;
            GespeicherteEinstellungen.KeineRezeptNummerBeimSpeichernZeigen = cbKeineRezeptNummer.Checked;
            GespeicherteEinstellungen.KeineRezeptWarnungZeigen = cbKeineRezeptWarnung.Checked;
            GespeicherteEinstellungen.KundeImmerImKundenstammSpeichern = cbKundeImmerSpeichern.Checked;
            // Spin edit values are converted with Convert.ToInt32. A fractional value rounds to
            // the nearest integer, with ties going to the even one, so 2.5 becomes 2 and 3.5
            // becomes 4.
            GespeicherteEinstellungen.AnzahlKopienKkRechnung = Convert.ToInt32(dfAnzKopieKk.Value);
            GespeicherteEinstellungen.AnzahlKopienKv = Convert.ToInt32(dfAnzKopieKv.Value);
            GespeicherteEinstellungen.AnzahlKopienPr = Convert.ToInt32(dfAnzKopiePr.Value);
            GespeicherteEinstellungen.AnzahlKopienZzQuittung = Convert.ToInt32(dfAnzKopieZz.Value);
            GespeicherteEinstellungen.AnzahlKopienMe = Convert.ToInt32(dfAnzKopieMe.Value);
            // The invoice text is stored without leading or trailing whitespace.
            GespeicherteEinstellungen.KkRechnungsText = dfKkBetreff.Text.Trim();
            GespeicherteEinstellungen.RechnungVerzugshinweisDrucken = cbRechnungVerzugDrucken.Checked;
            GespeicherteEinstellungen.DruckeRezeptInfoAufBegleitschein = cbDruckeRezInfo.Checked;
            GespeicherteEinstellungen.RezeptTaxierungDrucken = cbRezTaxDrucken.Checked;
            GespeicherteEinstellungen.RezeptTaxierungKeineWarnung = cbTaxierungKeineAbrechWarnung.Checked;
            // The combo's Text is stored, so a name typed by hand is saved even if it matches no
            // installed printer.
            GespeicherteEinstellungen.RezeptTaxierungDruckerName = cmbPrinters.Text;
            // Enum.Parse is case-sensitive here and throws ArgumentException if the text is not a
            // member name. Settings written above this point would already be saved by then.
            UpdateWorker.SetFrequenz(UpdateWorker.Bereich.Wartung, (UpdateWorker.Frequenz)Enum.Parse(typeof(UpdateWorker.Frequenz), cmbMiniFreq.Text));
            UpdateWorker.SetFrequenz(UpdateWorker.Bereich.Kostentraeger, (UpdateWorker.Frequenz)Enum.Parse(typeof(UpdateWorker.Frequenz), cmbKtFreq.Text));

            GespeicherteEinstellungen.LockArtikelStamm = cbLockArtikel.Checked;
            GespeicherteEinstellungen.LockKundenStamm = cbLockKunde.Checked;
            GespeicherteEinstellungen.LockRezeptKundeArtikelEingabe = cbLockRezept.Checked;
            GespeicherteEinstellungen.LockAuftragPrivatRechnung = cbLockAuftrag.Checked;
            GespeicherteEinstellungen.LockVersicherungEingabe = cbLockVersicherung.Checked;
            GespeicherteEinstellungen.LockMandantWechsel = cbLockMandant.Checked;

            GespeicherteEinstellungen.AutoSaveDakota = cbAutoSaveDakota.Checked;
            GespeicherteEinstellungen.AutoSaveDatabase = cbAutoSaveDb.Checked;
            GespeicherteEinstellungen.AutoSavePath = dfBackupFile.Text;
            GespeicherteEinstellungen.AutoSaveNumberOfSaves = Convert.ToInt32(dfAnzBackupFiles.Value);

            GespeicherteEinstellungen.ImmerAdminBeiPlus = cbPlusImmerAdmin.Checked;

            // Dirty is cleared only after every value has been written. An exception on any
            // earlier line leaves it set and the panel open.
            Dirty = false;
            Close();
        }

        private bool ValidateSettings()
        {
            // The backup folder is checked only when at least one auto-save option is on.
            // Directory.Exists returns false for an empty path, so a blank field fails too.
            if ((cbAutoSaveDb.Checked || cbAutoSaveDakota.Checked) && !Directory.Exists(dfBackupFile.Text))
            {
                MessageBox.Show(@"Der Datensicherungspfad ist nicht angegeben oder wurde nicht gefunden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The backup tab is brought forward before focusing the field, so the user sees
                // the control the message refers to.
                tabControl.SelectedTabPage = tabSicherung;
                dfBackupFile.Focus();
                return false;
            }
            return true;
        }

        private void SaveFormularEinstellungen()
        {
            // Each form list is indexed by the SelectedIndex of its matching combo, so list and
            // combo order must match. An empty list skips that form type. A SelectedIndex of -1
            // with a non-empty list would throw.
            if (_kvFormulare.Count > 0)
            {
                FormularWorker.SetEingestelltesFormular(FormularTyp.Krankenversichertenkarte, _kvFormulare[cmbFormKv.SelectedIndex]);
            }
            if (_prFormulare.Count > 0)
            {
                FormularWorker.SetEingestelltesFormular(FormularTyp.PrivatQuittung, _prFormulare[cmbFormPr.SelectedIndex]);
            }
            if (_zzFormulare.Count > 0)
            {
                FormularWorker.SetEingestelltesFormular(FormularTyp.Zuzahlungsquittung, _zzFormulare[cmbFormZz.SelectedIndex]);
            }
            if (_meFormulare.Count > 0)
            {
                FormularWorker.SetEingestelltesFormular(FormularTyp.Materialetikett, _meFormulare[cmbFormMe.SelectedIndex]);
            }
            FormularTyp kkFormular;
            // Combo positions 0, 1 and 2 map to the three invoice form types. Any other index,
            // including -1 for no selection, falls back to Rechnung.
            switch (cmbKkFormular.SelectedIndex)
            {
                case 0:
                    kkFormular = FormularTyp.Rechnung;
                    break;
                case 1:
                    kkFormular = FormularTyp.RechnungPrivatAnwendung;
                    break;
                case 2:
                    kkFormular  = FormularTyp.RechnungPrivatAnwendungGross;
                    break;
                default:
                    kkFormular = FormularTyp.Rechnung;
                    break;
            }
            // The form type is stored as its integer enum value.
            GespeicherteEinstellungen.StandardKkRechnungsFormular = (int)kkFormular;
        }

        /// <summary>
        /// Adds the toolbar buttons this panel offers, Back and Save, through the base panel's
        /// standard button helper.
        /// </summary>
        protected virtual void SetToolStripButtons()
        {
            AddStandardToolbarButton(PinMaskeButtons.Back);
            AddStandardToolbarButton(PinMaskeButtons.Save);
        }

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            // Buttons are matched by name: a Save button's Name equals the enum member's name,
            // "Save".
            if (e.ClickedItem.Name == PinMaskeButtons.Save.ToString())
            {
                SaveData();
            }
            else
            {
                // Every other button, including Back, is left to the base panel's handling.
                base.PanelToolStripClicked(e);
            }
        }

        private void DfNameOnValidated(object sender, EventArgs eventArgs)
        {
            // The name is copied into the address field only when the address is empty or
            // whitespace, so an address the user entered is never overwritten.
            if (string.IsNullOrWhiteSpace(dfAnschrift.Text))
            {
                dfAnschrift.Text = dfName.Text;
            }
        }

        private void ProgrammEinstellungenEdit_Disposed(object sender, EventArgs e)
        {
            // Releases the database context opened in LoadData, together with any Mandant changes
            // that SaveData did not commit.
            _con.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit dispose, then lets the base
            // class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
