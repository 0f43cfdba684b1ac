/*
 * Small fixed-layout control with one e-mail field bound to the given Kontakt's Email property.
 * The right anchor makes the field widen with the control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Editiermaske für die Kontaktdaten (E-Mail) eines Kunden.
	/// </summary>
	public class KontaktEdit : XtraUserControl
	{
		private readonly BindingSource _bsKontakt = new BindingSource();
		private readonly LabelControl lbEmail = new LabelControl();
		private readonly TextEdit dfEmail = new TextEdit();

		public KontaktEdit(Kontakt kontakt)
		{
			SuspendLayout();
			lbEmail.Location = new System.Drawing.Point(8, 11);
			lbEmail.Text = "E-Mail";
			lbEmail.Parent = this;
			dfEmail.Location = new System.Drawing.Point(80, 8);
			dfEmail.Width = 220;
			dfEmail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The editor accepts at most 250 characters.
			dfEmail.Properties.MaxLength = 250;
			dfEmail.Parent = this;
			Size = new System.Drawing.Size(310, 36);
			ResumeLayout(false);

			_bsKontakt.DataSource = kontakt;
			// Uses the default update mode, so edits are written back to Kontakt.Email when the
			// editor validates.
			dfEmail.DataBindings.Add(new Binding("EditValue", _bsKontakt, "Email", true));
		}
	}
}
