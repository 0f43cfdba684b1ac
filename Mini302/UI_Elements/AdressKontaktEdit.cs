/*
 * Builds a combined editor for a person: an address tab fills the left panel, and two contact
 * editors fill the private and business groups, with the salutation field bound to the first
 * active contact. A business contact is created and attached when the person has only one active
 * contact.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
    public partial class AdressKontaktEdit : DevExpress.XtraEditors.XtraUserControl
    {
        private Person _person;
        private AdressTab _adrTabControl;
        private KontaktEdit _konPrivat;
        private KontaktEdit _konGesch;

        public AdressKontaktEdit(Person person)
        {
            InitializeComponent();
            _person = person;
            _adrTabControl = new AdressTab(_person);
            _adrTabControl.Parent = panelAdr;
            _adrTabControl.Dock = DockStyle.Fill;
            // Requires at least one active contact; an empty list makes this index throw.
            _konPrivat = new KontaktEdit(_person.AktiveKontakte[0]);
            _konPrivat.Parent = gcPrivat;
            _konPrivat.Dock = DockStyle.Fill;
            bsKontakt.DataSource = _person.AktiveKontakte[0];
            Kontakt gesch = new Kontakt();
            if (_person.AktiveKontakte.Count > 1)
                gesch = _person.AktiveKontakte[1];
            else
            {
                // Linking both ways and adding to Kontakte attaches the new contact to the person.
                gesch.Person = _person;
                _person.Kontakte.Add(gesch);
            }

            _konGesch = new KontaktEdit(gesch);
            _konGesch.Parent = gcGesch;
            _konGesch.Dock = DockStyle.Fill;
        }
    }
}
