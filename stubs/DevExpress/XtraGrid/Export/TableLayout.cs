// Part of the DevExpress stand-in (DevExpress WinForms is not available here): lays an ExportTable out on pages
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraGrid.Export
{
    // Shared by the PDF writer and the print document, so a printout and its PDF look alike
    internal static class TableLayout
    {
        public const float FontSize = 8f, RowHeight = 13f, Margin = 36f;
        public const float A4Width = 595f, A4Height = 842f;

        // Landscape when the columns at their own widths do not fit an upright page
        public static bool NeedsLandscape(ExportTable table) =>
            !table.AutoWidth && table.Widths.Sum() * 0.75f > A4Width - 2 * Margin;

        public static List<List<LayoutItem>> Paginate(ExportTable table, float pageWidth, float pageHeight)
        {
            float nutzbar = pageWidth - 2 * Margin;
            float gesamt = Math.Max(1, table.Widths.Sum() * 0.75f);
            float faktor = table.AutoWidth || gesamt > nutzbar ? nutzbar / gesamt : 1f;
            var breiten = table.Widths.Select(w => w * 0.75f * faktor).ToArray();
            float tabellenBreite = breiten.Sum();

            var seiten = new List<List<LayoutItem>>();
            List<LayoutItem> seite = null;
            float y = 0;

            void NeueSeite()
            {
                seite = new List<LayoutItem>();
                seiten.Add(seite);
                y = Margin;
                if (table.Title.Length > 0)
                {
                    seite.Add(new LayoutItem { X = Margin, Y = y, Width = nutzbar, Height = RowHeight, Text = table.Title, Bold = true });
                    y += RowHeight * 1.5f;
                }
                seite.Add(new LayoutItem { X = Margin, Y = y, Width = tabellenBreite, Height = RowHeight, Text = "", Shaded = true });
                Zellen(table.Headers.ToArray(), null, true);
                Linie();
            }

            void Zellen(string[] texte, object[] werte, bool fett)
            {
                float x = Margin;
                for (int i = 0; i < breiten.Length; i++)
                {
                    var t = i < texte.Length ? texte[i] ?? "" : "";
                    var w = werte != null && i < werte.Length ? werte[i] : null;
                    bool rechts = w != null && !(w is string) && !(w is bool) && !(w is DateTime) && w is IConvertible && !(w is Enum);
                    seite.Add(new LayoutItem { X = x + 2, Y = y, Width = breiten[i] - 4, Height = RowHeight, Text = t, Bold = fett, AlignRight = rechts });
                    x += breiten[i];
                }
                y += RowHeight;
            }

            void Linie() => seite.Add(new LayoutItem { X = Margin, Y = y, Width = tabellenBreite });

            NeueSeite();
            foreach (var zeile in table.Rows)
            {
                if (y + RowHeight > pageHeight - Margin) NeueSeite();
                if (zeile.GroupLevel >= 0)
                {
                    float einzug = zeile.GroupLevel * 10f;
                    seite.Add(new LayoutItem { X = Margin + 2 + einzug, Y = y, Width = tabellenBreite - 4 - einzug, Height = RowHeight, Text = zeile.Texts[0], Bold = true });
                    y += RowHeight;
                    continue;
                }
                if (zeile.Footer) Linie();
                Zellen(zeile.Texts, zeile.Values, zeile.Footer);
            }
            return seiten;
        }
    }
}
