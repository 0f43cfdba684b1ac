/*
 * Dialog that lists the FormularTyp values in a combo box whose text cannot be edited, preselects
 * the first entry and, after OK, exposes the chosen value.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Fragt ab, zu welchem Formulartyp ein neues oder importiertes Formular gehört.
    /// </summary>
    public partial class FormularTypSelectDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public FormularTypSelectDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Formulartyp auswählen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.page_white_edit).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            // Enum.GetValues yields one entry per member name, so Distinct removes members that
            // share a numeric value and each value is listed once.
            foreach (var typ in Enum.GetValues(typeof(FormularTyp)).Cast<FormularTyp>().Distinct())
            {
                cmbFormularTyp.Properties.Items.Add(typ);
            }
            // With index 0 preselected, SelectedItem holds a value even if the user never opens
            // the list, which the unboxing cast in FormularTyp relies on.
            cmbFormularTyp.SelectedIndex = 0;
        }

        /// <summary>
        /// Der ausgewählte Formulartyp.
        /// </summary>
        public FormularTyp FormularTyp => (FormularTyp)cmbFormularTyp.SelectedItem;
    }
}
