// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): what a link prints of a component
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrintingLinks
{
    // The printable components of this stand-in: a grid prints the rows its main view shows
    internal static class GridControlLink
    {
        public static ExportTable Table(IComponent component)
        {
            if (component is GridControl grid) return grid.Export();
            throw new NotSupportedException("The printing stand-in prints grids only, not " + (component?.GetType().Name ?? "null") + ".");
        }

        // The grid's printed pages in the report page model (for the preview)
        public static List<ReportPage> Pages(ExportTable table)
        {
            bool quer = TableLayout.NeedsLandscape(table);
            float b = quer ? TableLayout.A4Height : TableLayout.A4Width, h = quer ? TableLayout.A4Width : TableLayout.A4Height;
            return TableLayout.Paginate(table, b, h).Select(inhalt =>
            {
                var seite = new ReportPage { Width = b, Height = h };
                seite.Items.AddRange(inhalt.Select(i => i.Text == null
                    ? new PageItem { Kind = PageItemKind.Line, Bounds = new RectangleF(i.X, i.Y, i.Width, 0), ForeColor = Color.Gray }
                    : i.Shaded
                    ? new PageItem { Kind = PageItemKind.Frame, Bounds = new RectangleF(i.X, i.Y, i.Width, i.Height), BackColor = Color.LightGray }
                    : new PageItem
                    {
                        Kind = PageItemKind.Text, Bounds = new RectangleF(i.X, i.Y, i.Width, i.Height), Lines = new[] { i.Text },
                        FontFamily = "DejaVu Sans", FontSize = TableLayout.FontSize, FontStyle = i.Bold ? FontStyle.Bold : FontStyle.Regular,
                        LineHeight = i.Height, Alignment = i.AlignRight ? TextAlignment.MiddleRight : TextAlignment.MiddleLeft,
                    }));
                return seite;
            }).ToList();
        }
    }
}
