/*
 * Shows the current running numbers for four document-header types and for customers, and lets the
 * user overwrite them. The constructor builds one ButtonEdit per number range inside gcNummern,
 * keyed in _eingabeFelder by header type (or -1 for customers), then fills them through
 * LoadNummernkreise. Pressing a field's button writes the typed value back through ExtNoWorker
 * after a confirmation. With the multi-mandant option, a dropdown switches _currentMandantId and
 * reloads. A checkbox decides whether the customer range is read and written under the selected
 * mandant or under mandant 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.UI_SelectFields;
using Pin.Tools;
using Pin.Mini302.Resources;

namespace Pin.Mini302.UI_Setup
{
    public class VorgangsNummernEdit : PinPanelChildV2
    {
        private IContainer components;
        private GroupControl gcNummern;
        private LabelControl labelControl1;
        /// <summary>
        /// KundenNummer = -1
        /// </summary>
        private const int KdNummerIdx = -1;
        private MandantDropDown _mandantDropDown;
        private CheckEdit _kundeNummerMandant;
        /// <summary>
        /// Maps each header-type value, or KdNummerIdx for customers, to its input field. Loading
        /// and saving both find fields here, so keys must be unique, because Add throws on a
        /// duplicate.
        /// </summary>
        private Dictionary<int, ButtonEdit> _eingabeFelder = new Dictionary<int, ButtonEdit>(5);
        /// <summary>
        /// Mandant whose ranges are shown and saved. It starts as the global current mandant and
        /// changes only when the dropdown yields an id above 0.
        /// </summary>
        private int _currentMandantId;
        public VorgangsNummernEdit()
        {
            CreateStandardButtons = false;
            ShowToolBar = true;
            ShowTitle = true;
            TitleText = "Vorgangsnummern bearbeiten";
            MaskeIcon = Icons.script_gear;
            var globaleEinstellungen = GlobaleEinstellungen.CurrentMandantId;
            _currentMandantId = globaleEinstellungen;
            SetToolStripButtons();

            // Must run before CreateInputFields, which parents every field and label to gcNummern.
            InitializeComponent();

            CreateInputFields();
        }

        private void CreateInputFields()
        {
            var kopfTypList = new List<int>()
            {
                (int) KopfTyp.Rechnung, (int) KopfTyp.Auftrag,
                (int) KopfTyp.Ausgabe, (int) KopfTyp.Lieferschein, KdNummerIdx
            };

            // Rows are stacked at y = (i + 1) * (height + 10). With a field height of 20 that
            // gives 30, 60, 90, 120 and 150, so the customer row comes last.
            for (var i = 0; i < kopfTypList.Count; i++)
            {
                var kopftypNummer = kopfTypList[i];
                var eingabefeld = new ButtonEdit();
                eingabefeld.Properties.Buttons.Clear();
                eingabefeld.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Left));
                eingabefeld.Width = 100;
                eingabefeld.Location = new System.Drawing.Point(100, (i + 1) * (eingabefeld.Height + 10));
                eingabefeld.Parent = gcNummern;
                eingabefeld.Tag = kopftypNummer;
                // The button carries the same key as its field, so the click handler can find both
                // the field and the range from e.Button.Tag alone.
                eingabefeld.Properties.Buttons[0].Tag = eingabefeld.Tag;
                eingabefeld.Properties.Buttons[0].ToolTip = "Neue Nummer speichern";
                eingabefeld.ButtonClick += Nummernkreis_ButtonClick;
                _eingabeFelder.Add(kopftypNummer, eingabefeld);
                // The label is kept alive only through its Parent. It shows the enum name, or
                // "Kunde" for the customer row.
                Control _ = new LabelControl()
                {
                    Text = kopftypNummer == KdNummerIdx ? "Kunde" : ((KopfTyp)kopftypNummer).ToString(),
                    Location = new System.Drawing.Point(20, eingabefeld.Location.Y),
                    Parent = gcNummern
                };
            }

            // Runs before the dropdown exists, so it uses the mandant taken in the constructor.
            LoadNummernkreise();
            //
            // Mandant
            //
            if (ProductOptions.MultiMandant)
            {
                CreateMandantenDropDown();
                CreateKundeGlobalCheckBox();
            }
        }

        private void CreateKundeGlobalCheckBox()
        {
            _kundeNummerMandant = new CheckEdit();
            _kundeNummerMandant.Parent = gcNummern;
            _kundeNummerMandant.Properties.AutoWidth = true;
            _kundeNummerMandant.Text = "Kunden sind mandantenabhängig";
            // Aligned with the customer row, whose field must already exist in _eingabeFelder.
            _kundeNummerMandant.Location = new System.Drawing.Point(220, _eingabeFelder[KdNummerIdx].Location.Y);
            _kundeNummerMandant.Checked = Pin.Mini302.Einstellungen.GespeicherteEinstellungen.KundenMandantAbhaengig;
            _kundeNummerMandant.CheckedChanged += KundeNummerMandantOnCheckedChanged;
        }

        private void KundeNummerMandantOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            // Resetting Checked after a "No" raises this event again. The comparison with the
            // stored setting returns early, so the user is not asked twice.
            if (_kundeNummerMandant.Checked == Pin.Mini302.Einstellungen.GespeicherteEinstellungen.KundenMandantAbhaengig)
            {
                return;
            }

            var sb = new StringBuilder();
            sb.AppendLine($"Sind Sie sicher, dass Sie die Kundennummer ab sofort {(_kundeNummerMandant.Checked ? "abhängig" : "unabhängig")} vom Mandanten vergeben wollen?");
            sb.AppendLine($"Diese Änderung gilt für ALLE Mandanten.");

            if (MessageBox.Show(sb.ToString(), Application.ProductName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
            {
                _kundeNummerMandant.Checked = Pin.Mini302.Einstellungen.GespeicherteEinstellungen.KundenMandantAbhaengig;
                return;
            }

            // The setting is stored immediately rather than through the toolbar. The reload then
            // shows the customer number from the newly chosen scope.
            Pin.Mini302.Einstellungen.GespeicherteEinstellungen.KundenMandantAbhaengig = _kundeNummerMandant.Checked;
            MessageBox.Show($@"Die Kundennummern werden ab sofort {(_kundeNummerMandant.Checked ? "abhängig" : "unabhängig")} vom Mandanten vergeben.");

            LoadNummernkreise();
        }

        private void CreateMandantenDropDown()
        {
            _mandantDropDown = new MandantDropDown();
            _mandantDropDown.Parent = gcNummern;
            _mandantDropDown.Location = new System.Drawing.Point(220, 20);
            _mandantDropDown.Width = 200;
            _mandantDropDown.MandantId = _currentMandantId;
            _mandantDropDown.EditValueChanged += MandantChanged;
        }

        private void LoadNummernkreise()
        {
            // Customer numbers use mandant 0 when they are shared across mandants. Header ranges
            // always use _currentMandantId.
            var mandantId = Pin.Mini302.Einstellungen.GespeicherteEinstellungen.KundenMandantAbhaengig ? _currentMandantId : 0;

            foreach (var kvp in _eingabeFelder)
            {
                var edit = kvp.Value;
                var kopfTypNummer = kvp.Key;
                // Customer numbers are the "PERSON" range with fixed subtype 1. Header types use
                // "KOPF" with the type value as subtype. Each call also passes its worker's start
                // number for that range.
                edit.EditValue = kopfTypNummer == KdNummerIdx
                    ? ExtNoWorker.GetCurrentExtNo(mandantId, "PERSON", 1, PersonWorker.GetStartExtNo())
                    : ExtNoWorker.GetCurrentExtNo(_currentMandantId, "KOPF", kopfTypNummer,
                       KopfWorker.GetStartExtNoForKopfTyp(kopfTypNummer));
            }
        }

        private void MandantChanged(object sender, EventArgs eventArgs)
        {
            // Ids of 0 or below are ignored, keeping the previous mandant and the values already
            // shown.
            if (_mandantDropDown.MandantId > 0)
            {
                _currentMandantId = _mandantDropDown.MandantId;
                LoadNummernkreise();
            }
        }
        
        private void Nummernkreis_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var type = (int) e.Button.Tag == KdNummerIdx ? "Kunden" : ((KopfTyp)e.Button.Tag).ToString();
            
            // Non-integer or out-of-range text, such as "12a", fails TryParse and only shows the
            // warning. For a value of 500 the prompt announces 501 as the next number.
            if (int.TryParse(_eingabeFelder[(int) e.Button.Tag].EditValue.ToString(),out var val))
            {
                if (DialogResult.Yes ==
                    MessageBox.Show(
                        $"Soll die laufende {type} Nummer auf den Wert {val} geändert werden?\nDie nächste vergebene Nummer wird dann {val + 1} sein.",
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The customer scope is derived from the stored setting exactly as in
                    // LoadNummernkreise, so the value is written to the same range it was read
                    // from.
                    if ((int) e.Button.Tag == KdNummerIdx)
                        ExtNoWorker.SetCurrentExtNo(Pin.Mini302.Einstellungen.GespeicherteEinstellungen.KundenMandantAbhaengig ? _currentMandantId : 0, "PERSON", 1, val);
                    else
                        ExtNoWorker.SetCurrentExtNo(_currentMandantId, "KOPF", (int) e.Button.Tag, val);
                    
                    MessageBox.Show("Nummer wurde geändert.", Application.ProductName);
                }
            }
            else
            {
                MessageBox.Show("Der eingebene Wert muss numerisch sein.", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SetToolStripButtons()
        {
            // Save is the only toolbar button, since the constructor turns off the standard
            // buttons.
            AddStandardToolbarButton(PinMaskeButtons.Save);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base panel
            // clean up.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the explanatory label, whose text comes from the resources, above gcNummern.
        /// The group box is anchored on all sides, so it grows with the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorgangsNummernEdit));
            this.gcNummern = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNummern)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.labelControl1);
            this._panel.Controls.Add(this.gcNummern);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(454, 325);
            this._panel.TabIndex = 1;
            // 
            // gcNummern
            // 
            this.gcNummern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcNummern.Location = new System.Drawing.Point(6, 73);
            this.gcNummern.Name = "gcNummern";
            this.gcNummern.Size = new System.Drawing.Size(443, 247);
            this.gcNummern.TabIndex = 0;
            this.gcNummern.Text = "letzte verwendete Nummern";
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(437, 52);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // VorgangsNummernEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.Name = "VorgangsNummernEdit";
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNummern)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
