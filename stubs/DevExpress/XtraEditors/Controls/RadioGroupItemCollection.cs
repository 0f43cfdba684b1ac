// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItemCollection (DevExpress WinForms is not available here)
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// Only AddRange raises Changed here. In DevExpress, the RadioGroup follows every change to
        /// Items.
        /// </summary>
        public void AddRange(RadioGroupItem[] items)
        {
            foreach (var i in items) Add(i);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
