/*
 * Runs a dialog that imports people or articles from a CSV file. The user picks the file,
 * separators, date format, header flag and encoding, maps CSV columns onto target fields, previews
 * the parsed rows and then saves them. ResetMapping builds the mapping list in bsMap and fills the
 * CSV column combo from the file. Preview and Import pass that list plus the same option values to
 * CsvImportWorker.Import<T>, and Import then saves through SaveKunden or SaveArtikel.
 * _oldSelectedIndex lets tab changes rebuild the mapping only when the import target has changed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.CsvImport;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_SplashWait;
using DevExpress.XtraSplashScreen;

namespace Pin.Mini302.UI_Dialogs
{
	public class CsvImportDlg : DevExpress.XtraEditors.XtraForm
	{
		private Pin.Mini302.UI_Elements.TopTitleBarMini302 _topTitelBarMini302;

		public CsvImportDlg()
		{
			InitializeComponent();

			// The title bar is built in code rather than in the designer, and its text is copied
			// to the window caption.
			_topTitelBarMini302 = new TopTitleBarMini302();
			_topTitelBarMini302.Parent = this;
			_topTitelBarMini302.Text = "Kunden oder Artikel importieren";
			Text = _topTitelBarMini302.Text;
			Icon = Icon.FromHandle(new Bitmap(Pin.Mini302.Resources.Icons.table_go).GetHicon());

			dfFeldTrenn.Text = ";";
			dfDezTrenn.Text = ".";
			cbFeldNamenVorhanden.Checked = true;
			dfDatumsFormat.Text = "dd.MM.yyyy";

			// The designer fills this combo with "Artikel"/"Kunden". It is cleared and refilled
			// here so that index 0 is "Personen", which IstPersonenImport relies on.
			cmbZiel.Properties.Items.Clear();
			cmbZiel.Properties.Sorted = false;
			cmbZiel.Properties.Items.AddRange(new object[] { "Personen", "Artikel" });
			cmbZiel.SelectedIndex = 0;

			cmbEncoding.Properties.Items.Clear();
			cmbEncoding.Properties.Sorted = false;
			cmbEncoding.Properties.Items.AddRange(new object[] { "ASCII", "UTF8", "Default/System", "DOS (437)", "DOS (1250)", "DOS (1252)" });
			// Index 2 maps to Encoding.Default in GetSelectedEncoding, so this list's order must
			// stay in step with that switch.
			cmbEncoding.SelectedIndex = 2;

			dfImportPfad.ButtonClick += delegate
			{
			    ChooseFile();
			};

			xtraTabControl1.SelectedPageChanged += TabControlOnSelectedPageChanged;

			// Selects the designer item with value 1, the "Nicht importieren" option. Preview and
			// Import cast EditValue to int, so item values must stay ints.
			rgKey.EditValue = 1;

			// If another tab was active, switching to tabPreview fires
			// TabControlOnSelectedPageChanged. That handler calls Preview again, so the file is
			// read twice.
			pbRefreshPreview.Click += delegate
			{
			    Preview();
			    xtraTabControl1.SelectedTabPage = tabPreview;
			};

			pbStart.Click += delegate
			{
			    Import();
			};

			pbCancel.Click += delegate
			{
			    Close();
			};
			// Makes the Esc key trigger pbCancel.
			CancelButton = pbCancel;
		}

		/// <summary>
		/// Cases follow the order of cmbEncoding's items. Any other index, such as -1 when nothing
		/// is selected, falls back to UTF8.
		/// </summary>
		private System.Text.Encoding GetSelectedEncoding()
		{
			switch (cmbEncoding.SelectedIndex)
			{
				case 0:
					return System.Text.Encoding.ASCII;
				case 1:
					return System.Text.Encoding.UTF8;
				case 2:
					return System.Text.Encoding.Default;
				case 3:
					return System.Text.Encoding.GetEncoding(437);
				case 4:
					return System.Text.Encoding.GetEncoding(1250);
				case 5:
					return System.Text.Encoding.GetEncoding(1252);
				default:
					return System.Text.Encoding.UTF8;
			}
		}

		/// <summary>
		/// Parses the file with the current mapping and options and shows the rows in gcPreview
		/// without saving anything.
		/// </summary>
		private void Preview()
		{
			SplashScreenManager.ShowForm(typeof(WaitKtLesen));
			SplashScreenManager.Default.SetWaitFormDescription("Lese CSV-Daten");

			try
			{
				CsvImportWorker worker = new CsvImportWorker();
				// Until ResetMapping has run, DataSource is still the type set in the designer, so
				// mapping is null here.
				List<FeldMapping> mapping = bsMap.DataSource as List<FeldMapping>;
				if (IstPersonenImport())
				{
					gcPreview.DataSource = worker.Import<Person>(mapping, dfImportPfad.Text, cbFeldNamenVorhanden.Checked, dfFeldTrenn.Text, dfDezTrenn.Text, dfDatumsFormat.Text, (int)rgKey.EditValue, GetSelectedEncoding());
				}
				else
				{
					gcPreview.DataSource = worker.Import<Artikel>(mapping, dfImportPfad.Text, cbFeldNamenVorhanden.Checked, dfFeldTrenn.Text, dfDezTrenn.Text, dfDatumsFormat.Text, (int)rgKey.EditValue, GetSelectedEncoding());
				}
			}
			catch (System.Exception ex)
			{
				// The wait form is closed before the message box so the error is not hidden behind
				// it. The return skips the second CloseForm.
				SplashScreenManager.CloseForm();
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			SplashScreenManager.CloseForm();
		}

		/// <summary>
		/// Asks for confirmation, then parses the file again rather than reusing the preview, so
		/// the saved rows always match the current options.
		/// </summary>
		private void Import()
		{
			if (MessageBox.Show("Möchten Sie die Daten jetzt importieren?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			SplashScreenManager.ShowForm(typeof(WaitKtLesen));
			SplashScreenManager.Default.SetWaitFormDescription("Importiere CSV-Daten");

			CsvImportWorker worker = new CsvImportWorker();
			List<FeldMapping> mapping = bsMap.DataSource as List<FeldMapping>;
			// Holds the number of parsed rows passed to the save call. If parsing or saving
			// throws, the error is shown and no count is reported.
			int anzahl = 0;
			try
			{
				if (IstPersonenImport())
				{
					List<Person> personen = worker.Import<Person>(mapping, dfImportPfad.Text, cbFeldNamenVorhanden.Checked, dfFeldTrenn.Text, dfDezTrenn.Text, dfDatumsFormat.Text, (int)rgKey.EditValue, GetSelectedEncoding());
					gcPreview.DataSource = personen;
					worker.SaveKunden(personen);
					anzahl = personen.Count;
				}
				else
				{
					List<Artikel> artikel = worker.Import<Artikel>(mapping, dfImportPfad.Text, cbFeldNamenVorhanden.Checked, dfFeldTrenn.Text, dfDezTrenn.Text, dfDatumsFormat.Text, (int)rgKey.EditValue, GetSelectedEncoding());
					gcPreview.DataSource = artikel;
					worker.SaveArtikel(artikel);
					anzahl = artikel.Count;
				}
			}
			catch (System.Exception ex)
			{
				SplashScreenManager.CloseForm();
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			SplashScreenManager.CloseForm();
			MessageBox.Show(string.Format("Import abgeschlossen.\n{0} Datensätze importiert.", anzahl), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Only a confirmed choice changes the path and rebuilds the mapping. Cancelling leaves
		/// both untouched.
		/// </summary>
		private void ChooseFile()
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "CSV-Dateien (*.csv)|*.csv|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
				dlg.FilterIndex = 0;
				dlg.Multiselect = false;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					dfImportPfad.Text = dlg.FileName;
					// Column names come from the newly chosen file, so the mapping is rebuilt from
					// them.
					ResetMapping();
				}
			}
		}

		private void TabControlOnSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs tabPageChangedEventArgs)
		{
			// Changing the target combo alone does nothing; the rebuild waits for the next tab
			// change. This check runs before Preview so the preview uses the rebuilt mapping.
			if (cmbZiel.SelectedIndex != _oldSelectedIndex)
			{
				ResetMapping();
			}
			_oldSelectedIndex = cmbZiel.SelectedIndex;

			if (tabPageChangedEventArgs.Page == tabPreview)
			{
				Preview();
			}
		}

		/// <summary>
		/// Replaces the mapping list, discarding any assignments the user made, with a fresh one
		/// for the current target.
		/// </summary>
		private void ResetMapping()
		{
			CsvImportWorker worker = new CsvImportWorker();
			if (IstPersonenImport())
			{
				bsMap.DataSource = worker.GetKundeFeldMappingListe();
			}
			else
			{
				bsMap.DataSource = worker.GetArtikelFeldMappingListe();
			}
			gcMap.DataSource = bsMap;

			// The cast relies on the CsvFeldName column's ColumnEdit being the combo repository
			// item set in the designer.
			DevExpress.XtraEditors.Repository.RepositoryItemComboBox csvFeldCombo = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)gvMap.Columns["CsvFeldName"].ColumnEdit;
			csvFeldCombo.Items.Clear();
			// The field names are read from the file using the current path, header flag, field
			// separator and encoding.
			csvFeldCombo.Items.AddRange(worker.GetImportFieldNames(dfImportPfad.Text, cbFeldNamenVorhanden.Checked, dfFeldTrenn.Text, GetSelectedEncoding()));
		}

		private bool IstPersonenImport()
		{
			// Any index other than 0, including -1, is treated as an article import.
			return cmbZiel.SelectedIndex == 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The constructor overrides cmbZiel's items and the editor defaults after
		/// this runs.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			tabQuelleZiel = new DevExpress.XtraTab.XtraTabPage();
			cmbEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
			cbFeldNamenVorhanden = new DevExpress.XtraEditors.CheckEdit();
			dfDatumsFormat = new DevExpress.XtraEditors.TextEdit();
			dfDezTrenn = new DevExpress.XtraEditors.TextEdit();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			labelControl5 = new DevExpress.XtraEditors.LabelControl();
			dfFeldTrenn = new DevExpress.XtraEditors.TextEdit();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			labelControl3 = new DevExpress.XtraEditors.LabelControl();
			dfImportPfad = new DevExpress.XtraEditors.ButtonEdit();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			cmbZiel = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			tabMap = new DevExpress.XtraTab.XtraTabPage();
			gcMap = new DevExpress.XtraGrid.GridControl();
			bsMap = new System.Windows.Forms.BindingSource(components);
			gvMap = new DevExpress.XtraGrid.Views.Grid.GridView();
			colCsvFeldName = new DevExpress.XtraGrid.Columns.GridColumn();
			repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			colMini302FeldName = new DevExpress.XtraGrid.Columns.GridColumn();
			groupControl1 = new DevExpress.XtraEditors.GroupControl();
			rgKey = new DevExpress.XtraEditors.RadioGroup();
			tabPreview = new DevExpress.XtraTab.XtraTabPage();
			gcPreview = new DevExpress.XtraGrid.GridControl();
			gvPreview = new DevExpress.XtraGrid.Views.Grid.GridView();
			pbStart = new DevExpress.XtraEditors.SimpleButton();
			pbCancel = new DevExpress.XtraEditors.SimpleButton();
			pbRefreshPreview = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
			xtraTabControl1.SuspendLayout();
			tabQuelleZiel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cmbEncoding.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cbFeldNamenVorhanden.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dfDatumsFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dfDezTrenn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dfFeldTrenn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dfImportPfad.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbZiel.Properties)).BeginInit();
			tabMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gcMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bsMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gvMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
			groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(rgKey.Properties)).BeginInit();
			tabPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gcPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gvPreview)).BeginInit();
			SuspendLayout();
			// 
			// xtraTabControl1
			// 
			xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			xtraTabControl1.Location = new System.Drawing.Point(12, 48);
			xtraTabControl1.Name = "xtraTabControl1";
			xtraTabControl1.SelectedTabPage = tabQuelleZiel;
			xtraTabControl1.Size = new System.Drawing.Size(485, 399);
			xtraTabControl1.TabIndex = 0;
			xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabQuelleZiel, tabMap, tabPreview });
			// 
			// tabQuelleZiel
			// 
			tabQuelleZiel.Controls.Add(cmbEncoding);
			tabQuelleZiel.Controls.Add(cbFeldNamenVorhanden);
			tabQuelleZiel.Controls.Add(dfDatumsFormat);
			tabQuelleZiel.Controls.Add(dfDezTrenn);
			tabQuelleZiel.Controls.Add(labelControl6);
			tabQuelleZiel.Controls.Add(labelControl5);
			tabQuelleZiel.Controls.Add(dfFeldTrenn);
			tabQuelleZiel.Controls.Add(labelControl4);
			tabQuelleZiel.Controls.Add(labelControl3);
			tabQuelleZiel.Controls.Add(dfImportPfad);
			tabQuelleZiel.Controls.Add(labelControl2);
			tabQuelleZiel.Controls.Add(cmbZiel);
			tabQuelleZiel.Controls.Add(labelControl1);
			tabQuelleZiel.Name = "tabQuelleZiel";
			tabQuelleZiel.Size = new System.Drawing.Size(479, 371);
			tabQuelleZiel.Text = "Quelle/Ziel";
			// 
			// cmbEncoding
			// 
			cmbEncoding.Location = new System.Drawing.Point(210, 222);
			cmbEncoding.Name = "cmbEncoding";
			cmbEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cmbEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cmbEncoding.Size = new System.Drawing.Size(100, 20);
			cmbEncoding.TabIndex = 7;
			// 
			// cbFeldNamenVorhanden
			// 
			cbFeldNamenVorhanden.Location = new System.Drawing.Point(67, 191);
			cbFeldNamenVorhanden.Name = "cbFeldNamenVorhanden";
			cbFeldNamenVorhanden.Properties.Caption = "Erste Zeile der Datei enthält Feldnamen";
			cbFeldNamenVorhanden.Size = new System.Drawing.Size(235, 19);
			cbFeldNamenVorhanden.TabIndex = 6;
			// 
			// dfDatumsFormat
			// 
			dfDatumsFormat.Location = new System.Drawing.Point(210, 165);
			dfDatumsFormat.Name = "dfDatumsFormat";
			dfDatumsFormat.Size = new System.Drawing.Size(100, 20);
			dfDatumsFormat.TabIndex = 5;
			// 
			// dfDezTrenn
			// 
			dfDezTrenn.Location = new System.Drawing.Point(210, 139);
			dfDezTrenn.Name = "dfDezTrenn";
			dfDezTrenn.Size = new System.Drawing.Size(50, 20);
			dfDezTrenn.TabIndex = 5;
			// 
			// labelControl6
			// 
			labelControl6.Location = new System.Drawing.Point(69, 230);
			labelControl6.Name = "labelControl6";
			labelControl6.Size = new System.Drawing.Size(78, 13);
			labelControl6.TabIndex = 4;
			labelControl6.Text = "Datei-Codierung";
			// 
			// labelControl5
			// 
			labelControl5.Location = new System.Drawing.Point(69, 168);
			labelControl5.Name = "labelControl5";
			labelControl5.Size = new System.Drawing.Size(68, 13);
			labelControl5.TabIndex = 4;
			labelControl5.Text = "Datumsformat";
			// 
			// dfFeldTrenn
			// 
			dfFeldTrenn.Location = new System.Drawing.Point(210, 113);
			dfFeldTrenn.Name = "dfFeldTrenn";
			dfFeldTrenn.Size = new System.Drawing.Size(50, 20);
			dfFeldTrenn.TabIndex = 5;
			// 
			// labelControl4
			// 
			labelControl4.Location = new System.Drawing.Point(69, 142);
			labelControl4.Name = "labelControl4";
			labelControl4.Size = new System.Drawing.Size(98, 13);
			labelControl4.TabIndex = 4;
			labelControl4.Text = "Dezimaltrennzeichen";
			// 
			// labelControl3
			// 
			labelControl3.Location = new System.Drawing.Point(69, 116);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new System.Drawing.Size(82, 13);
			labelControl3.TabIndex = 4;
			labelControl3.Text = "Feldtrennzeichen";
			// 
			// dfImportPfad
			// 
			dfImportPfad.Location = new System.Drawing.Point(69, 69);
			dfImportPfad.Name = "dfImportPfad";
			dfImportPfad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			dfImportPfad.Size = new System.Drawing.Size(309, 20);
			dfImportPfad.TabIndex = 3;
			// 
			// labelControl2
			// 
			labelControl2.Location = new System.Drawing.Point(13, 72);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new System.Drawing.Size(45, 13);
			labelControl2.TabIndex = 2;
			labelControl2.Text = "aus Datei";
			// 
			// cmbZiel
			// 
			cmbZiel.EditValue = "Artikel";
			cmbZiel.Location = new System.Drawing.Point(69, 25);
			cmbZiel.Name = "cmbZiel";
			cmbZiel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cmbZiel.Properties.Items.AddRange(new object[] { "Artikel", "Kunden" });
			cmbZiel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cmbZiel.Size = new System.Drawing.Size(100, 20);
			cmbZiel.TabIndex = 1;
			// 
			// labelControl1
			// 
			labelControl1.Location = new System.Drawing.Point(13, 28);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(50, 13);
			labelControl1.TabIndex = 0;
			labelControl1.Text = "Importiere";
			// 
			// tabMap
			// 
			tabMap.Controls.Add(gcMap);
			tabMap.Controls.Add(groupControl1);
			tabMap.Name = "tabMap";
			tabMap.Size = new System.Drawing.Size(479, 371);
			tabMap.Text = "Feldzuordnung";
			// 
			// gcMap
			// 
			gcMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			gcMap.DataSource = bsMap;
			gcMap.Location = new System.Drawing.Point(6, 126);
			gcMap.MainView = gvMap;
			gcMap.Name = "gcMap";
			gcMap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox1 });
			gcMap.Size = new System.Drawing.Size(468, 242);
			gcMap.TabIndex = 1;
			gcMap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvMap });
			// 
			// bsMap
			// 
			bsMap.DataSource = typeof(CsvImport.FeldMapping);
			// 
			// gvMap
			// 
			gvMap.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCsvFeldName, colMini302FeldName });
			gvMap.GridControl = gcMap;
			gvMap.Name = "gvMap";
			gvMap.OptionsCustomization.AllowFilter = false;
			gvMap.OptionsCustomization.AllowGroup = false;
			gvMap.OptionsCustomization.AllowSort = false;
			gvMap.OptionsMenu.EnableColumnMenu = false;
			gvMap.OptionsView.ShowGroupPanel = false;
			// 
			// colCsvFeldName
			// 
			colCsvFeldName.ColumnEdit = repositoryItemComboBox1;
			colCsvFeldName.FieldName = "CsvFeldName";
			colCsvFeldName.Name = "colCsvFeldName";
			colCsvFeldName.Visible = true;
			colCsvFeldName.VisibleIndex = 0;
			// 
			// repositoryItemComboBox1
			// 
			repositoryItemComboBox1.AutoHeight = false;
			repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// colMini302FeldName
			// 
			colMini302FeldName.FieldName = "Mini302FeldName";
			colMini302FeldName.Name = "colMini302FeldName";
			colMini302FeldName.Visible = true;
			colMini302FeldName.VisibleIndex = 1;
			// 
			// groupControl1
			// 
			groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			groupControl1.Controls.Add(rgKey);
			groupControl1.Location = new System.Drawing.Point(4, 4);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new System.Drawing.Size(472, 115);
			groupControl1.TabIndex = 0;
			groupControl1.Text = "Schlüssel (Kunden-/Artikelnummer)";
			// 
			// rgKey
			// 
			rgKey.Dock = System.Windows.Forms.DockStyle.Fill;
			rgKey.Location = new System.Drawing.Point(2, 21);
			rgKey.Name = "rgKey";
			rgKey.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Neue Schlüsselnummer vergeben"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Nicht importieren, wenn der Schlüssel schon in Mini302 vorhanden ist"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Mini302-Daten ersetzen, wenn der Schlüssel schon in Mini302 vorhanden ist") });
			rgKey.Size = new System.Drawing.Size(468, 92);
			rgKey.TabIndex = 0;
			// 
			// tabPreview
			// 
			tabPreview.Controls.Add(gcPreview);
			tabPreview.Name = "tabPreview";
			tabPreview.Size = new System.Drawing.Size(479, 371);
			tabPreview.Text = "Vorschau";
			// 
			// gcPreview
			// 
			gcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			gcPreview.Location = new System.Drawing.Point(0, 0);
			gcPreview.MainView = gvPreview;
			gcPreview.Name = "gcPreview";
			gcPreview.Size = new System.Drawing.Size(479, 371);
			gcPreview.TabIndex = 0;
			gcPreview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPreview });
			// 
			// gvPreview
			// 
			gvPreview.GridControl = gcPreview;
			gvPreview.Name = "gvPreview";
			// 
			// pbStart
			// 
			pbStart.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			pbStart.Location = new System.Drawing.Point(316, 460);
			pbStart.Name = "pbStart";
			pbStart.Size = new System.Drawing.Size(100, 23);
			pbStart.TabIndex = 1;
			pbStart.Text = "Import starten";
			// 
			// pbCancel
			// 
			pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			pbCancel.Location = new System.Drawing.Point(422, 460);
			pbCancel.Name = "pbCancel";
			pbCancel.Size = new System.Drawing.Size(75, 23);
			pbCancel.TabIndex = 1;
			pbCancel.Text = "Abbrechen";
			// 
			// pbRefreshPreview
			// 
			pbRefreshPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			pbRefreshPreview.Location = new System.Drawing.Point(13, 460);
			pbRefreshPreview.Name = "pbRefreshPreview";
			pbRefreshPreview.Size = new System.Drawing.Size(151, 23);
			pbRefreshPreview.TabIndex = 1;
			pbRefreshPreview.Text = "Vorschau aktualisieren";
			// 
			// CsvImportDlg
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(509, 495);
			Controls.Add(pbCancel);
			Controls.Add(pbRefreshPreview);
			Controls.Add(pbStart);
			Controls.Add(xtraTabControl1);
			Name = "CsvImportDlg";
			Text = "CsvImportDlg";
			((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
			xtraTabControl1.ResumeLayout(false);
			tabQuelleZiel.ResumeLayout(false);
			tabQuelleZiel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cmbEncoding.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cbFeldNamenVorhanden.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dfDatumsFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dfDezTrenn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dfFeldTrenn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dfImportPfad.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbZiel.Properties)).EndInit();
			tabMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(gcMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bsMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gvMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
			groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(rgKey.Properties)).EndInit();
			tabPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(gcPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gvPreview)).EndInit();
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage tabQuelleZiel;
		private DevExpress.XtraTab.XtraTabPage tabMap;
		private DevExpress.XtraEditors.TextEdit dfDezTrenn;
		private DevExpress.XtraEditors.TextEdit dfFeldTrenn;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ButtonEdit dfImportPfad;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit cmbZiel;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton pbStart;
		private DevExpress.XtraEditors.SimpleButton pbCancel;
		private DevExpress.XtraEditors.TextEdit dfDatumsFormat;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraGrid.GridControl gcMap;
		private DevExpress.XtraGrid.Views.Grid.GridView gvMap;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.RadioGroup rgKey;
		private System.Windows.Forms.BindingSource bsMap;
		private DevExpress.XtraGrid.Columns.GridColumn colCsvFeldName;
		private DevExpress.XtraGrid.Columns.GridColumn colMini302FeldName;
		private DevExpress.XtraEditors.CheckEdit cbFeldNamenVorhanden;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraEditors.ComboBoxEdit cmbEncoding;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraTab.XtraTabPage tabPreview;
		private DevExpress.XtraGrid.GridControl gcPreview;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPreview;
		private DevExpress.XtraEditors.SimpleButton pbRefreshPreview;
		/// <summary>
		/// Starts at -1 so the first tab change always builds the mapping, because no combo index
		/// equals -1 once an item is selected.
		/// </summary>
		private int _oldSelectedIndex = -1;
	}
}
