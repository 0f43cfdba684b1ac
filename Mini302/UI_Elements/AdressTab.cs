/*
 * Shows one tab per active address of a person, sorted by address type, followed by a final "+"
 * tab. Selecting "+" picks the first of Haus, Liefer, Rechnung and Abteilung that no active
 * address uses. It then adds a new Adresse of that type to the person's Adressen and opens a tab
 * with an AdressEdit for it.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Die Adressen eines Kunden als Registerkarten (Haus-, Liefer-, Rechnungs-, Abteilungsadresse) mit je einem AdressEdit.
	/// Die Karte "+" legt die nächste noch fehlende Adressart an.
	/// </summary>
	public class AdressTab : XtraUserControl
	{
		/// <summary>
		/// The "+" page is found by this name, not by its position.
		/// </summary>
		private const string TabPagePlus = "PLUS";

		private readonly Person _person;
		private readonly XtraTabControl _tabControl = new XtraTabControl();

		public AdressTab(Person person)
		{
			_person = person;
			_tabControl.Dock = DockStyle.Fill;
			_tabControl.Parent = this;

			foreach (var adresse in _person.AktiveAdressen.OrderBy(a => a.AdressTyp))
			{
				AddAdressPage(adresse);
			}
			_tabControl.TabPages.Add(new XtraTabPage { Text = "+", Name = TabPagePlus, Tooltip = "Weitere Adresse anlegen" });
			// If the person has no active addresses, this first page is "+". Attaching the handler
			// only afterwards keeps construction from creating an address.
			_tabControl.SelectedTabPage = _tabControl.TabPages.First();
			_tabControl.SelectedPageChanged += TabControlSelectedPageChanged;
		}

		private XtraTabPage AddAdressPage(Adresse adresse)
		{
			var page = new XtraTabPage { Text = AdressTypText((AdressTyp)adresse.AdressTyp) };
			var edit = new AdressEdit(adresse) { Dock = DockStyle.Fill };
			edit.Parent = page;
			// The index counts the pages not named PLUS, which puts the new page just before "+".
			// For example, two address pages plus "+" give index 2, and "+" moves to 3.
			_tabControl.TabPages.Insert(_tabControl.TabPages.Count(p => p.Name != TabPagePlus), page);
			return page;
		}

		private void TabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (e.Page == null || e.Page.Name != TabPagePlus)
			{
				return;
			}
			var typ = new[] { AdressTyp.Haus, AdressTyp.Liefer, AdressTyp.Rechnung, AdressTyp.Abteilung }
				.FirstOrDefault(t => _person.AktiveAdressen.All(a => a.AdressTyp != (int)t));
			// When every type is already used, FirstOrDefault yields the enum default, which this
			// check treats as none left.
			if (typ == 0)
			{
				MessageBox.Show("Für diesen Kunden sind bereits alle Adressarten angelegt.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Leaves the "+" page. This fires the handler again, but it returns at once for an
				// address page.
				_tabControl.SelectedTabPage = _tabControl.TabPages.First();
				return;
			}
			var adresse = new Adresse { Person = _person, AdressTyp = (int)typ };
			_person.Adressen.Add(adresse);
			_tabControl.SelectedTabPage = AddAdressPage(adresse);
		}

		/// <summary>
		/// Any value other than Liefer, Rechnung or Abteilung, Haus included, shows as Hausadresse.
		/// </summary>
		private static string AdressTypText(AdressTyp typ)
		{
			switch (typ)
			{
				case AdressTyp.Liefer:
					return "Lieferadresse";
				case AdressTyp.Rechnung:
					return "Rechnungsadresse";
				case AdressTyp.Abteilung:
					return "Abteilung";
				default:
					return "Hausadresse";
			}
		}
	}
}
