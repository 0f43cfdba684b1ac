// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItem (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        /// <summary>
        /// Value and Description are internal and read-only here; in DevExpress they are public and
        /// can be set.
        /// </summary>
        internal object Value { get; }
        internal string Description { get; }
    }
}
