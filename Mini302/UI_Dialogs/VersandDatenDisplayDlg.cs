/*
 * Shows, read-only, the stored data of one sent or prepared transfer file. The editors are bound
 * through bsPelnelixRef to the given reference: creation and send dates, physical and logical file
 * names, order data and payload. Mail and data receiver texts are looked up once by IK in a
 * short-lived context. A button shows the last dakota protocol entry for the file, but only when
 * the Dakota product option is on and the file has a send date.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Worker;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    public class VersandDatenDisplayDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// Kept so that ShowDakotaLog and the visibility check can read the file name, the physical
        /// IK and the send date after construction.
        /// </summary>
        private readonly PelnelixDateiReferenz _pelnelixDatei;

        // Designer
        #region Vom Windows Form Designer generierter Code

        private System.ComponentModel.IContainer components;
        private BindingSource bsPelnelixRef;
        private SimpleButton pbClose;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit textEdit1;
        private TextEdit textEdit2;
        private TextEdit textEdit3;
        private TextEdit textEdit4;
        private LabelControl Auftragsdaten;
        private LabelControl labelControl6;
        private MemoEdit memoEdit1;
        private MemoEdit memoEdit2;
        private LabelControl labelControl5;
        private LabelControl labelControl7;
        private TextEdit dfIkDaOhne;
        private TextEdit dfIkDaMit;
        private SimpleButton pbShowDakotaLog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbClose = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.bsPelnelixRef = new BindingSource(this.components);
            this.textEdit2 = new TextEdit();
            this.textEdit3 = new TextEdit();
            this.textEdit4 = new TextEdit();
            this.Auftragsdaten = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.memoEdit1 = new MemoEdit();
            this.memoEdit2 = new MemoEdit();
            this.labelControl5 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.dfIkDaOhne = new TextEdit();
            this.dfIkDaMit = new TextEdit();
            this.pbShowDakotaLog = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPelnelixRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkDaOhne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkDaMit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbClose.Location = new System.Drawing.Point(374, 357);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 0;
            this.pbClose.Text = "Schliessen";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 59);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Erstellt am";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(118, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(65, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Verschickt am";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(240, 59);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(105, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Physischer Dateiname";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(351, 59);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(99, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Logischer Dateiname";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new Binding("EditValue", this.bsPelnelixRef, "DatumErstellung", true));
            this.textEdit1.Location = new System.Drawing.Point(12, 78);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 2;
            // 
            // bsPelnelixRef
            // 
            this.bsPelnelixRef.DataSource = typeof(PelnelixDateiReferenz);
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new Binding("EditValue", this.bsPelnelixRef, "DatumVersand", true));
            this.textEdit2.Location = new System.Drawing.Point(118, 78);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(100, 20);
            this.textEdit2.TabIndex = 2;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new Binding("EditValue", this.bsPelnelixRef, "DateiNameUebertragung", true));
            this.textEdit3.Location = new System.Drawing.Point(240, 78);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(100, 20);
            this.textEdit3.TabIndex = 2;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new Binding("EditValue", this.bsPelnelixRef, "DateiNameLogisch", true));
            this.textEdit4.Location = new System.Drawing.Point(351, 78);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(100, 20);
            this.textEdit4.TabIndex = 2;
            // 
            // Auftragsdaten
            // 
            this.Auftragsdaten.Location = new System.Drawing.Point(13, 182);
            this.Auftragsdaten.Name = "Auftragsdaten";
            this.Auftragsdaten.Size = new System.Drawing.Size(70, 13);
            this.Auftragsdaten.TabIndex = 3;
            this.Auftragsdaten.Text = "Auftragsdaten";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 221);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "Nutzdaten";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.memoEdit1.DataBindings.Add(new Binding("EditValue", this.bsPelnelixRef, "AuftragsDatei", true));
            this.memoEdit1.Location = new System.Drawing.Point(149, 179);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(300, 36);
            this.memoEdit1.TabIndex = 4;
            this.memoEdit1.UseOptimizedRendering = true;
            // 
            // memoEdit2
            // 
            this.memoEdit2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.memoEdit2.DataBindings.Add(new Binding("EditValue", this.bsPelnelixRef, "Daten", true));
            this.memoEdit2.Location = new System.Drawing.Point(149, 221);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Properties.ReadOnly = true;
            this.memoEdit2.Properties.ScrollBars = ScrollBars.Both;
            this.memoEdit2.Properties.WordWrap = false;
            this.memoEdit2.Size = new System.Drawing.Size(300, 120);
            this.memoEdit2.TabIndex = 4;
            this.memoEdit2.UseOptimizedRendering = true;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 115);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(74, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Mail-Empfänger";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(240, 115);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(85, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Daten-Empfänger";
            // 
            // dfIkDaOhne
            // 
            this.dfIkDaOhne.Location = new System.Drawing.Point(12, 134);
            this.dfIkDaOhne.Name = "dfIkDaOhne";
            this.dfIkDaOhne.Properties.ReadOnly = true;
            this.dfIkDaOhne.Size = new System.Drawing.Size(206, 20);
            this.dfIkDaOhne.TabIndex = 2;
            // 
            // dfIkDaMit
            // 
            this.dfIkDaMit.Location = new System.Drawing.Point(240, 134);
            this.dfIkDaMit.Name = "dfIkDaMit";
            this.dfIkDaMit.Properties.ReadOnly = true;
            this.dfIkDaMit.Size = new System.Drawing.Size(210, 20);
            this.dfIkDaMit.TabIndex = 2;
            // 
            // pbShowDakotaLog
            // 
            this.pbShowDakotaLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbShowDakotaLog.Location = new System.Drawing.Point(149, 357);
            this.pbShowDakotaLog.Name = "pbShowDakotaLog";
            this.pbShowDakotaLog.Size = new System.Drawing.Size(217, 23);
            this.pbShowDakotaLog.TabIndex = 0;
            this.pbShowDakotaLog.Text = "dakota.le - Protokolleintrag anzeigen...";
            // 
            // VersandDatenDisplayDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 392);
            this.Controls.Add(this.memoEdit2);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.Auftragsdaten);
            this.Controls.Add(this.textEdit4);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.dfIkDaMit);
            this.Controls.Add(this.dfIkDaOhne);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pbShowDakotaLog);
            this.Controls.Add(this.pbClose);
            this.Name = "VersandDatenDisplayDlg";
            this.Text = "VersandDatenDisplayDlg";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPelnelixRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkDaOhne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfIkDaMit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public VersandDatenDisplayDlg(PelnelixDateiReferenz pelnelixDatei)
        {
            _pelnelixDatei = pelnelixDatei;
            InitializeComponent();

            // Titelbar
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = "Versanddaten anzeigen" };
            Text = _topTitelBarMini302.Text;

            // Icon
            Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(Icons.mail__arrow).GetHicon());

            // Pressing Escape activates pbClose.
            CancelButton = pbClose;
            // Replaces the design-time type with the actual instance, so the bound read-only
            // editors show its values.
            bsPelnelixRef.DataSource = pelnelixDatei;

            LoadEmpfaenger(pelnelixDatei);

            pbShowDakotaLog.Click += ( s, a) => ShowDakotaLog();

            // The log lookup needs a sent file, so the button is hidden for unsent files or when
            // the Dakota option is off.
            if (!ProductOptions.Dakota || !this._pelnelixDatei.DatumVersand.HasValue)
            {
                this.pbShowDakotaLog.Visible = false;
            }
        }

        private void ShowDakotaLog()
        {
            // The entry is looked up by transfer file name and physical IK, the same pair used
            // when the file was sent.
            var logentry = DakotaWorker.GetProtocolEntryForFile(this._pelnelixDatei.DateiNameUebertragung,
                this._pelnelixDatei.IkPhysisch);

            MessageBox.Show(
                "Letzter dakota-Protokolleintrag für die Datei " + this._pelnelixDatei.DateiNameUebertragung + ":" +
                Environment.NewLine + logentry, Application.ProductName);
        }

        private void LoadEmpfaenger(PelnelixDateiReferenz pelnelixDatei)
        {
            // The context lives only for these two lookups. ToString is called inside the block,
            // so only finished strings outlive it.
            using (var context = new Mini302Context(false))
            {
                var qDataLogic = KostentraegerWorker.LoadFromIk( context, pelnelixDatei.IkLogisch, "" );
                var qDataPhysic = KostentraegerWorker.LoadFromIk( context, pelnelixDatei.IkPhysisch, "" );

                // dfIkDaMit shows the logical IK and dfIkDaOhne the physical one. When the lookup
                // returns null, the field shows the raw IK inside a "nicht in KT-Datei gefunden"
                // note instead of staying blank.
                this.dfIkDaMit.Text = qDataLogic != null ? qDataLogic.ToString() : 
                    $"(IK {pelnelixDatei.IkLogisch} nicht in KT-Datei gefunden)";
                this.dfIkDaOhne.Text = qDataPhysic != null ? qDataPhysic.ToString() :
                    $"(IK {pelnelixDatei.IkPhysisch} nicht in KT-Datei gefunden)";
            }
        }
    }
}
