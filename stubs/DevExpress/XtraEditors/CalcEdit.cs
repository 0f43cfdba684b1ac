// Stand-in for DevExpress.XtraEditors.CalcEdit (DevExpress WinForms is not available here)
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Number editor: EditValue is a decimal (the calculator drop-down is left out)
    public class CalcEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemCalcEdit();

        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? d : EditValue;
        }
    }
}
