/*
 * Drop-down of HimiKennzeichen records that loads from the database when its handle is created.
 * The code string of the selected record can then be read back. Combo items and _kennzeichen are
 * filled from the same list, so a combo index is also a list index.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_SelectFields
{
    public class HimiKennzeichenDropDown : ComboBoxEdit
    {
        /// <summary>
        /// Holds the same records as the combo items, in the same order.
        /// </summary>
        private List<HimiKennzeichen> _kennzeichen = new List<HimiKennzeichen>(21);

        public HimiKennzeichenDropDown()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            HandleCreated += HimiKennzeichenDropDown_HandleCreated;
        }

        private void HimiKennzeichenDropDown_HandleCreated(object sender, EventArgs e)
        {
            // In design mode there is no database access, so the list stays empty.
            if (!IsDesignMode)
            {
                Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                _kennzeichen.AddRange(Datenbank.MiniDaten.GetAlleHimiKennzeichen());
                Properties.Items.AddRange(_kennzeichen);
            }
        }

        public string KennzeichenKuerzel
        {
            get
            {
                if (IsLoading) return string.Empty;
                if(SelectedIndex >= 0)
                    return _kennzeichen[SelectedIndex].Kennzeichen;
                return string.Empty;
            }
            // The text is parsed as a position in the list, not as a code: "3" selects the fourth
            // record. Text that is not a number is ignored.
            set
            {
                int _id = 0;
                if (int.TryParse(value, out _id))
                {
                    SelectedIndex = _id;
                }
            }
        }
    }
}
