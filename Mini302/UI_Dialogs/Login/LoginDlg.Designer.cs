using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Pin.Mini302.UI_Dialogs.Login {
  partial class LoginDlg {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDlg));
      this.dfUser = new DevExpress.XtraEditors.TextEdit();
      this.dfPass = new DevExpress.XtraEditors.TextEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.pbOk = new DevExpress.XtraEditors.SimpleButton();
      this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
      this.cmbMandant = new Pin.Mini302.UI_SelectFields.MandantDropDown();
      ((System.ComponentModel.ISupportInitialize)(this.dfUser.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dfPass.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbMandant.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // dfUser
      // 
      this.dfUser.Location = new System.Drawing.Point(73, 124);
      this.dfUser.Name = "dfUser";
      this.dfUser.Size = new System.Drawing.Size(233, 20);
      this.dfUser.TabIndex = 0;
      // 
      // dfPass
      // 
      this.dfPass.Location = new System.Drawing.Point(73, 150);
      this.dfPass.Name = "dfPass";
      this.dfPass.Properties.UseSystemPasswordChar = true;
      this.dfPass.Size = new System.Drawing.Size(233, 20);
      this.dfPass.TabIndex = 1;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(12, 82);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(42, 13);
      this.labelControl1.TabIndex = 3;
      this.labelControl1.Text = "Mandant";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(12, 127);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(43, 13);
      this.labelControl2.TabIndex = 3;
      this.labelControl2.Text = "Benutzer";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(12, 153);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(46, 13);
      this.labelControl3.TabIndex = 3;
      this.labelControl3.Text = "Kennwort";
      // 
      // pbOk
      // 
      this.pbOk.Location = new System.Drawing.Point(150, 214);
      this.pbOk.Name = "pbOk";
      this.pbOk.Size = new System.Drawing.Size(75, 23);
      this.pbOk.TabIndex = 2;
      this.pbOk.Text = "Ok";
      // 
      // pbCancel
      // 
      this.pbCancel.Location = new System.Drawing.Point(231, 214);
      this.pbCancel.Name = "pbCancel";
      this.pbCancel.Size = new System.Drawing.Size(75, 23);
      this.pbCancel.TabIndex = 3;
      this.pbCancel.Text = "Abbrechen";
      // 
      // cmbMandant
      // 
      this.cmbMandant.Location = new System.Drawing.Point(73, 79);
      this.cmbMandant.MandantId = 0;
      this.cmbMandant.Name = "cmbMandant";
      this.cmbMandant.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cmbMandant.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.cmbMandant.Size = new System.Drawing.Size(233, 20);
      this.cmbMandant.TabIndex = 4;
      // 
      // LoginDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(318, 249);
      this.Controls.Add(this.cmbMandant);
      this.Controls.Add(this.pbCancel);
      this.Controls.Add(this.pbOk);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.dfPass);
      this.Controls.Add(this.dfUser);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "LoginDlg";
      this.Text = "LoginDlg";
      ((System.ComponentModel.ISupportInitialize)(this.dfUser.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dfPass.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbMandant.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    private DevExpress.XtraEditors.TextEdit dfUser;
    private DevExpress.XtraEditors.TextEdit dfPass;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.SimpleButton pbOk;
    private DevExpress.XtraEditors.SimpleButton pbCancel;
    private UI_SelectFields.MandantDropDown cmbMandant;
  }
}
