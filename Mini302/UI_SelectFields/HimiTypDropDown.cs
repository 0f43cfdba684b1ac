using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Pin.Mini302.UI_SelectFields
{
    /// <summary>
    /// Auswahl der Hilfsmittelart; der SelectedIndex ist der Wert von HimiTyp.
    /// </summary>
    public class HimiTypDropDown : ComboBoxEdit
    {
        public HimiTypDropDown()
        {
            // Only list entries can be chosen, so the index is always a valid type or -1.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The order fixes the stored values 0 to 3; inserting an entry shifts every later
            // value.
            Properties.Items.AddRange(new object[] { "nicht angegeben", "Hilfsmittel", "Hilfsmittel zum Verbrauch", "Heilmittel" });
        }
    }
}
