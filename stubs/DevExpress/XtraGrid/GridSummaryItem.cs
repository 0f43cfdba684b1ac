// Stand-in for DevExpress.XtraGrid.GridSummaryItem (DevExpress WinForms is not available here)
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    public abstract class GridSummaryItem
    {
        public string FieldName { get; set; }
        public SummaryItemType SummaryType { get; set; }
        // Composite format ("{0:c2}"); empty: the value as its column shows it
        public string DisplayFormat { get; set; }

        internal object Berechne(IEnumerable<object> werte)
        {
            if (SummaryType != SummaryItemType.Sum) return null;
            decimal summe = 0;
            foreach (var w in werte)
                if (w != null && !(w is DBNull) && !(w is bool)) summe += Convert.ToDecimal(w);
            return summe;
        }
    }
}
