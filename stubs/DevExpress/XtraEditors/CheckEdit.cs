// Stand-in for DevExpress.XtraEditors.CheckEdit (DevExpress WinForms is not available here)
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Check box whose EditValue is its checked state
    public class CheckEdit : CheckBox
    {
        private string toolTip;

        public CheckEdit()
        {
            Properties.Changed += (s, e) => ApplyProperties();
            EditorBindings.Follow(this);
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public event EventHandler EditValueChanged;

        /// <summary>
        /// EditValue here is always the bool Checked state. In DevExpress it is the repository
        /// item's ValueChecked or ValueUnchecked object.
        /// </summary>
        public object EditValue
        {
            get => Checked;
            set => Checked = value is bool b ? b : value != null && !(value is DBNull) && Convert.ToBoolean(value);
        }

        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTips.Set(this, value); } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Checks of one radio group on the same parent exclude each other
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            // A checked radio stays checked when clicked again
            var autoCheck = AutoCheck;
            if (Properties.RadioGroupIndex >= 0 && Checked) AutoCheck = false;
            base.OnClick(e);
            AutoCheck = autoCheck;
        }

        private void ApplyProperties()
        {
            if (Properties.Caption != null) Text = Properties.Caption;
            AutoSize = Properties.AutoWidth;
            AutoCheck = !Properties.ReadOnly;
            if (Properties.Appearance.Options.UseFont && Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
        }
    }
}
