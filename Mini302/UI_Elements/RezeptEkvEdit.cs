/*
 * Read-only view of one eKV record loaded by id. The constructor stacks a label and a read-only
 * text field per property, adds two buttons below, then loads and binds the record. Deleting
 * reloads the record in a new context and refuses while it is in progress at egeko. It then asks
 * for confirmation, marks the record deleted, saves and raises EkvDeleted. The mail button only
 * raises ShowMail for the host to handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Stand des elektronischen Kostenvoranschlags (eKV) eines Rezepts: Egeko-Nummer, Status, Aktionen,
	/// Entscheidung und genehmigte Werte. Von hier aus werden die Nachrichten gezeigt oder der eKV gelöscht.
	/// </summary>
	public class RezeptEkvEdit : XtraUserControl
	{
		private readonly int _ekvId;
		private readonly BindingSource _bsEkv = new BindingSource();
		/// <summary>
		/// Y position of the next row, advanced by 24 per field. With 13 fields it ends at
		/// 12+13*24=324, so the buttons sit at y 330 and the control is 364 high.
		/// </summary>
		private int _top = 12;

		public event EventHandler ShowMail;
		public event EventHandler EkvDeleted;

		public RezeptEkvEdit(int ekvId)
		{
			_ekvId = ekvId;
			SuspendLayout();
			AddFeld("Egeko-Nr.", "EgekoNummer", null);
			AddFeld("Erstellt am", "DatumErstellung", "d");
			AddFeld("Versendet am", "DatumVersand", "d");
			AddFeld("Status", "StatusText", null);
			AddFeld("Letzte Aktion", "LetzteAktionText", null);
			AddFeld("am", "DatumLetzteAktion", "g");
			AddFeld("Nächste Aktion", "NaechsteAktionAktionText", null);
			AddFeld("Fehler", "FehlerText", null);
			AddFeld("Entscheidung", "BemerkungEntscheidung", null);
			AddFeld("Genehmigt brutto", "GenehmigungsWertBrutto", "c");
			AddFeld("Genehmigt netto", "GenehmigungsWertNetto", "c");
			AddFeld("Anteil Zuzahlung", "KtAnteilZzWert", "c");
			AddFeld("Anteil Eigenanteil", "KtAnteilEigenanteilWert", "c");

			var pbMail = new SimpleButton { Text = "Nachrichten", Location = new Point(130, _top + 6), Width = 110, Parent = this };
			pbMail.Click += (s, e) => ShowMail?.Invoke(this, EventArgs.Empty);
			var pbLoeschen = new SimpleButton { Text = "eKV löschen", Location = new Point(250, _top + 6), Width = 110, Parent = this };
			pbLoeschen.Click += (s, e) => EkvLoeschen();
			Size = new Size(480, _top + 40);
			ResumeLayout(false);

			using (var con = new Mini302Context(false))
			{
				// The context is disposed right after loading. The bound fields only read the
				// entity's properties afterwards.
				_bsEkv.DataSource = con.Ekvs.Find(_ekvId);
			}
		}

		private void AddFeld(string text, string feld, string format)
		{
			new LabelControl { Location = new Point(12, _top + 3), Text = text, Parent = this };
			var df = new TextEdit { Location = new Point(130, _top), Width = 330, Parent = this };
			df.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			df.Properties.ReadOnly = true;
			// das Format gilt der Anzeige des Editors (EditValue behält den Wert)
			df.Properties.DisplayFormat.FormatType = FormatType.Custom;
			// A null format shows the value as is. "d" gives a short date, "g" a date with time
			// and "c" currency, all in the current culture.
			df.Properties.DisplayFormat.FormatString = format;
			// With DataSourceUpdateMode.Never the read-only fields never write back to the entity.
			df.DataBindings.Add(new Binding("EditValue", _bsEkv, feld, true, DataSourceUpdateMode.Never));
			_top += 24;
		}

		private void EkvLoeschen()
		{
			using (var con = new Mini302Context(false))
			{
				// Reloaded in its own context instead of using the bound object, so the state
				// check and the save work on the same fresh instance.
				var ekv = con.Ekvs.Find(_ekvId);
				if (ekv == null)
				{
					// Record already gone: nothing happens and no event is raised.
					return;
				}
				if (ekv.BeiEgekoInBearbeitung)
				{
					MessageBox.Show("Der eKV ist bei egeko in Bearbeitung und kann nicht gelöscht werden. Stornieren Sie ihn zuerst.",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (MessageBox.Show("Soll der eKV " + ekv.EgekoNummer + " gelöscht werden?", Application.ProductName,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				// The row is flagged, not removed from the set.
				ekv.MarkDeleted = true;
				con.SaveChanges();
			}
			// Raised only after SaveChanges and after the context is disposed. Every cancelled or
			// refused path returns before this line.
			EkvDeleted?.Invoke(this, EventArgs.Empty);
		}
	}
}
