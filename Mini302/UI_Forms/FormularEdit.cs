using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Helpers.WinForms;
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.UI_Forms
{
	/// <summary>
	/// Kapselt das Designer-Window, um aus der Anwendung Formulare erstellen zu können.
	/// </summary>
	public partial class FormularEdit : PinPanelChildV2
	{
		#region member

		/// <summary>
		/// Der aktuelle Datenbankkontext
		/// </summary>
		private Mini302Context _con;

		/// <summary>
		/// Die verwalteten Formularen
		/// </summary>
		private BindingList<Pin.Mini302.Datenbank.Daten.Formular> _formulare;

		#endregion member

		/// <summary>
		/// Erzeugt eine neue Instanz dieses Panels
		/// </summary>
		public FormularEdit()
			: this(0)
		{
		}

		/// <summary>
		/// Erzeugt eine neue Instanz dieses Panels
		/// </summary>
		/// <param name="menueId">kann ggf. eine dem Panel zugeordnete Menu-ID aufnehmen</param>
		public FormularEdit(int menueId)
			: base(menueId)
		{
			InitializeComponent();

			// Standard buttons are not created automatically. SetToolStripButtons adds Close, Save
			// and Delete itself.
			this.CreateStandardButtons = false;
			this.ShowToolBar = true;
			this.ShowTitle = true;
			this.TitleText = "Formulare bearbeiten";
			this.MaskeIcon = Pin.Mini302.Resources.Icons.layout;

			gvForm.DoubleClick += GvForm_DoubleClick;

			SetToolStripButtons();
			// The context opened in OnFirstActivatePanel is released when the panel is disposed.
			Disposed += FormularEdit_Disposed;
		}

		#region export import

		/// <summary>
		/// Exportiert das in der Maske aktuell ausgewaehlte Formular
		/// </summary>
		private void ExportFormular()
		{
			Datenbank.Daten.Formular formular = bsFormulare.Current as Datenbank.Daten.Formular;
			if (formular == null)
				return;

			// Formulars loaded from files (FromFile) cannot be exported, edited or deleted. Only
			// user-defined ones from the database can.
			if (formular.FromFile)
			{
				MessageBox.Show("Nur benutzerdefinierte Formulare können exportiert werden.",
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				return;
			}

			// Characters invalid in file names are removed from the formular name. For example,
			// "Rechnung A/B" becomes "Rechnung AB". ChangeExtension then replaces the text after
			// the last dot, so "Vorlage 1.2" is offered as "Vorlage 1.repx".
			string fileName = Path.GetInvalidFileNameChars().Aggregate(formular.Name, (current, c) => current.Replace(c.ToString(), string.Empty));

			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.FileName = Path.ChangeExtension(fileName, "repx");
				dlg.Title = "Datei zum Export auswählen";
				PrepareFileDialog(dlg);
				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				fileName = dlg.FileName;
			}

			// Layout ermitteln
			FormularWorker.LoadFormularLayout(formular);

			// Reportlayout in ausgewählte Datei schreiben
			try
			{
				// The layout is loaded before this write. If the write fails, the export stops and
				// no .txt file is written.
				File.WriteAllBytes(fileName, formular.Layout);
			}
			catch (Exception ex)
			{
				TordaLia.Logger.Warn(string.Format("Fehler beim Exportieren eines Formularlayouts \"{0}\"", fileName), ex);
				MessageBox.Show(string.Format("Beim Exportieren des Formulars ist folgender Fehler aufgetreten:\n{0}\nDie Exportdatei wurde nicht erstellt.", ex.Message),
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
				return;
			}

			// Beschreibung ermitteln
			string desc = string.IsNullOrWhiteSpace(formular.Beschreibung)
				? formular.Name
				: formular.Beschreibung;

			// Beschreibungstext in .txt Datei schreiben
			string descFile = Path.ChangeExtension(fileName, "txt");
			// A failed description file is only a warning. The .repx file stays, and the success
			// message below is still shown.
			try
			{
				File.WriteAllText(descFile, desc);
			}
			catch (Exception ex)
			{
				TordaLia.Logger.Warn(string.Format("Fehler beim Exportieren der Layoutsbeschreibung \"{0}\"", descFile), ex);
				MessageBox.Show(string.Format("Beim Exportieren der Formularbeschreibung ist folgender Fehler aufgetreten:\n{0}\nDie Formulardatei \"{1}\" wurde trotzdem erstellt. Die Formularbeschreibung ist lediglich eine zusätzliche Datei, die genauere Angaben zum Formular macht. Auf diese kann aber auch verzichtet werden.", ex.Message, fileName),
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}

			MessageBox.Show(string.Format("Das Formularlayout wurde in die Datei \n{0}\nexportiert.", fileName),
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Importiert ein Formular aus einer Datei.
		/// </summary>
		private void ImportFormular()
		{
			Datenbank.Daten.Formular formular = new Datenbank.Daten.Formular();

			string fileName = string.Empty;
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Title = "Reportdatei zum Import auswählen";
				PrepareFileDialog(dlg);

				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				fileName = dlg.FileName;
				// Name and description default to the file name without its extension. A readable,
				// non-blank .txt file with the same base name replaces the description. Any error
				// reading that file is ignored.
				formular.Name = Path.GetFileNameWithoutExtension(fileName);
				formular.Beschreibung = formular.Name;
			}

			// Kategorie abfragen
			using (FormularTypSelectDlg dlg = new FormularTypSelectDlg())
			{
				if (dlg.ShowDialog() == DialogResult.Cancel)
					return;

				// The type comes from the user's choice, not from the file.
				formular.Typ = (int)(dlg.FormularTyp);
			}

			// Versuchen, eine Beschreibung aus einer Textdatei zu lesen
			string descFile = Path.ChangeExtension(fileName, "txt");
			try
			{
				string tmp = File.ReadAllText(descFile);
				if (!string.IsNullOrWhiteSpace(tmp))
					formular.Beschreibung = tmp;
			}
			catch { }  // Fehler ignorieren

			// Formular aus Datei lesen
			try
			{
				formular.Layout = File.ReadAllBytes(fileName);
			}
			catch (Exception ex)
			{
				TordaLia.Logger.Warn(string.Format("Fehler beim Importieren eines Formularlayouts \"{0}\"", fileName), ex);
				MessageBox.Show(string.Format("Beim Importieren des Formulars ist folgender Fehler aufgetreten:\n{0}\nDas Formular wurde nicht importiert.", ex.Message),
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
				return;
			}
			// The formular is only added to the list. It reaches the database when Save runs.
			_formulare.Add(formular);
			Dirty = true;
		}

		#endregion export import

		#region formedit

		/// <summary>
		/// Startet das DevExpress Editorfenster
		/// </summary>
		/// <param name="doNotAsk">wenn true, wird das ausgewählte Formular ohne Rückfrage kopiert</param>
		private void AddNewFormular(bool doNotAsk)
		{
			// doNotAsk is true when EditFormular has already asked. Yes copies the selected
			// formular. No falls through to a blank formular of a chosen type. Cancel aborts.
			Datenbank.Daten.Formular newFormular = null;

			// Soll ein neues Formular auf Basis eines vorhandenen erzeugt weren?
			if (bsFormulare.Current != null)
			{
				if (bsFormulare.Current is Datenbank.Daten.Formular source)
				{
					if (doNotAsk == true)
						newFormular = FormularWorker.CreateCopy(source);
					else
					{
						DialogResult res = MessageBox.Show(string.Format(
						"Möchten Sie das gewählte Formular \"{0}\" als Basis für das neue Formular verwenden?",
						source.Name),
						Application.ProductName,
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);

						if (res == DialogResult.Cancel)
							return;

						if (res == DialogResult.Yes)
							newFormular = FormularWorker.CreateCopy(source);
					}
				}
			}

			// Kein neues Formular erzeugt? Kategorie abfragen und neues Formular anlegen.
			if (newFormular == null)
			{
				using (FormularTypSelectDlg dlg = new FormularTypSelectDlg())
				{
					if (dlg.ShowDialog() == DialogResult.Cancel)
						return;

					newFormular = new Datenbank.Daten.Formular()
					{
						Typ = (int)(dlg.FormularTyp),
						Name = "neues Formular"
					};
				}
			}

			// Designer starten
			if (FormularWorker.RunFormDesigner(newFormular))
			{
				// The formular is kept only if the designer reports success.
				_formulare.Add(newFormular);
				Dirty = true;
			}
		}

		/// <summary>
		/// Ruft den DevExpress-Designer auf um das aktuell ausgewählte Formular zur Bearbeitung zu öffnen.
		/// </summary>
		private void EditFormular()
		{
			Datenbank.Daten.Formular formular = bsFormulare.Current as Datenbank.Daten.Formular;
			if (formular == null)
				return;

			if (formular.FromFile)
			{
				if (DialogResult.No == MessageBox.Show(string.Format(
					"Nur benutzerdefinierte Formulare können bearbeitet werden.\nSie können jedoch ein neues Formular auf Basis des ausgewählten Formulars \"{0}\" erstellen.\nWollen Sie das jetzt tun?",
					formular.Name),
					Application.ProductName,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question))
					return;

				AddNewFormular(true);
				return;
			}

			FormularWorker.RunFormDesigner(formular);
			// Dirty is set whatever the designer returns.
			Dirty = true;
		}

		/// <summary>
		/// Löscht das aktuell angezeigte Formular
		/// </summary>
		private void MarkCurrentForDelete()
		{
			Datenbank.Daten.Formular formular = bsFormulare.Current as Datenbank.Daten.Formular;
			if (formular == null)
				return;

			if (formular.FromFile)
			{
				MessageBox.Show("Nur benutzerdefinierte Formular können gelöscht werden.",
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
			// Delete only toggles the mark, so a second Delete clears it. Rows with the mark are
			// shown struck out (see OnFirstActivatePanel).
			formular.MarkDeleted = !formular.MarkDeleted;
			Dirty = true;
		}

		/// <summary>
		/// Speichert alle benutzerdefinierten Formulare in der Datenbank
		/// </summary>
		/// <returns>true, wenn gespeichert wurde</returns>
		private bool Save()
		{
			// Each save uses its own short-lived context. Formulars from files are skipped.
			// FormularId 0 means insert. Any other ID is attached and marked Modified as a whole,
			// so all its columns are written.
			using (Mini302Context con = new Mini302Context(false))
			{
				foreach (Datenbank.Daten.Formular formular in _formulare)
				{
					if (formular.FromFile)
						continue;

					if (formular.FormularId == 0)
						con.Formulare.Add(formular);
					else
					{
						con.Formulare.Attach(formular);
						con.Entry(formular).State = EntityState.Modified;
					}
				}
				con.ChangeTracker.DetectChanges();
				con.SaveChanges();
			}
			// Dirty is cleared only after SaveChanges has returned. This method always returns
			// true. Exceptions from saving propagate to the caller.
			Dirty = false;
			return true;
		}

		#endregion formedit

		#region EventHandler

		/// <summary>
		/// Wird beim ersten Aktivieren des Panels aufgerufen
		/// </summary>
		public override void OnFirstActivatePanel()
		{
			_con = new Mini302Context(false);

			// The data is loaded on first activation rather than in the constructor. The
			// strike-out format is set up before the binding source gets its data.
			_formulare = new BindingList<Datenbank.Daten.Formular>(FormularWorker.GetAlleFormulare());

			new PinXtraGridFormater().FormatDeletedAsStrikeOut(gvForm, "MarkDeleted");

			bsFormulare.DataSource = _formulare;
		}

		/// <summary>
		/// fügt die Standardbuttons sowie die Buttons für neues Formular, Export und Import in die Symbolleiste ein.
		/// </summary>
		private void SetToolStripButtons()
		{
			// Speicheroperationen
			AddStandardToolbarButton(PinMaskeButtons.Close);
			AddStandardToolbarButton(PinMaskeButtons.Save);
			AddStandardToolbarButton(PinMaskeButtons.Delete).ToolTipText = "Ausgewähltes Formular löschen";

			// Separator
			PanelToolStrip.Items.Add(new ToolStripSeparator());

			// Aktionen
			ToolStripButton btnNew = new ToolStripButton("Neues Formular",
				global::Pin.Mini302.Resources.Icons.vcard,
				null,
				"FORMNEU");
			btnNew.ToolTipText = "Ein neues Formular auf Basis eines vorhandenen Formulars erzeugen.";
			PanelToolStrip.Items.Add(btnNew);

			// Separator
			PanelToolStrip.Items.Add(new ToolStripSeparator());

			// Export einer vorhandenen Formulardatei
			ToolStripButton btnExport = new ToolStripButton("Formular exportieren",
				global::Pin.Mini302.Resources.Icons.disk_upload,
				null,
				"EXPORT");
			btnExport.ToolTipText = "Formular als Datei exportieren";
			PanelToolStrip.Items.Add(btnExport);

			// Import vorhandener Formulardateien
			ToolStripButton btnImport = new ToolStripButton("Formular importieren",
				global::Pin.Mini302.Resources.Icons.disk_download,
				null,
				"IMPORT");
			btnImport.ToolTipText = "Formular aus einer Datei importieren.";
			PanelToolStrip.Items.Add(btnImport);
		}

		#endregion EventHandler

		#region events

		/// <summary>
		/// Abfangen von Reaktionen auf Toolstripbuttonklicks
		/// </summary>
		/// <param name="e">Angaben, auf welchen Button geklickt wurde</param>
		protected override void PanelToolStripClicked(System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// These names must match the button names given in SetToolStripButtons. A successful
			// save also closes the panel.
			if (e.ClickedItem.Name == "FORMNEU")
				AddNewFormular(false);
			else if (e.ClickedItem.Name == "EXPORT")
				ExportFormular();
			else if (e.ClickedItem.Name == "IMPORT")
				ImportFormular();

			else if (e.ClickedItem.Name == PinMaskeButtons.Save.ToString())
			{
				if (Save())
					this.Close();
			}
			else if (e.ClickedItem.Name == PinMaskeButtons.Delete.ToString())
				MarkCurrentForDelete();
			else if (e.ClickedItem.Name == "TESTXML")  // keine Übersetzung erforderlich
				TestXmlExport();
			else
				base.PanelToolStripClicked(e);
		}

		/// <summary>
		/// Speichert das Layout des ausgewählten Formulars testweise als XML-Datei.
		/// </summary>
		private void TestXmlExport()
		{
			Datenbank.Daten.Formular formular = bsFormulare.Current as Datenbank.Daten.Formular;
			if (formular == null)
				return;

			FormularWorker.LoadFormularLayout(formular);
			var report = FormularWorker.GetReportFromFormularTyp((FormularTyp)formular.Typ);
			report.SaveLayoutToXml(@"c:\m302test.xml");
		}

		/// <summary>
		/// Handler des Grid-Ereignisses <c>DoubleClick</c>
		/// </summary>
		/// <param name="sender">Quelle des Ereignisses</param>
		/// <param name="e">Ereignisargumente</param>
		private void GvForm_DoubleClick(object sender, EventArgs e)
		{
			EditFormular();
		}

		/// <summary>
		/// Handler des Forms-Ereignisses <c>Disposed</c>
		/// </summary>
		/// <param name="sender">Quelle des Ereignisses</param>
		/// <param name="e">Ereignisargumente</param>
		private void FormularEdit_Disposed(object sender, EventArgs e)
		{
			if (_con != null)
				_con.Dispose();
		}

		#endregion events

		#region helper

		private void PrepareFileDialog(FileDialog dlg)
		{
			dlg.Filter = "Formulardefinitionen (*.repx)|*.repx|Alle Dateien (*.*)|*.*";
			// FilterIndex is 1-based, so 1 selects the *.repx filter.
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
		}

		#endregion helper
	}
}
