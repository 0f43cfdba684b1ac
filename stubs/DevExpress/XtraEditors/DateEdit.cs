// Stand-in for DevExpress.XtraEditors.DateEdit (DevExpress WinForms is not available here)
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Date editor: EditValue is a DateTime or null; its drop-down button opens a calendar
    public class DateEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemDateEdit();

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            return DateTime.TryParse(text, out var d) ? d : EditValue;
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        /// <summary>
        /// The method is private here, and only a Combo or DropDown button opens the calendar.
        /// DevExpress's DateEdit offers ShowPopup publicly and also opens the calendar with F4 or
        /// Alt+Down.
        /// </summary>
        private void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var calendar = new MonthCalendar { MaxSelectionCount = 1, MinDate = Clamp(Properties.MinValue), MaxDate = Clamp(Properties.MaxValue) };
            if (EditValue is DateTime d) calendar.SetDate(Clamp(d));
            var popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty });
            calendar.DateSelected += (s, e) => { popup.Close(); EditValue = e.Start.Date; };
            popup.Show(this, new Point(0, Height));
        }

        private static DateTime Clamp(DateTime d) =>
            d < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : d > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : d;
    }
}
