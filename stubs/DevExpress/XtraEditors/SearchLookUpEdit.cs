// Stand-in for DevExpress.XtraEditors.SearchLookUpEdit (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Picks a row of Properties.DataSource from a searchable list; EditValue is the row's ValueMember
    public class SearchLookUpEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemSearchLookUpEdit();

        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;

        public event CancelEventHandler QueryPopUp;

        private IBindingList rows;

        protected override object ParseText(string text) => EditValue;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ReadOnly = true;
            if (!Properties.ReadOnly) BackColor = System.Drawing.SystemColors.Window;
            rows = ListSourceReader.Follow(rows, Properties.DataSource, RowsChanged);
        }

        private void RowsChanged(object sender, ListChangedEventArgs e) => ShowValue();

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ShowPopup();
        }

        // Each row shows the view's visible columns in their order (else its display member)
        private void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) return;
            var p = Properties;
            // Each row's cells are joined into one line of text, whereas DevExpress shows the view
            // as a grid with its columns and a search panel.
            var fields = p.View == null ? new string[0] : p.View.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.FieldName).ToArray();
            if (fields.Length == 0) fields = new[] { string.IsNullOrEmpty(p.DisplayMember) ? p.ValueMember : p.DisplayMember };
            var entries = ListSourceReader.Entries(p.DataSource, p.ValueMember, r => string.Join("  ", fields.Select(f => Convert.ToString(ListSourceReader.Value(r, f)))));
            new PopupList(entries, true, Math.Max(Width, 360), v => EditValue = v).ShowBelow(this);
        }
    }
}
