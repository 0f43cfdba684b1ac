// Stand-in for DevExpress.XtraEditors.LookUpEdit (DevExpress WinForms is not available here)
using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Picks a row of Properties.DataSource: shows its DisplayMember, EditValue is its ValueMember
    public class LookUpEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemLookUpEdit();

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        private System.ComponentModel.IBindingList rows;

        protected override object ParseText(string text) => EditValue;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // Typing never changes the value, unlike DevExpress, where typing finds a row.
            ReadOnly = true;
            if (!Properties.ReadOnly) BackColor = System.Drawing.SystemColors.Window;
            rows = ListSourceReader.Follow(rows, Properties.DataSource, RowsChanged);
        }

        private void RowsChanged(object sender, System.ComponentModel.ListChangedEventArgs e) => ShowValue();

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        private void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var p = Properties;
            var shown = p.Columns.Where(c => c.Visible).Select(c => c.FieldName).ToList();
            // With no visible column, DevExpress builds columns from every field of the data
            // source, not just one.
            if (shown.Count == 0) shown.Add(string.IsNullOrEmpty(p.DisplayMember) ? p.ValueMember : p.DisplayMember);
            var entries = ListSourceReader.Entries(p.DataSource, p.ValueMember, r => string.Join("  ", shown.Select(f => Convert.ToString(ListSourceReader.Value(r, f)))));
            new PopupList(entries, false, Width, v => EditValue = v).ShowBelow(this);
        }
    }
}
