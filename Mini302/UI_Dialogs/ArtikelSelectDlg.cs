/*
 * Lets the user pick articles from the article master and hands back their ids in ArtikelIds with
 * DialogResult OK. Articles with a DlDat value and automatic ones are left out, and the rest are
 * sorted by external article number. In multi-select mode, chosen articles collect in a bound list
 * on the right through add, remove and double-click. In single mode that list and its buttons are
 * hidden, and a double-click confirms at once.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Auswahl von Artikeln aus dem Artikelstamm. Bei Mehrfachauswahl werden die Artikel in die Liste rechts übernommen.
    /// </summary>
    public partial class ArtikelSelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        private readonly bool _mehrfachAuswahl;
        /// <summary>
        /// Backs bsAuswahl. Hinzufuegen keeps each ArtikelId in it at most once.
        /// </summary>
        private readonly BindingList<Artikel> _auswahl = new BindingList<Artikel>();

        /// <param name="mehrfachAuswahl">Wahr, wenn mehrere Artikel ausgewählt werden können</param>
        public ArtikelSelectDlg(bool mehrfachAuswahl)
        {
            _mehrfachAuswahl = mehrfachAuswahl;
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Artikel auswählen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.package).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            gcAuswahl.Visible = pbAdd.Visible = pbRemove.Visible = mehrfachAuswahl;
            if (!mehrfachAuswahl)
            {
                // Without the right-hand list, the article grid widens to leave equal margins.
                // With a client width of 780 and a left of 2, the width becomes 776.
                gcArtikel.Width = ClientSize.Width - 2 * gcArtikel.Left;
            }
            bsAuswahl.DataSource = _auswahl;

            pbOk.Click += (sender, args) => Uebernehmen();
            pbAdd.Click += (sender, args) => Hinzufuegen();
            pbRemove.Click += (sender, args) => Entfernen();
            gvArtikel.DoubleClick += (sender, args) =>
            {
                if (_mehrfachAuswahl) Hinzufuegen();
                else Uebernehmen();
            };
            gvAuswahl.DoubleClick += (sender, args) => Entfernen();

            LoadData();
        }

        /// <summary>
        /// Ids der ausgewählten Artikel
        /// </summary>
        public List<int> ArtikelIds { get; } = new List<int>();

        private void LoadData()
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                // ToList runs inside the using block because the context is disposed right after.
                // The grid then holds detached, untracked entities.
                bsArtikel.DataSource = con.Artikel.AsNoTracking()
                    .Where(a => a.DlDat == null && !a.Automatisch)
                    .OrderBy(a => a.Artikeldaten.ExtArtikelNo).ToList();
            }
        }

        private void Hinzufuegen()
        {
            // Duplicates are detected by ArtikelId, not by reference.
            if (bsArtikel.Current is Artikel artikel && _auswahl.All(a => a.ArtikelId != artikel.ArtikelId))
            {
                _auswahl.Add(artikel);
            }
        }

        private void Entfernen()
        {
            if (bsAuswahl.Current is Artikel artikel)
            {
                _auswahl.Remove(artikel);
            }
        }

        private void Uebernehmen()
        {
            ArtikelIds.Clear();
            if (_mehrfachAuswahl)
            {
                ArtikelIds.AddRange(_auswahl.Select(a => a.ArtikelId));
            }
            // This is the fallback when the multi-select list is empty, and the only path in
            // single mode: the focused article of the left grid is taken.
            if (ArtikelIds.Count == 0 && bsArtikel.Current is Artikel artikel)
            {
                ArtikelIds.Add(artikel.ArtikelId);
            }
            // If nothing is chosen, the dialog stays open with no message.
            if (ArtikelIds.Count == 0) return;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
