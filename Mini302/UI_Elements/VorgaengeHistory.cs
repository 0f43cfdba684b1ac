/*
 * Shows a person's history in two read-only grids placed side by side. The left grid lists dated
 * header records grouped by type text and year, with an amount total on each group row. The right
 * grid lists sold positions from Rezept or Auftrag headers. LoadData must be called after
 * construction: it sets the grid options, then for a nonzero id runs two queries, each in its own
 * context, and binds the resulting in-memory lists. Double-clicking a left row opens that header
 * in an editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Helper;

namespace Pin.Mini302.UI_Elements
{
	public class VorgaengeHistory : XtraUserControl
	{
		/// <summary>
		/// Indexed by data source row index in the double-click handler, so it must stay the exact
		/// list bound to gcVorgang.
		/// </summary>
		private List<HistoryData> _historyData;
		private List<ArtikelData> _artikelData;

		private IContainer components;
		private DevExpress.XtraGrid.GridControl gcVorgang;
		private GridView gvVorgang;
		private SplitContainerControl splitContainerControl1;
		private DevExpress.XtraGrid.GridControl gcArtikel;
		private GridView gvArtikel;

		public VorgaengeHistory()
		{
			InitializeComponent();
		}

		public void LoadData(int personId)
		{
			gvVorgang.OptionsView.ShowGroupPanel = false;
			gvVorgang.OptionsBehavior.ReadOnly = true;
			gvVorgang.OptionsBehavior.Editable = false;
			gvArtikel.OptionsView.ShowGroupPanel = false;
			gvArtikel.OptionsBehavior.ReadOnly = true;
			gvArtikel.OptionsBehavior.Editable = false;

			// With id 0 both grids stay unbound, and the double-click handler is never attached,
			// because only LoadVorgangHistory wires it.
			if (personId == 0)
				return;
			LoadVorgangHistory(personId);
			LoadArtikelHistory(personId);
		}

		private void LoadArtikelHistory(int personId)
		{
			using (var db = new Mini302Context(false))
			{
				db.Configuration.AutoDetectChangesEnabled = false;
				// Keeps positions with a positive quantity where neither the position nor its
				// header has DlDat set, and only dated headers of the two types for this person.
				// Because null dates are excluded, the DateTime cast below cannot fail.
				var positionen = db.Positionen
					.Where(p =>
						p.DlDat == null &&
						p.Kopf.DlDat == null &&
						p.Menge > 0 &&
						(p.Kopf.Typ == (int)KopfTyp.Rezept || p.Kopf.Typ == (int)KopfTyp.Auftrag) &&
						p.Kopf.Datum != null &&
						p.Kopf.PersonId == personId).ToList();
				_artikelData = new List<ArtikelData>(positionen.Count);
				foreach (var position in positionen)
					_artikelData.Add(new ArtikelData
					{
						Datum = (DateTime)position.Kopf.Datum, 
						Artikel = position.Artikeldaten.ToString(),
						Menge = position.Menge,
						EinzelPreis = position.EinzelPreisBrutto
					});

				gcArtikel.DataSource = _artikelData;
				// The column is created from the ArtikelData property of the same name, so
				// renaming that property breaks this string lookup.
				gvArtikel.Columns["Datum"].SortIndex = 0;
			}
		}

		private void LoadVorgangHistory(int personId)
		{
			using (var db = new Mini302Context(false))
			{
				db.Configuration.AutoDetectChangesEnabled = false;
				// Unlike the article query, this one includes headers of every type.
				var koepfe = db.Koepfe.Where(k => k.DlDat == null && k.PersonId == personId && k.Datum != null).ToList();
				_historyData = new List<HistoryData>(koepfe.Count);
				foreach (var kopf in koepfe)
					_historyData.Add(new HistoryData
					{
						Art = KopfWorker.GetKopfTypText(kopf.Typ),
						Jahr = ((DateTime)kopf.Datum).Year,
						Vorgang = string.Format("{0} vom {1:d}", kopf.ExtKopfNo, (DateTime)kopf.Datum),
						Betrag = kopf.AktiveRezeptPositionen.Sum(p=>p.GesamtPreisBrutto),
						KopfId = kopf.KopfId
					});

				gcVorgang.DataSource = _historyData;
				gvVorgang.Columns["KopfId"].Visible = false;
				// Art becomes group level 0 and Jahr becomes level 1; these are the levels that
				// gvVorgang_GroupLevelStyle styles.
				gvVorgang.Columns["Art"].GroupIndex = 0;
				gvVorgang.Columns["Jahr"].GroupIndex = 1;
				gvVorgang.Columns["Vorgang"].SortIndex = 0;
				gvVorgang.Columns["Betrag"].DisplayFormat.FormatType = FormatType.Numeric;
				gvVorgang.Columns["Betrag"].DisplayFormat.FormatString = "c2";
				// Adds the Betrag total to each group row; amounts of 10 and 5.50 show " (gesamt:
				// 15.50)" in currency format.
				var summary = new DevExpress.XtraGrid.GridGroupSummaryItem();
				summary.FieldName = "Betrag";
				summary.SummaryType = DevExpress.Data.SummaryItemType.Sum;
				summary.DisplayFormat = " (gesamt: {0:c2})";
				gvVorgang.GroupSummary.Add(summary);
			}
			gvVorgang.GroupLevelStyle += gvVorgang_GroupLevelStyle;
			gvVorgang.DoubleClick += gvVorgang_DoubleClick;
		}

		void gvVorgang_DoubleClick(object sender, EventArgs e)
		{
			if (gvVorgang.FocusedRowHandle < 0) 
				return;
			// Grouping and sorting reorder the visible rows, so the row handle must be mapped back
			// to a list index. Group rows have negative handles and are rejected above.
			int dataSRn = gvVorgang.GetDataSourceRowIndex(gvVorgang.FocusedRowHandle);
			if(dataSRn < 0 | dataSRn >= _historyData.Count)
				return;

			WindowCreator.OpenVorgangInEditor(_historyData[dataSRn].KopfId, this);
		}

		void gvVorgang_GroupLevelStyle(object sender, GroupLevelStyleEventArgs e)
		{
			// Levels deeper than 1 keep the default appearance.
			if (e.Level == 0)
				e.LevelAppearance = GetVorgangLevelAppearance();
			else if (e.Level == 1)
				e.LevelAppearance = GetJahrLevelAppearance();
		}

		/// <summary>
		/// A new object is built on every call, using the control's font family at 10 points.
		/// </summary>
		private AppearanceObject GetVorgangLevelAppearance()
		{
			AppearanceObject appearance = new AppearanceObject();
			appearance.Font = new Font(Font.FontFamily, 10);
			appearance.Options.UseFont = true;
			appearance.BackColor = Color.LightGoldenrodYellow;
			appearance.Options.UseBackColor = true;
			return appearance;
		}

		private AppearanceObject GetJahrLevelAppearance()
		{
			AppearanceObject appearance = new AppearanceObject();
			appearance.Font = new Font(Font.FontFamily, 9);
			appearance.Options.UseFont = true;
			appearance.BackColor = Color.Ivory;
			appearance.Options.UseBackColor = true;
			return appearance;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			gcVorgang = new DevExpress.XtraGrid.GridControl();
			gvVorgang = new GridView();
			splitContainerControl1 = new SplitContainerControl();
			gcArtikel = new DevExpress.XtraGrid.GridControl();
			gvArtikel = new GridView();
			((ISupportInitialize)gcVorgang).BeginInit();
			((ISupportInitialize)gvVorgang).BeginInit();
			((ISupportInitialize)splitContainerControl1).BeginInit();
			splitContainerControl1.SuspendLayout();
			((ISupportInitialize)gcArtikel).BeginInit();
			((ISupportInitialize)gvArtikel).BeginInit();
			SuspendLayout();
			// 
			// gcVorgang
			// 
			gcVorgang.Dock = DockStyle.Fill;
			gcVorgang.Location = new Point(0, 0);
			gcVorgang.MainView = gvVorgang;
			gcVorgang.Name = "gcVorgang";
			gcVorgang.Size = new Size(249, 294);
			gcVorgang.TabIndex = 0;
			gcVorgang.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvVorgang });
			// 
			// gvVorgang
			// 
			gvVorgang.GridControl = gcVorgang;
			gvVorgang.Name = "gvVorgang";
			// 
			// splitContainerControl1
			// 
			splitContainerControl1.Dock = DockStyle.Fill;
			splitContainerControl1.FixedPanel = SplitFixedPanel.None;
			splitContainerControl1.Location = new Point(0, 0);
			splitContainerControl1.Name = "splitContainerControl1";
			splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			splitContainerControl1.Panel1.Controls.Add(gcVorgang);
			splitContainerControl1.Panel1.ShowCaption = true;
			splitContainerControl1.Panel1.Text = "Vorgänge";
			splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			splitContainerControl1.Panel2.Controls.Add(gcArtikel);
			splitContainerControl1.Panel2.ShowCaption = true;
			splitContainerControl1.Panel2.Text = "Verkaufte Artikel";
			splitContainerControl1.Size = new Size(463, 317);
			splitContainerControl1.SplitterPosition = 253;
			splitContainerControl1.TabIndex = 1;
			splitContainerControl1.Text = "splitContainerControl1";
			// 
			// gcArtikel
			// 
			gcArtikel.Dock = DockStyle.Fill;
			gcArtikel.Location = new Point(0, 0);
			gcArtikel.MainView = gvArtikel;
			gcArtikel.Name = "gcArtikel";
			gcArtikel.Size = new Size(201, 294);
			gcArtikel.TabIndex = 0;
			gcArtikel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvArtikel });
			// 
			// gvArtikel
			// 
			gvArtikel.GridControl = gcArtikel;
			gvArtikel.Name = "gvArtikel";
			// 
			// VorgaengeHistory
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(splitContainerControl1);
			Name = "VorgaengeHistory";
			Size = new Size(463, 317);
			((ISupportInitialize)gcVorgang).EndInit();
			((ISupportInitialize)gvVorgang).EndInit();
			((ISupportInitialize)splitContainerControl1).EndInit();
			splitContainerControl1.ResumeLayout(false);
			((ISupportInitialize)gcArtikel).EndInit();
			((ISupportInitialize)gvArtikel).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// One row per header; the property names serve as the column field names used above.
		/// </summary>
		private class HistoryData
		{
			public string Art { get; set; }
			public int Jahr { get; set; }
			public string Vorgang { get; set; }
			public decimal Betrag { get; set; }
			public int KopfId { get; set; }
		}

		/// <summary>
		/// One row per qualifying position, sorted by Datum in the grid.
		/// </summary>
		private class ArtikelData
		{
			public DateTime Datum { get; set; }
			public string Artikel { get; set; }
			public decimal Menge { get; set; }
			public decimal EinzelPreis { get; set; }
		}

	}
}
