// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): what a link prints of a component
using System;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Export;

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
    }
}
