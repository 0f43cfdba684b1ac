/*
 * Edits one Position: the constructor makes the position the data source of bsPos and its
 * Artikeldaten the data source of bsArtikel, so every designer binding reads and writes those
 * objects directly. It then formats currency and date fields, attaches handlers and applies locks
 * taken from saved settings. Each PropertyChanged on the position re-runs LockUnlockFields, so the
 * ZuzahlungManuell flag keeps the copayment editors enabled or disabled. Validating the product
 * number copies defaults from the newest matching earlier position. Dropdown lists come from the
 * database: VAT rates at construction, LEGS keys and product specialities on the first popup.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Elements
{
    public partial class RezeptPosEdit : XtraUserControl
    {
        /// <summary>
        /// Set only by the Position constructor; the parameterless constructor leaves it null.
        /// </summary>
        private Position _pos;

        /// <summary>
        /// Binds no data and attaches no handlers; only the layout and the date mask are applied.
        /// </summary>
        public RezeptPosEdit()
        {
            InitializeComponent();
            UiFormatter.SetDateMaskedEdit(this, GespeicherteEinstellungen.MaskedDateEdit);
        }

        public RezeptPosEdit(Position position)
        {
            InitializeComponent();
            _pos = position;
            // Assigning the instance as DataSource ties every bsPos binding to this position;
            // bsArtikel is tied to its article data on the next line.
            bsPos.DataSource = _pos;
            bsArtikel.DataSource = _pos.Artikeldaten;
            _pos.ConnectToChangedEvent();
            UiFormatter.SetDisplayFormatCurrency(dfBetragKasse, dfBetragVersicherter, dfEinzelPreis, dfGesamtPreis);
            UiFormatter.SetDisplayFormatCurrency3Dec(dfZzBetrag);

            // LockUnlockFields runs once right after subscribing to set the initial state, because
            // the event only fires on later changes.
            _pos.PropertyChanged += position_PropertyChanged;
            LockUnlockFields();
            himiNummerDropDown1.Validated += HimiNummerDropDown1Validated;
            cmbLegs.QueryPopUp += CmbLegsOnQueryPopUp;
            cmbProdBesonder.QueryPopUp += CmbProdBesonderOnQueryPopUp;
            LockBetragsFelder();

            // Runs after the amount locks, so both lockings apply together.
            if (GespeicherteEinstellungen.LockRezeptKundeArtikelEingabe)
            {
                ControlLocker.LockControlsByBindingSource(this, bsArtikel);
            }

            UiFormatter.SetDateMaskedEdit(this, GespeicherteEinstellungen.MaskedDateEdit);

            if (ProductOptions.PznEingabe)
            {
                lbHimiNummer.Text = "Hilfsmittelnr. / PZN";
            }

            PopMwstComboList();

            pbDelZeitraum.Image = PinStandardIcons.cross;
            pbDelZeitraum.Text = "";
            pbDelZeitraum.ToolTip = "Versorgungszeitraum löschen";
            pbDelZeitraum.Click += ResetVersorgunszeitraum;
        }

        private void ResetVersorgunszeitraum(object sender, EventArgs e)
        {
            _pos.ResetVersorgungszeitraum();
        }

        private void PopMwstComboList()
        {                                                
            // Clearing first keeps a repeated call from listing rates twice.
            dfMwst.Properties.Items.Clear();
            using (var ctx = new Mini302Context(false))
            {                
                // Only rates with a null DlDat and above zero are offered, each value once, so a 0
                // % rate never appears in the list.
                dfMwst.Properties.Items.
                    AddRange((from m in ctx.MwstSaetze
                              where m.DlDat == null && m.MwstProzent > 0
                              select m.MwstProzent).
                        Distinct().ToList());
            }
        }

        private void CmbProdBesonderOnQueryPopUp(object sender, CancelEventArgs cancelEventArgs)
        {
            // The list loads only while it is empty, so values saved later show up only in a new
            // control instance.
            if (cmbProdBesonder.Properties.Items.Count == 0)
            {
                using (var ctx = new Mini302Context(false))
                {
                    cmbProdBesonder.Properties.Items.
                        AddRange((from p in ctx.Positionen.AsNoTracking()
                                  where p.Artikeldaten.ProduktBesonderheiten != null
                                  select p.Artikeldaten.ProduktBesonderheiten).
                            Distinct().ToList());
                }
            }
        }

        private void CmbLegsOnQueryPopUp(object sender, CancelEventArgs cancelEventArgs)
        {
            if (cmbLegs.Properties.Items.Count == 0)
            {
                using (var ctx = new Mini302Context(false))
                {
                    cmbLegs.Properties.Items.
                        AddRange((from p in ctx.Positionen.AsNoTracking()
                                  where p.LeSchluessel != null
                                  select p.LeSchluessel).
                            Distinct().ToList());
                }
            }

            // Lets the popup open even when the query returns no keys.
            cancelEventArgs.Cancel = false;
        }

        private void LockBetragsFelder()
        {
            // Amounts stay editable when no billing date is set, or when the setting permits
            // changing billed entries; dfGesamtPreis is read-only in any case.
            if (!_pos.Kopf.Rezept.AbrechnungsDatum.HasValue)
            {
                return;
            }

            if (GespeicherteEinstellungen.AbgerechneteRezepteAendern)
            {
                return;
            }

            dfMenge.Enabled = false;
            dfEinzelPreis.Enabled = false;
            dfBetragKasse.Enabled = false;
            dfBetragVersicherter.Enabled = false;
        }

        private void HimiNummerDropDown1Validated(object sender, EventArgs e)
        {
            // Whitespace-only text skips the lookup and leaves the position unchanged.
            var himi = himiNummerDropDown1.Text.Trim();
            if (!string.IsNullOrWhiteSpace(himi))
            {
                using (var ctx = new Mini302Context(false))
                {
                    // Newest by ChDat among positions with the same number and a null DlDat; read
                    // without tracking, so nothing from that query is saved.
                    var lettzterPosMitHimiNr = (from p in ctx.Positionen.AsNoTracking()
                              where p.Artikeldaten.HilfsmittelNummer == himi && p.DlDat == null
                                                select p).OrderByDescending(p => p.ChDat).FirstOrDefault();
                    if (lettzterPosMitHimiNr != null)
                    {
                        // Price and quantity are copied only while still 0: a price of 0 becomes
                        // the earlier 12.50, but an entered 9.99 is kept.
                        if (_pos.EinzelPreisBrutto == 0)
                        {
                            _pos.EinzelPreisBrutto = lettzterPosMitHimiNr.EinzelPreisBrutto;
                        }

                        if (_pos.Menge == 0)
                        {
                            _pos.Menge = lettzterPosMitHimiNr.Menge;
                        }

                        // Kennzeichen and Typ are overwritten every time, a blank Kennzeichen
                        // becoming "00"; the text fields below are filled only when empty.
                        _pos.Artikeldaten.HilfsmittelKennzeichen = string.IsNullOrWhiteSpace(lettzterPosMitHimiNr.Artikeldaten.HilfsmittelKennzeichen) ? "00" : lettzterPosMitHimiNr.Artikeldaten.HilfsmittelKennzeichen;
                        _pos.Artikeldaten.HilfsmittelTyp = lettzterPosMitHimiNr.Artikeldaten.HilfsmittelTyp;
                        if (string.IsNullOrWhiteSpace(_pos.Artikeldaten.Bezeichnung))
                        {
                            _pos.Artikeldaten.Bezeichnung = lettzterPosMitHimiNr.Artikeldaten.Bezeichnung;
                        }
                        if (string.IsNullOrWhiteSpace(_pos.Artikeldaten.Beschreibung))
                        {
                            _pos.Artikeldaten.Beschreibung = lettzterPosMitHimiNr.Artikeldaten.Beschreibung;
                        }
                        if (string.IsNullOrWhiteSpace(_pos.Artikeldaten.ProduktBesonderheiten))
                        {
                            _pos.Artikeldaten.ProduktBesonderheiten = lettzterPosMitHimiNr.Artikeldaten.ProduktBesonderheiten;
                        }
                    }
                }
            }
        }

        private void LockUnlockFields()
        {
            dfZzBetrag.Enabled = _pos.ZuzahlungManuell;
            cmbZzArt.Enabled = _pos.ZuzahlungManuell;
            // The period fields are enabled unconditionally; only the copayment amount and type
            // follow ZuzahlungManuell.
            dfVzMon.Enabled = true;
            dfZzVon.Enabled = dfVzMon.Enabled;
            dfZzBis.Enabled = dfVzMon.Enabled;
        }

        private void position_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            LockUnlockFields();
        }

        /// <summary>
        /// ResetBindings(false) makes the bound editors re-read every bsPos value without a
        /// metadata change, for when the position was changed outside the editors.
        /// </summary>
        public void ResetBinding()
        {
            bsPos.ResetBindings(false);
        }
    }
}
