// Stand-in for DevExpress.XtraEditors.ComboBoxEdit (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Text editor with a drop-down list of Properties.Items; EditValue is the chosen item
    public class ComboBoxEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemComboBox();

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event CancelEventHandler QueryPopUp;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get => SelectedIndex >= 0 ? EditValue : null;
            set => EditValue = value;
        }

        /// <summary>
        /// SelectedIndexChanged fires here on every EditValue change, even when the index stays the
        /// same (for example, text typed that is not in Items). DevExpress raises it only when
        /// SelectedIndex changes.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && !Properties.ReadOnly) ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
        }

        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) return;
            var items = Properties.Items.Cast<object>();
            if (Properties.Sorted) items = items.OrderBy(i => Convert.ToString(i));
            new PopupList(items.Select(i => new KeyValuePair<string, object>(Convert.ToString(i), i)), false, Width, v => EditValue = v).ShowBelow(this);
        }
    }
}
