/*
 * Lists the messages for one egeko number whose DlDat is unset, newest first, in a grid above a
 * read-only memo that shows the Text of the current row. Grid and memo share one BindingSource.
 * Each time a message becomes current it is stamped as read and saved right away. The context
 * lives as long as the control and is disposed with it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Die Nachrichten zu einem eKV (egeko): Liste oben, Text der markierten Nachricht unten.
	/// Eine angezeigte Nachricht gilt als gelesen.
	/// </summary>
	public class RezeptEkvMailEdit : XtraUserControl
	{
		/// <summary>
		/// The listed mails stay tracked by this context, which is why SaveChanges in
		/// AlsGelesenMarkieren can persist a changed LeseDatum.
		/// </summary>
		private readonly Mini302Context _con = new Mini302Context(false);
		private readonly BindingSource _bsMail = new BindingSource();

		public RezeptEkvMailEdit(string egekoNummer)
		{
			var split = new SplitContainerControl { Dock = DockStyle.Fill, Horizontal = false, SplitterPosition = 160, Parent = this };
			var gcMail = new GridControl { Dock = DockStyle.Fill, DataSource = _bsMail };
			var gvMail = new GridView();
			gcMail.MainView = gvMail;
			gvMail.Columns.AddRange(new[]
			{
				new GridColumn { FieldName = "VersandDatum", Caption = "Datum", Visible = true, VisibleIndex = 0 },
				new GridColumn { FieldName = "Absender", Caption = "Absender", Visible = true, VisibleIndex = 1 },
				new GridColumn { FieldName = "Titel", Caption = "Betreff", Visible = true, VisibleIndex = 2 },
				new GridColumn { FieldName = "LeseDatum", Caption = "Gelesen", Visible = true, VisibleIndex = 3 }
			});
			gvMail.OptionsBehavior.Editable = false;
			gvMail.OptionsView.ShowGroupPanel = false;
			gcMail.Parent = split.Panel1;
			var dfText = new MemoEdit { Dock = DockStyle.Fill, Parent = split.Panel2 };
			dfText.Properties.ReadOnly = true;
			// With DataSourceUpdateMode.Never the memo only displays the text and never writes
			// back.
			dfText.DataBindings.Add(new Binding("EditValue", _bsMail, "Text", true, DataSourceUpdateMode.Never));

			_bsMail.DataSource = _con.EkvMails.Where(m => m.EgekoNummer == egekoNummer && m.DlDat == null)
				.OrderByDescending(m => m.VersandDatum).ToList();
			// The handler is attached after DataSource is set, so the row that is current
			// initially is not handled here.
			_bsMail.CurrentChanged += (s, e) => AlsGelesenMarkieren(_bsMail.Current as EkvMail);
			// This marks that first row, or does nothing when the list is empty and Current is
			// null.
			AlsGelesenMarkieren(_bsMail.Current as EkvMail);
			Disposed += (s, e) => _con.Dispose();
		}

		private void AlsGelesenMarkieren(EkvMail mail)
		{
			// If a mail already has a LeseDatum, nothing is saved, so reselecting it keeps the
			// first read time.
			if (mail == null || mail.LeseDatum != null)
			{
				return;
			}
			mail.LeseDatum = DateTime.Now;
			_con.SaveChanges();
		}
	}
}
