// Stand-in for DevExpress.Data.Linq.EntityInstantFeedbackSource (DevExpress WinForms is not available here)
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data.Linq
{
    // Loads the whole query synchronously when the grid asks for its list (DevExpress loads in the background)
    public class EntityInstantFeedbackSource : Component, IListSource
    {
        private IList liste;

        public Type DesignTimeElementType { get; set; }
        public string KeyExpression { get; set; }

        public event EventHandler<GetQueryableEventArgs> GetQueryable;
        public event EventHandler<GetQueryableEventArgs> DismissQueryable;

        internal event EventHandler Refreshed;

        public bool ContainsListCollection => false;

        public IList GetList()
        {
            if (liste != null) return liste;
            var e = new GetQueryableEventArgs();
            GetQueryable?.Invoke(this, e);
            var typ = e.QueryableSource?.ElementType ?? DesignTimeElementType ?? typeof(object);
            // The list holds the query's own objects in a BindingList of the element type, whereas
            // DevExpress's instant feedback sources give the grid read-only proxies of rows loaded
            // on another thread.
            liste = (IList)Activator.CreateInstance(typeof(BindingList<>).MakeGenericType(typ));
            try
            {
                if (e.QueryableSource != null)
                    foreach (var item in e.QueryableSource) liste.Add(item);
            }
            finally
            {
                DismissQueryable?.Invoke(this, e);
            }
            return liste;
        }

        public void Refresh()
        {
            liste = null;
            Refreshed?.Invoke(this, EventArgs.Empty);
        }
    }
}
