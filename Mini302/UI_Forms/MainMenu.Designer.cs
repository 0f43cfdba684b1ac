using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Pin.Mini302.UI_SelectForms;
using Pin.Tools;

namespace Pin.Mini302.UI_Forms
{
	partial class MainMenu
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Die Designer-Unterstützung ist nicht vorhanden - Inhalt der Methode mit dem folgenden Code ändern
		/// </summary>
		private void InitializeComponent()
		{
			this.splitControl = new SplitContainerControl();
			this.pbDrop = new SimpleButton();
			this.tabCtlUebersicht = new XtraTabControl();
			this.tabRezept = new XtraTabPage();
			this.tabKostenVoranschlag = new XtraTabPage();
			this.tabKassenRechnung = new XtraTabPage();
			this.tabPrivatRechnung = new XtraTabPage();
			this.tabAuftraege = new XtraTabPage();
			this.tabKunden = new XtraTabPage();
			this.tabArtikel = new XtraTabPage();
			this.tabKt = new XtraTabPage();
			this.toolMain = new System.Windows.Forms.ToolStrip();
			( (System.ComponentModel.ISupportInitialize)( this._panel ) ).BeginInit();
			this._panel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.splitControl ) ).BeginInit();
			this.splitControl.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.tabCtlUebersicht ) ).BeginInit();
			this.tabCtlUebersicht.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lbTitel
			// 
			this._lbTitel.Size = new System.Drawing.Size( 0, 13 );
			this._lbTitel.TabIndex = 3;
			// 
			// _panel
			// 
			this._panel.Controls.Add( this.splitControl );
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Size = new System.Drawing.Size( 631, 556 );
			this._panel.TabIndex = 1;
			// 
			// splitControl
			// 
			this.splitControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.splitControl.Horizontal = false;
			this.splitControl.Location = new System.Drawing.Point( 6, 32 );
			this.splitControl.Name = "splitControl";
			// 
			// splitControl.Panel1
			// 
			this.splitControl.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.splitControl.Panel1.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.splitControl.Panel1.Controls.Add( this.pbDrop );
			this.splitControl.Panel1.Padding = new System.Windows.Forms.Padding( 3 );
			this.splitControl.Panel1.Text = "Informationen";
			// 
			// splitControl.Panel2
			// 
			this.splitControl.Panel2.Controls.Add( this.tabCtlUebersicht );
			this.splitControl.Panel2.Controls.Add( this.toolMain );
			this.splitControl.Panel2.Text = "workPanel";
			this.splitControl.Size = new System.Drawing.Size( 620, 519 );
			this.splitControl.SplitterPosition = 32;
			this.splitControl.TabIndex = 3;
			this.splitControl.Text = "splitContainerControl1";
			// 
			// pbDrop
			// 
			this.pbDrop.AllowFocus = false;
			this.pbDrop.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pbDrop.ButtonStyle = BorderStyles.UltraFlat;
			this.pbDrop.Location = new System.Drawing.Point( 582, 6 );
			this.pbDrop.Name = "pbDrop";
			this.pbDrop.Size = new System.Drawing.Size( 28, 23 );
			this.pbDrop.TabIndex = 0;
			this.pbDrop.TabStop = false;
			this.pbDrop.Text = "simpleButton1";
			// 
			// tabCtlUebersicht
			// 
			this.tabCtlUebersicht.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tabCtlUebersicht.Location = new System.Drawing.Point( -2, 46 );
			this.tabCtlUebersicht.Name = "tabCtlUebersicht";
			this.tabCtlUebersicht.SelectedTabPage = this.tabRezept;
			this.tabCtlUebersicht.Size = new System.Drawing.Size( 619, 433 );
			this.tabCtlUebersicht.TabIndex = 4;
			this.tabCtlUebersicht.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
            this.tabRezept,
            this.tabKostenVoranschlag,
            this.tabKassenRechnung,
            this.tabAuftraege,
            this.tabPrivatRechnung,
            this.tabKunden,
            this.tabArtikel,
            this.tabKt} );
			// 
			// tabRezept
			// 
			this.tabRezept.Name = "tabRezept";
			this.tabRezept.Size = new System.Drawing.Size( 613, 405 );
			this.tabRezept.Text = "Rezepte";
			// 
			// tabKostenVoranschlag
			// 
			this.tabKostenVoranschlag.Name = "tabKostenVoranschlag";
			this.tabKostenVoranschlag.Size = new System.Drawing.Size( 436, 174 );
			this.tabKostenVoranschlag.Text = "eKVs";
			// 
			// tabKassenRechnung
			// 
			this.tabKassenRechnung.Name = "tabKassenRechnung";
			this.tabKassenRechnung.Size = new System.Drawing.Size( 613, 405 );
			this.tabKassenRechnung.Text = "Kassen-Rechnungen";
			// 
			// tabPrivatRechnung
			// 
			this.tabPrivatRechnung.Name = "tabPrivatRechnung";
			this.tabPrivatRechnung.Size = new System.Drawing.Size( 436, 174 );
			this.tabPrivatRechnung.Text = "Privat-Rechnungen";
			// 
			// tabAuftraege
			// 
			this.tabAuftraege.Name = "tabAuftraege";
			this.tabAuftraege.Size = new System.Drawing.Size( 436, 174 );
			this.tabAuftraege.Text = "Aufträge";
			// 
			// tabKunden
			// 
			this.tabKunden.Name = "tabKunden";
			this.tabKunden.Size = new System.Drawing.Size( 436, 174 );
			this.tabKunden.Text = "Kunden";
			// 
			// tabArtikel
			// 
			this.tabArtikel.Name = "tabArtikel";
			this.tabArtikel.Size = new System.Drawing.Size( 436, 174 );
			this.tabArtikel.Text = "Artikel";
			// 
			// tabKt
			// 
			this.tabKt.Name = "tabKt";
			this.tabKt.Size = new System.Drawing.Size( 436, 174 );
			this.tabKt.Text = "Kostenträger";
			// 
			// toolMain
			// 
			this.toolMain.Location = new System.Drawing.Point( 0, 0 );
			this.toolMain.Name = "toolMain";
			this.toolMain.Size = new System.Drawing.Size( 620, 25 );
			this.toolMain.TabIndex = 3;
			this.toolMain.Text = "toolStrip1";
			// 
			// MainMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this._panel );
			this.Controls.Add( this._lbTitel );
			this.Name = "MainMenu";
			this.Size = new System.Drawing.Size( 631, 556 );
			this.Controls.SetChildIndex( this._lbTitel, 0 );
			this.Controls.SetChildIndex( this._panel, 0 );
			( (System.ComponentModel.ISupportInitialize)( this._panel ) ).EndInit();
			this._panel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.splitControl ) ).EndInit();
			this.splitControl.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.tabCtlUebersicht ) ).EndInit();
			this.tabCtlUebersicht.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private SplitContainerControl splitControl;
		private XtraTabControl tabCtlUebersicht;
		private XtraTabPage tabRezept;
		private XtraTabPage tabKostenVoranschlag;
		private XtraTabPage tabKassenRechnung;
		private System.Windows.Forms.ToolStrip toolMain;
		private SimpleButton pbDrop;
		private XtraTabPage tabPrivatRechnung;
		private XtraTabPage tabAuftraege;
		private XtraTabPage tabKunden;
		private XtraTabPage tabArtikel;
		private XtraTabPage tabKt;
	}
}
