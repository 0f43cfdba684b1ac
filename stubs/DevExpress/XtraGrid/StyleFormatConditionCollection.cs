// Stand-in for DevExpress.XtraGrid.StyleFormatConditionCollection (DevExpress WinForms is not available here)
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        private readonly BaseView view;

        internal StyleFormatConditionCollection(BaseView view) { this.view = view; }

        /// <summary>
        /// Only insertion relayouts the view here; removing or clearing conditions does not, unlike
        /// DevExpress.
        /// </summary>
        protected override void InsertItem(int index, StyleFormatCondition item)
        {
            base.InsertItem(index, item);
            view.LayoutChangedIntern();
        }
    }
}
