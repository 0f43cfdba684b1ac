namespace Pin.Mini302.UI_Dialogs
{
    partial class KvGrundEditDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.memoExEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.bsKopf = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            this.pbText = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).BeginInit();
            this.SuspendLayout();
            // 
            // memoExEdit1
            // 
            this.memoExEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoExEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKopf, "Diagnose", true));
            this.memoExEdit1.Location = new System.Drawing.Point(12, 65);
            this.memoExEdit1.Name = "memoExEdit1";
            this.memoExEdit1.Size = new System.Drawing.Size(574, 202);
            this.memoExEdit1.TabIndex = 6;
            this.memoExEdit1.UseOptimizedRendering = true;
            // 
            // bsKopf
            // 
            this.bsKopf.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kopf);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(12, 46);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(112, 13);
            this.labelControl17.TabIndex = 3;
            this.labelControl17.Text = "Begründung / Diagnose";
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.Location = new System.Drawing.Point(511, 289);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 7;
            this.pbClose.Text = "Schliessen";
            // 
            // pbText
            // 
            this.pbText.AllowFocus = false;
            this.pbText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.pbText.Location = new System.Drawing.Point(12, 289);
            this.pbText.Name = "pbText";
            this.pbText.Size = new System.Drawing.Size(94, 26);
            this.pbText.TabIndex = 8;
            this.pbText.Text = "Textbaustein";
            // 
            // KvGrundEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 324);
            this.Controls.Add(this.pbText);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.memoExEdit1);
            this.Controls.Add(this.labelControl17);
            this.Name = "KvGrundEditDlg";
            this.Text = "Informationen für KV bearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.memoExEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKopf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit memoExEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SimpleButton pbClose;
        private System.Windows.Forms.BindingSource bsKopf;
        private DevExpress.XtraEditors.SimpleButton pbText;
    }
}
