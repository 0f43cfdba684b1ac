/*
 * Edits a private invoice header (Kopf) and its active positions through the designer's binding
 * sources, using the shared context _con for every read and write. A record comes in either by id
 * through RecordLoad or as a Kopf built elsewhere and handed to the constructor, which
 * AttachRechnung links to _con. MaskeLoaded then binds the record and adds toolbar items and
 * handlers. Saving and deleting run KopfWorker steps around the base implementation. Picking a
 * customer copies that customer's billing address into the header.
 */
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Worker;
using Pin.Mini302.Helper;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Forms
{
    public partial class PrivatRechnungEditForm : BaseMaske
    {
        #region Constructors

        public PrivatRechnungEditForm()
        {
            InitializeComponent();
        }

        public PrivatRechnungEditForm(int recordId, int menueId) : base(recordId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Privatrechnung";
            MaskeIcon = Resources.Icons.rechnung_priv; 
        }

        /// <summary>
        /// Erstellt die Maske fuer eine bereits fertige Privatrechnung.
        /// </summary>
        public PrivatRechnungEditForm(Kopf rechnung, int menueId) : base(rechnung.KopfId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Privatrechnung";
            MaskeIcon = Resources.Icons.rechnung_priv;

            AttachRechnung(rechnung);
        }

        /// <summary>
        /// Laedt Kunde und Artikel der Rechnung nach und nimmt die Rechnung in den Context auf.
        /// </summary>
        private void AttachRechnung(Kopf rechnung)
        {
            // A PersonId of zero or less means no customer, so nothing is looked up.
            if (rechnung.PersonId > 0)
            {
                rechnung.Person = _con.Personen.Find(rechnung.PersonId);
            }

            for (int i = 0; i < rechnung.Positionen.Count; i++)
            {
                Position p = rechnung.Positionen[i];
                // ArtikelId is nullable; the comparison is false for null, so .Value is only read
                // when an id is present.
                if (p.ArtikelId > 0)
                {
                    p.Artikel = _con.Artikel.Find(p.ArtikelId.Value);
                }
            }

            // Person and Artikel were fetched through _con, so they are already tracked, while the
            // header and its positions are marked as added.
            _con.Koepfe.Add(rechnung);
            _rechnung = rechnung;

            dateEdit1.Focus();
        }

        #endregion

        #region Fields

        private Kopf _rechnung;

        /// <summary>
        /// Merkt sich, ob die vollstaendige Kundenliste bereits geladen wurde.
        /// </summary>
        private bool _kundenListeLoaded;

        private PrintButton _printButton;

        #endregion

        #region BaseMaske Records

        protected override void RecordLoad(int id)
        {
            _rechnung = _con.Koepfe.Find(id);
        }

        protected override void MaskeLoaded()
        {
            base.MaskeLoaded();

            bsKopf.DataSource = _rechnung;
            // The grid shows only AktivePositionen, not the full Positionen list.
            bsPos.DataSource = _rechnung.AktivePositionen;

            // Zunaechst nur den zugeordneten Kunden laden; die vollstaendige
            // Liste folgt beim Oeffnen des Popups.
            bsKunde.DataSource = _con.Personen.AsNoTracking()
                .Where(p => p.PersonId == _rechnung.PersonId).ToList();

            // The number can only be typed for a record whose KopfId is still 0; otherwise the
            // field is disabled.
            dfExtKopfNo.Enabled = (_rechnung.KopfId == 0);

            // Hooked only after bsKopf is bound.
            _rechnung.PropertyChanged += RechnungPropertyChanged;
            dfSelectKunde.QueryPopUp += SelectKunde_QueryPopUp;

            var tbItem = new ToolStripButton("Textbaustein einfügen", Resources.Icons.font_add, null, "TBINSERT");
            PanelToolStrip.Items.Add(tbItem);

            _printButton = new PrintButton();
            _printButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PanelToolStrip.Items.Add(_printButton);
            // Limits the print button to the forms for this kind of document.
            _printButton.SetPrintFunctions(PrintWorker.DruckVorgang.Privatrechnung);
            _printButton.PrintClick += (s, e) => 
            {
                // Prints or previews the form the user picked, through the same context.
                PrintWorker.PrintOrShowVorgang(_con, _rechnung, e.Formular);
            };

            UiFormatter.SanitizeDateFieldsForSql(Controls);
        }

        protected override void RecordSave()
        {
            // Read before the base save so the branch below reflects the record's state before
            // saving.
            bool isNew = RecordIsNew();

            KopfWorker.PrepareForSave(_con, _rechnung);
            base.RecordSave();

            if (isNew)
            {
                // Billing information is added only after the first save, so a second SaveChanges
                // is needed to store it.
                KopfWorker.AddAbrechnungsInformation(_con, _rechnung);
                _con.SaveChanges();
            }
        }

        protected override void RecordDelete()
        {
            KopfWorker.PrepareForDelete(_con, _rechnung);
            base.RecordDelete();
        }

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "TBINSERT")
            {
                InsertTextbaustein();
            }
            else
            {
                base.PanelToolStripClicked(e);
            }
        }

        private void SelectKunde_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (!_kundenListeLoaded)
            {
                // The full customer list is fetched once, untracked, the first time the popup
                // opens; later popups reuse it.
                bsKunde.DataSource = _con.Personen.AsNoTracking().ToList();
                _kundenListeLoaded = true;
            }
            e.Cancel = false;
        }

        private void RechnungPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PersonId")
            {
                // The lookup sets PersonId as soon as it changes; detecting changes lets the
                // context update the Person reference to match the new id before its address is
                // read.
                _con.ChangeTracker.DetectChanges();

                if (_rechnung.PersonId > 0)
                {
                    KopfWorker.MapAdresseToKopf(_rechnung.Person.RechnungsAdresse, _rechnung);
                }
                else
                {
                    // With no customer, null is passed as the address.
                    KopfWorker.MapAdresseToKopf(null, _rechnung);
                }
            }
        }

        #endregion

        #region RecordAudit Properties
        protected override string RecordText()
        {
            if (RecordIsNew())
            {
                // A new record has no stored values yet, so a fixed placeholder text is returned.
                return "(Neuanlage)";
            }
            else
            {
                return _rechnung.ToString();
            }
        }

        protected override RecordAudit GetAuditObject()
        {
            return _rechnung;
        }
        #endregion
    }
}
