/*
 * A read-only combo box of mandants without a deletion date (DlDat null), ordered by EigeneIk. The
 * list is read from the database on the first popup or MandantId access and kept for the control's
 * lifetime. MandantId translates between list position and mandant id.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_SelectFields
{
    /// <summary>
    /// Auswahl eines (nicht gelöschten) Mandanten; die Liste wird beim ersten Zugriff aus der Datenbank gelesen.
    /// </summary>
    public class MandantDropDown : ComboBoxEdit
    {
        private List<Mandant> _mandanten;

        public MandantDropDown()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            QueryPopUp += (s, e) => LadeMandanten();
        }

        public int MandantId
        {
            get
            {
                LadeMandanten();
                // No selection yields 0.
                return SelectedIndex >= 0 ? _mandanten[SelectedIndex].MandantId : 0;
            }
            set
            {
                LadeMandanten();
                var index = _mandanten.FindIndex(m => m.MandantId == value);
                // An id not in the list selects the first entry. An empty list keeps index -1,
                // which means no selection.
                SelectedIndex = index >= 0 || _mandanten.Count == 0 ? index : 0;
            }
        }

        private void LadeMandanten()
        {
            // Runs only once, and never in the designer.
            if (_mandanten != null || IsDesignMode)
            {
                return;
            }
            using (var con = new Mini302Context(false))
            {
                _mandanten = con.Mandanten.AsNoTracking().Where(m => m.DlDat == null).OrderBy(m => m.EigeneIk).ToList();
            }
            Properties.Items.Clear();
            Properties.Items.AddRange(_mandanten.Select(m => (object)m.ToString()).ToArray());
        }
    }
}
