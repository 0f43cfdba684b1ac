/*
 * Builds a fixed vertical form in code. Each AddCheck or AddZahl call places one editor at the
 * running _top offset, binds it to a property of rezept.Rezept through the shared BindingSource,
 * and moves _top down. The order of the calls in the constructor is therefore the on-screen order.
 * The control height is derived from the final offset.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Zusatzangaben zur VDEK-Zweithaar-Beratungsanzeige eines Rezepts (Grund, Versorgung, letzte Versorgung, Alter).
	/// </summary>
	public class VdekDatenEdit : XtraUserControl
	{
		private readonly BindingSource _bsRezept = new BindingSource();
		/// <summary>
		/// Y position for the next editor: it starts at 12 and grows by 24 per checkbox and 26 per
		/// number field.
		/// </summary>
		private int _top = 12;

		public VdekDatenEdit(Kopf rezept)
		{
			SuspendLayout();
			_bsRezept.DataSource = rezept.Rezept;

			AddCheck("Grund: Krankheit", "VdekGrundKrankheit");
			AddCheck("Grund: Unfall", "VdekGrundUnfall");
			AddCheck("Grund: Kriegsbeschädigung", "VdekGrundKrieg");
			AddCheck("Erstversorgung", "VdekErstVersorgung");
			AddCheck("Folgeversorgung", "VdekFolgeVersorgung");
			AddCheck("Langhaar", "VdekLanghaar");
			AddCheck("Ärztliche Verordnung liegt vor", "VdekRezeptLiegtVor");
			AddCheck("Bisherige Versorgung unbrauchbar", "VdekUnbrauchbar");
			AddZahl("Letzte Versorgung Monat", "VdekLetzteVersorgungMonat", 12);
			AddZahl("Letzte Versorgung Jahr", "VdekLetzteVersorgungJahr", 2999);
			AddZahl("Alter der Versorgung Jahre", "VdekAlterJahre", 99);
			AddZahl("Alter der Versorgung Monate", "VdekAlterMonate", 11);

			// With 8 checkboxes and 4 number fields, _top = 12 + 8·24 + 4·26 = 308, so the height
			// is 316.
			Size = new Size(360, _top + 8);
			ResumeLayout(false);
		}

		private void AddCheck(string text, string feld)
		{
			var cb = new CheckEdit { Location = new Point(12, _top), Width = 320, Parent = this };
			cb.Properties.Caption = text;
			// OnPropertyChanged writes each tick to the Rezept immediately.
			cb.DataBindings.Add(new Binding("Checked", _bsRezept, feld, true, DataSourceUpdateMode.OnPropertyChanged));
			_top += 24;
		}

		private void AddZahl(string text, string feld, int max)
		{
			// The label sits 3 px lower so its text lines up with the spin editor beside it.
			new LabelControl { Location = new Point(14, _top + 3), Text = text, Parent = this };
			var df = new SpinEdit { Location = new Point(200, _top), Width = 80, Parent = this };
			// The field accepts whole numbers from 0 to max only, for example 0 to 11 for the
			// months of age.
			df.Properties.IsFloatValue = false;
			df.Properties.MinValue = 0;
			df.Properties.MaxValue = max;
			// OnValidation writes the value back only when the editor validates, not on every
			// keystroke.
			df.DataBindings.Add(new Binding("EditValue", _bsRezept, feld, true, DataSourceUpdateMode.OnValidation, null));
			_top += 26;
		}
	}
}
