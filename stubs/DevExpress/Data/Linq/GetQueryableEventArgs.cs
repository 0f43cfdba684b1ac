// Stand-in for DevExpress.Data.Linq.GetQueryableEventArgs (DevExpress WinForms is not available here)
using System;
using System.Linq;

namespace DevExpress.Data.Linq
{
    public class GetQueryableEventArgs : EventArgs
    {
        public IQueryable QueryableSource { get; set; }
        public object Tag { get; set; }
    }
}
