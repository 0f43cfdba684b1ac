/*
 * Shows the eKV status of one prescription. The constructor keeps the passed status info, builds
 * the controls, opens its own database context and calls LoadData once. LoadData looks up the
 * header and eKV records by id, binds them to the two binding sources, builds the status text and
 * colours the left strip. The button opens the edit window for the same header id, and the context
 * is disposed together with the control.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.EKV;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Elements
{
    public partial class EkvStatusInfoDisplay : XtraUserControl
    {
        readonly EkvStatusInfo _ekvStatusInfo;
        Mini302Context _con;

        public EkvStatusInfoDisplay(EkvStatusInfo ekvStatusInfo)
        {
            _ekvStatusInfo = ekvStatusInfo;
            InitializeComponent();
            // The context lives as long as the control and is released in OnDisposed through the
            // Disposed event.
            _con = new Mini302Context(false);
            Disposed += OnDisposed;
            lbEgekoNr.Text = ProductOptions.ProductBrand == ProductBrand.Optipharm ? "AS-eKV-Nr." : "Egeko-Nr.";

            // LoadData must run after InitializeComponent, because it writes to the binding
            // sources and labels created there.
            LoadData();
            pbOpen.Click += (sender, args) => { WindowCreator.CreateWindow((int)M302Menue.Rezept_Edit, _ekvStatusInfo.KopfId, this); };
        }

        private void LoadData()
        {
            if (_ekvStatusInfo.KopfId > 0)
            {
                bsKopf.DataSource = _con.Koepfe.Find(_ekvStatusInfo.KopfId);
            }

            if (_ekvStatusInfo.EkvId > 0)
            {
                var ekv = _con.Ekvs.Find(_ekvStatusInfo.EkvId);
                bsEkv.DataSource = ekv;
                // The record's text is joined with the info's text, so "A" and "B" give "A; B",
                // while an empty info text leaves "A".
                var text = new StringBuilder(ekv.StatusText);
                if (!string.IsNullOrEmpty(_ekvStatusInfo.StatusText))
                {
                    text.Append("; " + _ekvStatusInfo.StatusText);
                }

                // On an error flag the label shows a fixed hint, but the tooltip below still
                // carries the full joined text.
                if (_ekvStatusInfo.HatFehler)
                {
                    lbStatusText.Text = "Fehler: Details finden Sie auf der \"ekv\"-Karteikarte im Rezept";
                }
                else
                {
                    lbStatusText.Text = text.ToString();
                }
                lbStatusText.ToolTip = text.ToString();
                // Green is the default. The record's error flag is checked first, so red wins over
                // any Egeko status colour.
                pictureStatus.BackColor = Color.Green;
                if (ekv.HatFehler)
                {
                    pictureStatus.BackColor = Color.Red;
                }
                else if (ekv.EgekoStatus == (int)EgekoKvStatus.Rueckfrage)
                {
                    pictureStatus.BackColor = Color.Yellow;
                }
                else if (ekv.EgekoStatus == (int)EgekoKvStatus.Teilgenehmigt)
                {
                    pictureStatus.BackColor = Color.LightGreen;
                }
                else if (ekv.EgekoStatus == (int)EgekoKvStatus.Abgelehnt)
                {
                    pictureStatus.BackColor = Color.Orange;
                }
            }
            else
            {

                // Without an eKV id, only the info's text is shown, and no tooltip or strip colour
                // is set.
                lbStatusText.Text = _ekvStatusInfo.StatusText;
            }

        }

        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            _con?.Dispose();
        }
    }
}
