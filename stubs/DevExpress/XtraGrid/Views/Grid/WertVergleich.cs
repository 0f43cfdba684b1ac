// Part of the DevExpress stand-in (DevExpress WinForms is not available here): orders cell values for sorting and grouping
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DevExpress.XtraGrid.Views.Grid
{
    // Empty values first; values of one comparable type by their own order; others by their text
    internal sealed class WertVergleich : IComparer<object>
    {
        public static readonly WertVergleich Instanz = new WertVergleich();

        public int Compare(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }
    }
}
