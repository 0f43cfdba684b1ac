/*
 * Panel that shows the computer name, the current user, the first database connection's location
 * and the IP server address. The constructor sets base-class flags first: no close button, no
 * toolbar, a small title font and a visible title. It then builds the labels inside the inherited
 * _panel. OnCreateControl sets the close-button and toolbar flags again before the base class
 * builds its title, toolbar and close button. OnLoad fills the labels only at run time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Tools
{
    public class PinStandardInfoWindow : PinPanelChildV2
    {
        public PinStandardInfoWindow()
        {
            this.NoCloseButton = true;
            this.ShowToolBar = false;
            TabStop = false;
            this.TitleText = "Information";
            // The font size must be set before ShowTitle = true, because that setter runs
            // ShowOrHideTitleBar, which builds the title font from _titelFontSize at that moment.
            // NoCloseButton is already true at that point, so the close button stays hidden.
            this._titelFontSize = 8.0F;
            this.ShowTitle = true;
            InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            // Applied again before the base method runs, because the base calls SetStandardButtons
            // and SortDockedElements, which read these flags.
            NoCloseButton = true;
            ShowToolBar = false;
            base.OnCreateControl();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer, TordaLia's runtime objects are not read and the labels keep their
            // designer texts.
            if (DesignMode)
            {
                return;
            }

            lbComputer.Text = System.Environment.MachineName;
            lbUser.Text = TordaLia.AccessController.CurrentUser.Text;

            // Cleared first so the label stays empty when there is no connection or no branch
            // below yields a value.
            lbDatabase.Text = "";
            if (TordaLia.DbConnections.Count > 0)
            {
                if (TordaLia.DbConnections[0].ProviderName.ToUpperInvariant().Contains("SQLSERVERCE"))
                {
                    // SQL Server CE
                    string[] conString = TordaLia.DbConnections[0].ConnectionString.Split(new string[] { ";" }, StringSplitOptions.None);
                    // Only the first semicolon-separated segment is read, so the file must come
                    // first. Example: "Data Source=x.sdf" gives pos 11 and Substring(12, 5), which
                    // is "x.sdf". Without '=', the label stays empty.
                    int pos = conString[0].IndexOf("=", StringComparison.InvariantCultureIgnoreCase);

                    if (pos >= 0)
                    {
                        lbDatabase.Text = conString[0].Substring(pos + 1, conString[0].Length - pos - 1);
                    }
                }
                else if (TordaLia.DbConnections[0].ProviderName == "System.Data.EntityClient")
                {
                    // Ado-Entity connection
                    System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder entityBd = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder(TordaLia.DbConnections[0].ConnectionString);

                    // Only an entity connection that wraps SqlClient yields text; any other inner
                    // provider leaves the label empty.
                    if (entityBd.Provider == "System.Data.SqlClient")
                    {
                        System.Data.SqlClient.SqlConnectionStringBuilder conBd = new System.Data.SqlClient.SqlConnectionStringBuilder(entityBd.ProviderConnectionString);
                        lbDatabase.Text = conBd.DataSource + "\\" + conBd.InitialCatalog;
                    }
                }
                else
                {
                    // MS SQL Server connection
                    System.Data.SqlClient.SqlConnectionStringBuilder conBd = new System.Data.SqlClient.SqlConnectionStringBuilder(TordaLia.DbConnections[0].ConnectionString);
                    // Shown as "server\catalog", the same form as in the entity branch.
                    lbDatabase.Text = conBd.DataSource + "\\" + conBd.InitialCatalog;
                }
            }

            if (TordaLia.IpClient.UseServer)
            {
                lbIpServer.Text = TordaLia.IpClient.ServerAddress;
            }
            else
            {
                // When no IP server is used, a resource string is shown instead of an address.
                lbIpServer.Text = Pin.Tools.Resources.TordaLiaStrings.none;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinStandardInfoWindow));
            this.lbIpServer = new System.Windows.Forms.Label();
            this.lbDatabase = new System.Windows.Forms.Label();
            this.lbComputer = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbUser = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            resources.ApplyResources(this._lbTitel, "_lbTitel");
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.lbIpServer);
            this._panel.Controls.Add(this.lbDatabase);
            this._panel.Controls.Add(this.lbComputer);
            this._panel.Controls.Add(this.label4);
            this._panel.Controls.Add(this.lbUser);
            this._panel.Controls.Add(this.label3);
            this._panel.Controls.Add(this.label2);
            this._panel.Controls.Add(this.label1);
            resources.ApplyResources(this._panel, "_panel");
            // 
            // lbIpServer
            // 
            resources.ApplyResources(this.lbIpServer, "lbIpServer");
            this.lbIpServer.Name = "lbIpServer";
            // 
            // lbDatabase
            // 
            resources.ApplyResources(this.lbDatabase, "lbDatabase");
            this.lbDatabase.Name = "lbDatabase";
            // 
            // lbComputer
            // 
            resources.ApplyResources(this.lbComputer, "lbComputer");
            this.lbComputer.Name = "lbComputer";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbUser
            // 
            resources.ApplyResources(this.lbUser, "lbUser");
            this.lbUser.Name = "lbUser";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.LookAndFeel.SkinName = "Money Twins";
            this.Name = "PinStandardInfoWindow";
            this.TitleCaption = "Information";
            this.TitleText = "Information";
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbIpServer;
        private System.Windows.Forms.Label lbDatabase;
        private System.Windows.Forms.Label lbComputer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
