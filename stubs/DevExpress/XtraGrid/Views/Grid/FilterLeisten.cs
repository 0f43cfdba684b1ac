// Part of the DevExpress stand-in (DevExpress WinForms is not available here): the find panel (OptionsFind.AlwaysVisible)
// and the auto filter row (OptionsView.ShowAutoFilterRow) of a GridView, shown above the grid's table
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal sealed class FilterLeisten
    {
        private readonly GridView view;
        private readonly Panel suchLeiste = new Panel { Dock = DockStyle.Top, Height = 28 };
        private readonly TextBox suchFeld = new TextBox { Left = 64, Top = 4, Width = 250 };
        private readonly Panel filterZeile = new Panel { Dock = DockStyle.Top, Height = 22 };
        private readonly Dictionary<GridColumn, TextBox> filterFelder = new Dictionary<GridColumn, TextBox>();
        private List<GridColumn> spalten = new List<GridColumn>();
        private DataGridView tabelle;

        public FilterLeisten(GridView view)
        {
            this.view = view;
            suchLeiste.Controls.Add(new Label { Text = "Suchen:", Left = 4, Top = 7, AutoSize = true });
            suchLeiste.Controls.Add(suchFeld);
            suchFeld.TextChanged += (s, e) => view.DatenGeaendert();
        }

        private TextBox Filterfeld(GridColumn spalte) => filterFelder.TryGetValue(spalte, out var feld) ? feld : null;

        // Every filter text begins the text of its column, and every word of the find text is in one of the visible columns
        public bool Passt(IEnumerable<GridColumn> sichtbar, Func<GridColumn, string> text)
        {
            if (view.OptionsView.ShowAutoFilterRow && spalten.Any(c => Filterfeld(c)?.Text.Length > 0
                && !text(c).StartsWith(Filterfeld(c).Text, StringComparison.CurrentCultureIgnoreCase)))
                return false;
            return !view.OptionsFind.AlwaysVisible || suchFeld.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .All(wort => sichtbar.Any(c => text(c).IndexOf(wort, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        public void Verbinden(DataGridView t)
        {
            tabelle = t;
            // the last one added docks first: the find panel on top, the filter row below it
            t.Parent.Controls.Add(filterZeile);
            t.Parent.Controls.Add(suchLeiste);
            t.Scroll += Ausrichten;
            t.ColumnWidthChanged += Ausrichten;
            t.Resize += Ausrichten;
        }

        public void Trennen()
        {
            if (tabelle == null) return;
            tabelle.Scroll -= Ausrichten;
            tabelle.ColumnWidthChanged -= Ausrichten;
            tabelle.Resize -= Ausrichten;
            tabelle.Parent?.Controls.Remove(filterZeile);
            tabelle.Parent?.Controls.Remove(suchLeiste);
            tabelle = null;
        }

        // One filter box over each shown column; the boxes keep their text while the columns are laid out again
        public void Aufbauen(List<GridColumn> sichtbar)
        {
            suchLeiste.Visible = view.OptionsFind.AlwaysVisible;
            filterZeile.Visible = view.OptionsView.ShowAutoFilterRow;
            foreach (var c in sichtbar.Where(c => !filterFelder.ContainsKey(c)))
            {
                var feld = new TextBox();
                feld.TextChanged += (s, e) => view.DatenGeaendert();
                filterFelder[c] = feld;
                filterZeile.Controls.Add(feld);
            }
            spalten = sichtbar; // only now: showing the bars above lays out the table, which aligns the boxes of these columns
            Ausrichten(null, EventArgs.Empty);
        }

        private void Ausrichten(object sender, EventArgs e)
        {
            foreach (var feld in filterFelder.Values) feld.Visible = false;
            for (int i = 0; tabelle != null && i < spalten.Count && i < tabelle.ColumnCount; i++)
            {
                var rahmen = tabelle.GetColumnDisplayRectangle(i, false);
                var feld = filterFelder[spalten[i]];
                feld.SetBounds(rahmen.X, 0, rahmen.Width, filterZeile.Height);
                feld.Visible = rahmen.Width > 0;
            }
        }
    }
}
