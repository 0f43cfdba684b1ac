// Stand-in for DevExpress.XtraEditors.SpinEdit (DevExpress WinForms is not available here)
using System;
using System.Globalization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Number editor whose buttons count up and down within MinValue..MaxValue
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemSpinEdit();

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = Limit(value);
        }

        private decimal Limit(decimal v)
        {
            if (!Properties.IsFloatValue) v = Math.Round(v);
            if (Properties.MinValue == 0 && Properties.MaxValue == 0) return v;
            return Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
        }

        protected override object ParseText(string text) =>
            decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? Limit(d) : EditValue;

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (Properties.ReadOnly) return;
            // Each press steps by exactly 1, whereas DevExpress steps by Properties.Increment,
            // which defaults to 1.
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up || button.Kind == ButtonPredefines.Plus) Value = Limit(Value + 1);
            else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down || button.Kind == ButtonPredefines.Minus || button.Kind == ButtonPredefines.Combo) Value = Limit(Value - 1);
        }
    }
}
