namespace Pin.Mini302.UI_Elements
{
    partial class EkvStatusInfoDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            bsKopf = new System.Windows.Forms.BindingSource(components);
            lbEgekoNr = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            bsEkv = new System.Windows.Forms.BindingSource(components);
            lbStatus = new DevExpress.XtraEditors.LabelControl();
            lbStatusText = new DevExpress.XtraEditors.LabelControl();
            pbOpen = new DevExpress.XtraEditors.SimpleButton();
            pictureStatus = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)bsKopf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsEkv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureStatus).BeginInit();
            base.SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(24, 15);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(45, 18);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Rezept";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsKopf, "ExtKopfNo", true));
            labelControl2.Location = new System.Drawing.Point(75, 15);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(52, 18);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "Rezept";
            // 
            // bsKopf
            // 
            bsKopf.AllowNew = false;
            bsKopf.DataSource = typeof(Datenbank.Daten.Kopf);
            // 
            // lbEgekoNr
            // 
            lbEgekoNr.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbEgekoNr.Appearance.Options.UseFont = true;
            lbEgekoNr.Location = new System.Drawing.Point(186, 15);
            lbEgekoNr.Name = "lbEgekoNr";
            lbEgekoNr.Size = new System.Drawing.Size(101, 18);
            lbEgekoNr.TabIndex = 0;
            lbEgekoNr.Text = "Egeko-Nummer";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsEkv, "EgekoNummer", true));
            labelControl4.Location = new System.Drawing.Point(293, 15);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(70, 18);
            labelControl4.TabIndex = 0;
            labelControl4.Text = "Egeko-Nr";
            // 
            // bsEkv
            // 
            bsEkv.AllowNew = false;
            bsEkv.DataSource = typeof(Datenbank.Daten.Ekv);
            // 
            // lbStatus
            // 
            lbStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbStatus.Appearance.Options.UseFont = true;
            lbStatus.Location = new System.Drawing.Point(24, 54);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new System.Drawing.Size(36, 16);
            lbStatus.TabIndex = 1;
            lbStatus.Text = "Status";
            // 
            // lbStatusText
            // 
            lbStatusText.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbStatusText.Appearance.Options.UseFont = true;
            lbStatusText.Location = new System.Drawing.Point(75, 54);
            lbStatusText.Name = "lbStatusText";
            lbStatusText.Size = new System.Drawing.Size(36, 16);
            lbStatusText.TabIndex = 1;
            lbStatusText.Text = "Status";
            // 
            // pbOpen
            // 
            pbOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pbOpen.Location = new System.Drawing.Point(392, 15);
            pbOpen.Name = "pbOpen";
            pbOpen.Size = new System.Drawing.Size(96, 23);
            pbOpen.TabIndex = 2;
            pbOpen.Text = "Rezept öffnen";
            // 
            // pictureStatus
            // 
            pictureStatus.Dock = System.Windows.Forms.DockStyle.Left;
            pictureStatus.Location = new System.Drawing.Point(0, 0);
            pictureStatus.Name = "pictureStatus";
            pictureStatus.Size = new System.Drawing.Size(15, 124);
            pictureStatus.TabIndex = 3;
            pictureStatus.TabStop = false;
            // 
            // EkvStatusInfoDisplay
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pictureStatus);
            Controls.Add(pbOpen);
            Controls.Add(lbStatusText);
            Controls.Add(lbStatus);
            Controls.Add(labelControl2);
            Controls.Add(labelControl4);
            Controls.Add(lbEgekoNr);
            Controls.Add(labelControl1);
            Name = "EkvStatusInfoDisplay";
            Size = new System.Drawing.Size(499, 124);
            ((System.ComponentModel.ISupportInitialize)bsKopf).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsEkv).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureStatus).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource bsKopf;
        private System.Windows.Forms.BindingSource bsEkv;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbEgekoNr;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lbStatus;
        private DevExpress.XtraEditors.LabelControl lbStatusText;
        private DevExpress.XtraEditors.SimpleButton pbOpen;
        private System.Windows.Forms.PictureBox pictureStatus;
    }
}
