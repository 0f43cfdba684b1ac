/*
 * Dialog that edits one KassenPreis through data binding: bsKassenpreis points at the passed
 * entity, so the controls write into it while the user types. The constructor takes a copy of the
 * entity's values, but only if _con tracks it. pbOk_Click closes with DialogResult.OK only after
 * two input checks pass. When the form closes with Cancel, the Closed handler writes that copy
 * back. The dialog itself never calls SaveChanges.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_SelectFields;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Dialog zur Bearbeitung von Kassenpreisen
    /// </summary>
    public class KassenPreisEditDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// The entity being edited. Bound controls change it directly, so edits are already on it
        /// before OK is pressed.
        /// </summary>
        private KassenPreis _kassenpreis;
        private Mini302Context _con;
        /// <summary>
        /// Copy of the entity's values when the dialog opens. It stays null for a detached entity,
        /// and then a cancel restores nothing.
        /// </summary>
        private DbPropertyValues _originalWerte;

        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private KassenverbandDropdown kassenverbandDropdown1;
        private BindingSource bsKassenpreis;
        private BindingSource bsKt;
        private SearchLookUpEdit dfSelectKt;
        private GridView searchLookUpEdit1View;
        private GridColumn colIkNummer;
        private GridColumn colBezeichnung;
        private GridColumn colKassenart;
        private GridColumn colGueltigAb;
        private GridColumn colGueltigBis;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private CalcEdit calcEdit1;
        private HimiNummerDropDown himiNummerDropDown1;
        private SimpleButton pbOk;
        private SimpleButton pbCancel;
        private LabelControl labelControl5;
        private TextEdit dfAdrIk;
        private LabelControl labelControl6;


        public KassenPreisEditDlg(Mini302Context con, KassenPreis kassenPreis)
        {
            InitializeComponent();
            _con = con;
            _kassenpreis = kassenPreis;

            _topTitelBarMini302 = new TopTitleBarMini302 {Parent = this, Text = @"Kassenpreisvorgabe bearbeiten"};
            Text = _topTitelBarMini302.Text;
            Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(Resources.Icons.money_euro).GetHicon());

            bsKassenpreis.DataSource = _kassenpreis;
            // At first only the Kostentraeger with the entity's current IkNummer are loaded, so
            // the lookup can show the current choice. AsNoTracking keeps these rows out of _con's
            // change tracking.
            bsKt.DataSource = _con.Kostentraeger.AsNoTracking().Where(k => k.IkNummer == _kassenpreis.IkNummer).ToList();
            // The full Kostentraeger list is only fetched when the popup opens.
            dfSelectKt.QueryPopUp+=DfSelectKtQueryPopUp;

            if (_con.Entry(_kassenpreis).State != EntityState.Detached)
            {
                // Clone copies the values, so later edits through the bindings do not change this
                // copy.
                _originalWerte = _con.Entry(kassenPreis).CurrentValues.Clone();
            }

            // Pressing Escape clicks pbCancel.
            CancelButton = pbCancel;

            pbOk.Click += pbOk_Click;
            Closed += KassenPreisEditDlg_Closed;
        }

        private void KassenPreisEditDlg_Closed(object sender, EventArgs e)
        {
             // Only a Cancel result reverts. A close through pbOk_Click sets OK first, so the
             // edits stay on the entity.
             if (DialogResult == DialogResult.Cancel)
            {
                if (_con.Entry(_kassenpreis).State != EntityState.Detached)
                {
                    // SetValues writes the copy back onto the tracked entity, undoing every change
                    // made through the bindings.
                    _con.Entry(_kassenpreis).CurrentValues.SetValues(_originalWerte);
                }

            }
        }

        private void pbOk_Click(object sender, EventArgs e)
        {
            // Example: price 0 with HimiNummerVorgabe "  " is rejected. Price 0 with a number, or
            // any nonzero price, passes.
            if (_kassenpreis.PreisVorgabeBrutto == decimal.Zero && string.IsNullOrWhiteSpace(_kassenpreis.HimiNummerVorgabe))
            {
                MessageBox.Show(@"Sie müssen mindestens einen Preis oder eine Hilfsmittelnummer eintragen, damit die Preisvorgabe gespeichert werden kann", Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Hand);
                // DialogResult stays unset, so the form remains open with the edits in place.
                return;
            }

            // Null or empty Legs is allowed; otherwise the length must be exactly 7, so "123456"
            // is rejected. dfAdrIk's MaxLength of 7 caps typed input, so this check mostly catches
            // values that are too short.
            if (!string.IsNullOrEmpty(_kassenpreis.Legs) && _kassenpreis.Legs.Length != 7)
            {
                MessageBox.Show(@"Wenn ein Leistungserbringerschlüssel angegeben ist, muss dieser genau 7 Stellen lang sein.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // OK must be set before Close so the Closed handler does not revert.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void DfSelectKtQueryPopUp(object sender, CancelEventArgs e)
        {
            // Swaps the narrowed list for every Kostentraeger, queried again on each popup.
            bsKt.DataSource = _con.Kostentraeger.AsNoTracking().ToList();
            e.Cancel = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. dfSelectKt is bound to IkNummer, calcEdit1 to PreisVorgabeBrutto,
        /// himiNummerDropDown1 to HimiNummerVorgabe and dfAdrIk to Legs. The Kassenverband
        /// dropdown's SelectedIndex is bound to Verband and written back on every change.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            dfSelectKt = new SearchLookUpEdit();
            bsKassenpreis = new BindingSource(components);
            bsKt = new BindingSource(components);
            searchLookUpEdit1View = new GridView();
            colIkNummer = new GridColumn();
            colBezeichnung = new GridColumn();
            colKassenart = new GridColumn();
            colGueltigAb = new GridColumn();
            colGueltigBis = new GridColumn();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            calcEdit1 = new CalcEdit();
            pbOk = new SimpleButton();
            pbCancel = new SimpleButton();
            labelControl5 = new LabelControl();
            himiNummerDropDown1 = new HimiNummerDropDown();
            kassenverbandDropdown1 = new KassenverbandDropdown();
            dfAdrIk = new TextEdit();
            labelControl6 = new LabelControl();
            ((ISupportInitialize)dfSelectKt.Properties).BeginInit();
            ((ISupportInitialize)bsKassenpreis).BeginInit();
            ((ISupportInitialize)bsKt).BeginInit();
            ((ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((ISupportInitialize)calcEdit1.Properties).BeginInit();
            ((ISupportInitialize)himiNummerDropDown1.Properties).BeginInit();
            ((ISupportInitialize)kassenverbandDropdown1.Properties).BeginInit();
            ((ISupportInitialize)dfAdrIk.Properties).BeginInit();
            SuspendLayout();
            //
            // labelControl1
            //
            labelControl1.Location = new Point(13, 86);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(74, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Kassenverband";
            //
            // labelControl2
            //
            labelControl2.Location = new Point(13, 117);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(78, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "oder IK-Nummer";
            //
            // dfSelectKt
            //
            dfSelectKt.DataBindings.Add(new Binding("EditValue", bsKassenpreis, "IkNummer", true));
            dfSelectKt.Location = new Point(132, 114);
            dfSelectKt.Name = "dfSelectKt";
            dfSelectKt.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            dfSelectKt.Properties.DataSource = bsKt;
            dfSelectKt.Properties.PopupView = searchLookUpEdit1View;
            dfSelectKt.Properties.ValueMember = "IkNummer";
            dfSelectKt.Size = new Size(194, 20);
            dfSelectKt.TabIndex = 3;
            //
            // bsKassenpreis
            //
            bsKassenpreis.DataSource = typeof(KassenPreis);
            //
            // bsKt
            //
            bsKt.DataSource = typeof(Kostentraeger);
            //
            // searchLookUpEdit1View
            //
            searchLookUpEdit1View.Columns.AddRange(new[] {colIkNummer, colBezeichnung, colKassenart, colGueltigAb, colGueltigBis});
            searchLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            //
            // colIkNummer
            //
            colIkNummer.FieldName = "IkNummer";
            colIkNummer.Name = "colIkNummer";
            colIkNummer.Visible = true;
            colIkNummer.VisibleIndex = 0;
            //
            // colBezeichnung
            //
            colBezeichnung.FieldName = "Bezeichnung";
            colBezeichnung.Name = "colBezeichnung";
            colBezeichnung.Visible = true;
            colBezeichnung.VisibleIndex = 1;
            //
            // colKassenart
            //
            colKassenart.FieldName = "Kassenart";
            colKassenart.Name = "colKassenart";
            colKassenart.Visible = true;
            colKassenart.VisibleIndex = 2;
            //
            // colGueltigAb
            //
            colGueltigAb.FieldName = "GueltigAb";
            colGueltigAb.Name = "colGueltigAb";
            colGueltigAb.Visible = true;
            colGueltigAb.VisibleIndex = 3;
            //
            // colGueltigBis
            //
            colGueltigBis.FieldName = "GueltigBis";
            colGueltigBis.Name = "colGueltigBis";
            colGueltigBis.Visible = true;
            colGueltigBis.VisibleIndex = 4;
            //
            // labelControl3
            //
            labelControl3.Location = new Point(13, 175);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(113, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Preisvorgabe (brutto €)";
            //
            // labelControl4
            //
            labelControl4.Appearance.Options.UseTextOptions = true;
            labelControl4.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl4.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl4.Location = new Point(13, 248);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(113, 43);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "LEGS (Leistungserbringer- Gruppenschlüssel)";
            //
            // calcEdit1
            //
            calcEdit1.DataBindings.Add(new Binding("EditValue", bsKassenpreis, "PreisVorgabeBrutto", true));
            calcEdit1.Location = new Point(132, 172);
            calcEdit1.Name = "calcEdit1";
            calcEdit1.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            calcEdit1.Size = new Size(100, 20);
            calcEdit1.TabIndex = 6;
            //
            // pbOk
            //
            pbOk.Location = new Point(198, 308);
            pbOk.Name = "pbOk";
            pbOk.Size = new Size(75, 23);
            pbOk.TabIndex = 8;
            pbOk.Text = "Ok";
            //
            // pbCancel
            //
            pbCancel.Location = new Point(279, 308);
            pbCancel.Name = "pbCancel";
            pbCancel.Size = new Size(75, 23);
            pbCancel.TabIndex = 9;
            pbCancel.Text = "Abbrechen";
            //
            // labelControl5
            //
            labelControl5.Location = new Point(238, 195);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(116, 39);
            labelControl5.TabIndex = 10;
            labelControl5.Text = "Vorgabe, wenn nicht die \r\nNummer des Artikels \r\nverwendet werden soll.";
            //
            // himiNummerDropDown1
            //
            himiNummerDropDown1.DataBindings.Add(new Binding("EditValue", bsKassenpreis, "HimiNummerVorgabe", true));
            himiNummerDropDown1.HilfsmittelBeschreibung = null;
            himiNummerDropDown1.HilfsmittelBezeichnung = null;
            himiNummerDropDown1.Hilfsmittelnummer = "";
            himiNummerDropDown1.Location = new Point(132, 203);
            himiNummerDropDown1.Name = "himiNummerDropDown1";
            himiNummerDropDown1.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            himiNummerDropDown1.Size = new Size(100, 20);
            himiNummerDropDown1.TabIndex = 7;
            //
            // kassenverbandDropdown1
            //
            kassenverbandDropdown1.DataBindings.Add(new Binding("SelectedIndex", bsKassenpreis, "Verband", true, DataSourceUpdateMode.OnPropertyChanged));
            kassenverbandDropdown1.Location = new Point(132, 83);
            kassenverbandDropdown1.Name = "kassenverbandDropdown1";
            kassenverbandDropdown1.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            kassenverbandDropdown1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            kassenverbandDropdown1.Size = new Size(194, 20);
            kassenverbandDropdown1.TabIndex = 2;
            //
            // dfAdrIk
            //
            dfAdrIk.DataBindings.Add(new Binding("EditValue", bsKassenpreis, "Legs", true));
            dfAdrIk.Location = new Point(132, 247);
            dfAdrIk.Name = "dfAdrIk";
            dfAdrIk.Properties.MaxLength = 7;
            dfAdrIk.Size = new Size(100, 20);
            dfAdrIk.TabIndex = 11;
            //
            // labelControl6
            //
            labelControl6.Location = new Point(13, 206);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(84, 13);
            labelControl6.TabIndex = 5;
            labelControl6.Text = "Hilfsmittelnummer";
            //
            // KassenPreisEditDlg
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 339);
            Controls.Add(dfAdrIk);
            Controls.Add(labelControl5);
            Controls.Add(pbCancel);
            Controls.Add(pbOk);
            Controls.Add(himiNummerDropDown1);
            Controls.Add(calcEdit1);
            Controls.Add(labelControl6);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(dfSelectKt);
            Controls.Add(kassenverbandDropdown1);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Name = "KassenPreisEditDlg";
            Text = "KassenPreisEditDlg";
            ((ISupportInitialize)dfSelectKt.Properties).EndInit();
            ((ISupportInitialize)bsKassenpreis).EndInit();
            ((ISupportInitialize)bsKt).EndInit();
            ((ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((ISupportInitialize)calcEdit1.Properties).EndInit();
            ((ISupportInitialize)himiNummerDropDown1.Properties).EndInit();
            ((ISupportInitialize)kassenverbandDropdown1.Properties).EndInit();
            ((ISupportInitialize)dfAdrIk.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
