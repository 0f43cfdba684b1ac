// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemDateEdit (DevExpress WinForms is not available here)
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;

        internal override string GetDisplayText(object value) =>
            value is DateTime d && string.IsNullOrEmpty(DisplayFormat.FormatString) ? d.ToString("d") : base.GetDisplayText(value);
    }
}
