// Stand-in for DevExpress.XtraEditors.RadioGroup (DevExpress WinForms is not available here)
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // One radio button per Properties.Items entry; EditValue is the value of the checked one
    public class RadioGroup : Panel
    {
        private object editValue;

        public RadioGroup()
        {
            Properties.Changed += (s, e) => Build();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var rb in Controls.OfType<RadioButton>()) rb.Checked = Equals(rb.Tag, value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Build()
        {
            Controls.Clear();
            var items = Properties.Items;
            for (int i = 0; i < items.Count; i++)
            {
                // The buttons stack in one column, 22 pixels apart, and ReadOnly disables them.
                // DevExpress spreads items over the control in Properties.Columns columns.
                var rb = new RadioButton { Text = items[i].Description, Tag = items[i].Value, AutoSize = true, Left = 8, Top = 4 + i * 22, Checked = Equals(items[i].Value, editValue), Enabled = !Properties.ReadOnly };
                rb.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) EditValue = ((RadioButton)s).Tag; };
                Controls.Add(rb);
            }
        }
    }
}
