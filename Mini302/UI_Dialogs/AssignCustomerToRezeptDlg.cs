using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt die Kunden aus dem Kundenstamm, die dem Kunden eines Rezepts ähnlich sind; der gewählte Kunde wird dem Rezept zugeordnet.
    /// </summary>
    public partial class AssignCustomerToRezeptDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public AssignCustomerToRezeptDlg(List<Person> aehnlichePersonen)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Rezept einem Kunden zuordnen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.user).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;

            // The list is shown as passed in; the caller decides which persons and in what order.
            bsPerson.DataSource = aehnlichePersonen;

            pbOk.Click += (sender, args) => KundeZuordnen();
            gvPerson.DoubleClick += (sender, args) => KundeZuordnen();
        }

        /// <summary>
        /// Id des ausgewählten Kunden, 0 wenn keiner ausgewählt wurde.
        /// </summary>
        public int SelectedPersonId { get; private set; }

        private void KundeZuordnen()
        {
            // With an empty list there is no current row. Ok and double click then do nothing, the
            // dialog stays open and SelectedPersonId keeps 0.
            if (!(bsPerson.Current is Person person)) return;

            SelectedPersonId = person.PersonId;
            // pbOk has no DialogResult of its own, so the dialog closes only here, after a person
            // was taken.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
