/*
 * Fills a read-only combo box with one entry per KassenVerband value, in ascending numeric order.
 * Unbekannt is shown as "(kein Verband)", and every other value as its long name from MiniDaten.
 * The list position equals the enum value only while the values run 0, 1, 2 and so on without
 * gaps.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.UI_SelectFields
{
    /// <summary>
    /// Auswahl des Kassenverbands; der SelectedIndex ist der Wert von KassenVerband (0 = kein Verband).
    /// </summary>
    public class KassenverbandDropdown : ComboBoxEdit
    {
        public KassenverbandDropdown()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Properties.Items.AddRange(Enum.GetValues(typeof(KassenVerband)).Cast<KassenVerband>().OrderBy(v => (int)v)
                .Select(v => v == KassenVerband.Unbekannt ? "(kein Verband)" : MiniDaten.KassenVerbandLang(v)).ToArray<object>());
        }
    }
}
