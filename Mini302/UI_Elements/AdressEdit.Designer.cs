namespace Pin.Mini302.UI_Elements
{
    partial class AdressEdit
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dfStrasse = new DevExpress.XtraEditors.TextEdit();
            this.dfPlz = new DevExpress.XtraEditors.TextEdit();
            this.dfOrt = new DevExpress.XtraEditors.TextEdit();
            this.dfAnschrift = new DevExpress.XtraEditors.MemoEdit();
            this.dfLand = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLand.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(43, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Anschrift";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(3, 97);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Strasse";
            // 
            // dfStrasse
            // 
            this.dfStrasse.Location = new System.Drawing.Point(66, 94);
            this.dfStrasse.Name = "dfStrasse";
            this.dfStrasse.Size = new System.Drawing.Size(223, 20);
            this.dfStrasse.TabIndex = 1;
            // 
            // dfPlz
            // 
            this.dfPlz.Location = new System.Drawing.Point(102, 120);
            this.dfPlz.Name = "dfPlz";
            this.dfPlz.Size = new System.Drawing.Size(50, 20);
            this.dfPlz.TabIndex = 3;
            // 
            // dfOrt
            // 
            this.dfOrt.Location = new System.Drawing.Point(158, 120);
            this.dfOrt.Name = "dfOrt";
            this.dfOrt.Size = new System.Drawing.Size(131, 20);
            this.dfOrt.TabIndex = 4;
            // 
            // dfAnschrift
            // 
            this.dfAnschrift.Location = new System.Drawing.Point(66, 3);
            this.dfAnschrift.Name = "dfAnschrift";
            this.dfAnschrift.Properties.Appearance.Options.UseTextOptions = true;
            this.dfAnschrift.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.dfAnschrift.Size = new System.Drawing.Size(223, 84);
            this.dfAnschrift.TabIndex = 0;
            this.dfAnschrift.UseOptimizedRendering = true;
            // 
            // dfLand
            // 
            this.dfLand.Location = new System.Drawing.Point(66, 120);
            this.dfLand.Name = "dfLand";
            this.dfLand.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dfLand.Size = new System.Drawing.Size(30, 20);
            this.dfLand.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(3, 123);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(58, 13);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "L | PLZ | Ort";
            // 
            // AdressEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dfLand);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dfOrt);
            this.Controls.Add(this.dfPlz);
            this.Controls.Add(this.dfStrasse);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dfAnschrift);
            this.Name = "AdressEdit";
            this.Size = new System.Drawing.Size(295, 147);
            ((System.ComponentModel.ISupportInitialize)(this.dfStrasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfPlz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOrt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfAnschrift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLand.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit dfStrasse;
        private DevExpress.XtraEditors.TextEdit dfPlz;
        private DevExpress.XtraEditors.TextEdit dfOrt;
        private DevExpress.XtraEditors.MemoEdit dfAnschrift;
        private DevExpress.XtraEditors.TextEdit dfLand;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
