/*
 * Edits the main Mandant record on first start. The constructor makes sure that record exists,
 * reloads it through a context owned by this form and binds it to the designer's editors via
 * bsMandant, so typed values land on a tracked entity. The Ok button saves and closes, and the
 * context is disposed along with the form.
 */
using System;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
    public partial class EinrichtungMandantMini302 : XtraForm
    {
        private Mini302Context _con;
        private Mandant _mandant;
        private TopTitleBarMini302 _topTitelBarMini302;

        public EinrichtungMandantMini302()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302();
            _topTitelBarMini302.Parent = this;
            _topTitelBarMini302.Text = "Eigene Daten erfassen";
            this.Text = String.Format("Mini302{0} - Erster Start", Connect.Licensing.ProductOptions.ProductType == Connect.Licensing.ProductType.Demo ? "-Demo" : "");
            this.Icon = Helper.ProductOptionsHelper.GetIconForProductBrand();

            // Runs first so a main record exists before it is fetched.
            MandantWorker.CheckOrCreateMandant();
            Mandant hauptMandant = MandantWorker.GetHauptMandant();
            _con = new Mini302Context(false);
            // Reloaded through _con so bound edits are tracked by the context PbOkOnClick saves;
            // hauptMandant supplies only its id.
            _mandant = _con.Mandanten.Find(hauptMandant.MandantId);

            bsMandant.DataSource = _mandant;

            // Index 6 is "19 - sonstiger Hilfsmittellieferant" in the designer's item list.
            abrechnungsCodeDropDown1.SelectedIndex = 6;

            pbOk.Click += PbOkOnClick;
            Disposed += OnDisposed;
            dfName.Validated += DfNameValidated;
        }

        private void DfNameValidated(object sender, EventArgs eventArgs)
        {
            // Copies the name only into an empty or whitespace-only address, never over typed
            // text.
            if (string.IsNullOrWhiteSpace(dfAnschrift.Text))
            {
                dfAnschrift.Text = dfName.Text;
            }
        }

        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            if (_con != null)
            {
                _con.Dispose();
            }
        }

        private void PbOkOnClick(object sender, EventArgs eventArgs)
        {
            _con.SaveChanges();
            Close();
        }
    }
}
