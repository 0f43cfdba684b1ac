// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewOptionsBase (DevExpress WinForms is not available here)
using System;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Grid
{
    // Common base of the GridView.Options* objects: a change makes the view lay itself out again
    public abstract class ViewOptionsBase
    {
        internal event EventHandler Changed;

        protected void Set<T>(ref T feld, T wert)
        {
            if (EqualityComparer<T>.Default.Equals(feld, wert)) return;
            feld = wert;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
