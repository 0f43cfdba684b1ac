// Helper of the DevExpress stand-in (DevExpress WinForms is not available here): reads a lookup DataSource by member name
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    // Reads the rows of a lookup's DataSource (a list, BindingSource or DataTable) by member name
    internal static class ListSourceReader
    {
        public static IEnumerable<object> Rows(object dataSource) =>
            dataSource == null ? Enumerable.Empty<object>() : ((ListBindingHelper.GetList(dataSource) as IEnumerable) ?? new object[0]).Cast<object>();

        public static object Value(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return row;
            var prop = TypeDescriptor.GetProperties(row).Find(member, true);
            return prop == null ? null : prop.GetValue(row);
        }

        public static object FindRow(object dataSource, string valueMember, object value) =>
            value == null || value is DBNull ? null : Rows(dataSource).FirstOrDefault(r => SameValue(Value(r, valueMember), value));

        public static bool SameValue(object a, object b) => Equals(a, b) || Convert.ToString(a) == Convert.ToString(b);

        // An editor shows its value again when the rows of its DataSource change (DevExpress follows the list's ListChanged)
        public static IBindingList Follow(IBindingList followed, object dataSource, ListChangedEventHandler changed)
        {
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IBindingList;
            if (list == followed) return followed;
            if (followed != null) followed.ListChanged -= changed;
            if (list != null) list.ListChanged += changed;
            return list;
        }

        public static string GetDisplayText(object dataSource, string valueMember, string displayMember, object value)
        {
            var row = FindRow(dataSource, valueMember, value);
            return row == null ? "" : Convert.ToString(Value(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember));
        }

        // Display texts and values of all rows, for a popup list
        public static IEnumerable<KeyValuePair<string, object>> Entries(object dataSource, string valueMember, Func<object, string> text) =>
            Rows(dataSource).Select(r => new KeyValuePair<string, object>(text(r), Value(r, valueMember)));
    }
}
