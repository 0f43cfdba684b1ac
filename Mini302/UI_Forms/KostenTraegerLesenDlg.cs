/*
 * Asks the user for a local folder of Kostentraeger files and reports the choice through
 * EinleseModus and LokalerPfad after the dialog closes. The "..." button opens a folder browser
 * that fills the text box. "Weiter" records a trimmed path and mode 1 only when the text names an
 * existing directory, and otherwise mode 0. In both cases the dialog closes with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using Pin.Mini302.UI_Elements;
using System;

namespace Pin.Mini302.UI_Forms
{
	public class KostenTraegerLesenDlg : DevExpress.XtraEditors.XtraForm
	{
		private Pin.Mini302.UI_Elements.TopTitleBarMini302 _topTitelBarMini302;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl gcLokal;
		private DevExpress.XtraEditors.SimpleButton pbChooseDir;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit dfLocalFolder;
		private DevExpress.XtraEditors.SimpleButton pbEinlesen;
		private DevExpress.XtraEditors.SimpleButton pbCancel;

		/// <summary>
		/// 1 means LokalerPfad holds a usable folder; 0 means no valid folder was given.
		/// </summary>
		public int EinleseModus { get; set; }

		/// <summary>
		/// Only assigned when the mode becomes 1, so it keeps any earlier value when the mode is 0.
		/// </summary>
		public string LokalerPfad { get; set; }

		public KostenTraegerLesenDlg()
		{
			InitializeComponent();
			_topTitelBarMini302 = new TopTitleBarMini302
			{
				Parent = this,
				Text = "Kostenträger manuell einlesen"
			};
			// Replaces the designer caption with the title bar text.
			Text = _topTitelBarMini302.Text;

			// Pressing Escape acts as a click on "Abbrechen".
			CancelButton = pbCancel;

			pbChooseDir.Click += pbChooseDir_Click;
			pbEinlesen.Click += pbEinlesen_Click;
		}

		private void pbEinlesen_Click(object sender, EventArgs e)
		{
			EinleseModus = 0;
			// For example, an existing "C:\Daten" gives mode 1. Blank text or a missing folder
			// leaves mode 0, and the dialog still returns OK.
			if (!(string.IsNullOrWhiteSpace(dfLocalFolder.Text) || !System.IO.Directory.Exists(dfLocalFolder.Text)))
			{
				LokalerPfad = dfLocalFolder.Text.Trim();
				EinleseModus = 1;
			}
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void pbChooseDir_Click(object sender, EventArgs e)
		{
			using (var browser = new System.Windows.Forms.FolderBrowserDialog())
			{
				browser.ShowNewFolderButton = false;
				// Browsing starts in the machine-wide application data folder.
				browser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				if (browser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					dfLocalFolder.Text = browser.SelectedPath;
				}
			}
		}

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
      this.gcLokal = new DevExpress.XtraEditors.GroupControl();
      this.pbChooseDir = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.dfLocalFolder = new DevExpress.XtraEditors.TextEdit();
      this.pbEinlesen = new DevExpress.XtraEditors.SimpleButton();
      this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.gcLokal)).BeginInit();
      this.gcLokal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dfLocalFolder.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // gcLokal
      // 
      this.gcLokal.Controls.Add(this.pbChooseDir);
      this.gcLokal.Controls.Add(this.labelControl1);
      this.gcLokal.Controls.Add(this.dfLocalFolder);
      this.gcLokal.Location = new System.Drawing.Point(12, 96);
      this.gcLokal.Name = "gcLokal";
      this.gcLokal.Size = new System.Drawing.Size(341, 100);
      this.gcLokal.TabIndex = 0;
      this.gcLokal.Text = "lokalen Ordner mit Dateien angeben";
      // 
      // pbChooseDir
      // 
      this.pbChooseDir.Location = new System.Drawing.Point(291, 51);
      this.pbChooseDir.Name = "pbChooseDir";
      this.pbChooseDir.Size = new System.Drawing.Size(27, 17);
      this.pbChooseDir.TabIndex = 2;
      this.pbChooseDir.Text = "...";
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(5, 24);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(157, 13);
      this.labelControl1.TabIndex = 1;
      this.labelControl1.Text = "Ordner mit Kostenträgerdateien:";
      // 
      // dfLocalFolder
      // 
      this.dfLocalFolder.Location = new System.Drawing.Point(5, 48);
      this.dfLocalFolder.Name = "dfLocalFolder";
      this.dfLocalFolder.Size = new System.Drawing.Size(280, 20);
      this.dfLocalFolder.TabIndex = 0;
      // 
      // pbEinlesen
      // 
      this.pbEinlesen.Location = new System.Drawing.Point(277, 210);
      this.pbEinlesen.Name = "pbEinlesen";
      this.pbEinlesen.Size = new System.Drawing.Size(75, 23);
      this.pbEinlesen.TabIndex = 1;
      this.pbEinlesen.Text = "Weiter >";
      // 
      // pbCancel
      // 
      this.pbCancel.Location = new System.Drawing.Point(196, 210);
      this.pbCancel.Name = "pbCancel";
      this.pbCancel.Size = new System.Drawing.Size(75, 23);
      this.pbCancel.TabIndex = 1;
      this.pbCancel.Text = "Abbrechen";
      // 
      // KostenTraegerLesenDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(366, 247);
      this.Controls.Add(this.pbCancel);
      this.Controls.Add(this.pbEinlesen);
      this.Controls.Add(this.gcLokal);
      this.Name = "KostenTraegerLesenDlg";
      this.Text = "Kostenträgerdateien manuell aktualisieren";
      ((System.ComponentModel.ISupportInitialize)(this.gcLokal)).EndInit();
      this.gcLokal.ResumeLayout(false);
      this.gcLokal.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dfLocalFolder.Properties)).EndInit();
      this.ResumeLayout(false);

		}

	}
}
