namespace Pin.Mini302.UI_Elements
{
    partial class AdressKontaktEdit
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelAdr;
        private DevExpress.XtraEditors.GroupControl gcPrivat;
        private DevExpress.XtraEditors.GroupControl gcGesch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit dfAnrede;
        private System.Windows.Forms.BindingSource bsKontakt;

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
            this.panelAdr = new DevExpress.XtraEditors.PanelControl();
            this.gcPrivat = new DevExpress.XtraEditors.GroupControl();
            this.gcGesch = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dfAnrede = new DevExpress.XtraEditors.TextEdit();
            this.bsKontakt = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrivat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGesch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnrede.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKontakt)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAdr
            // 
            this.panelAdr.Location = new System.Drawing.Point(4, 4);
            this.panelAdr.Name = "panelAdr";
            this.panelAdr.Size = new System.Drawing.Size(350, 244);
            this.panelAdr.TabIndex = 0;
            // 
            // gcPrivat
            // 
            this.gcPrivat.Location = new System.Drawing.Point(361, 4);
            this.gcPrivat.Name = "gcPrivat";
            this.gcPrivat.Size = new System.Drawing.Size(220, 138);
            this.gcPrivat.TabIndex = 1;
            this.gcPrivat.Text = "Privat";
            // 
            // gcGesch
            // 
            this.gcGesch.Location = new System.Drawing.Point(360, 148);
            this.gcGesch.Name = "gcGesch";
            this.gcGesch.Size = new System.Drawing.Size(220, 134);
            this.gcGesch.TabIndex = 2;
            this.gcGesch.Text = "Geschäftlich";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(4, 258);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Briefanrede";
            // 
            // dfAnrede
            // 
            this.dfAnrede.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsKontakt, "BriefAnrede", true));
            this.dfAnrede.Location = new System.Drawing.Point(66, 255);
            this.dfAnrede.Name = "dfAnrede";
            this.dfAnrede.Size = new System.Drawing.Size(288, 20);
            this.dfAnrede.TabIndex = 4;
            // 
            // bsKontakt
            // 
            this.bsKontakt.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Kontakt);
            // 
            // AdressKontaktEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dfAnrede);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gcGesch);
            this.Controls.Add(this.gcPrivat);
            this.Controls.Add(this.panelAdr);
            this.Name = "AdressKontaktEdit";
            this.Size = new System.Drawing.Size(586, 285);
            ((System.ComponentModel.ISupportInitialize)(this.panelAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrivat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGesch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnrede.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKontakt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
