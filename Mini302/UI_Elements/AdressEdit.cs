using System;
using System.Windows.Forms;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.UI_Elements
{
    /// <summary>
    /// Visualisierungs- oder Editiermaske für Adressdaten
    /// </summary>
    public partial class AdressEdit : DevExpress.XtraEditors.XtraUserControl
    {
        #region CTOR

        public AdressEdit()
        {
            InitializeComponent();
        }

        public AdressEdit(Adresse adr)
        {
            InitializeComponent();
            _adr = adr;
        }

        /// <summary>
        /// Einrichten nach Auftauchen des Controls auf einem Form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are made here rather than in the constructor, so they use whichever address
            // instance is held when the control loads.
            SetBindings();
        }

        /// <summary>
        /// Binden der Formularefelder an die Adress-entity
        /// </summary>
        private void SetBindings()
        {
            _bsAdresse.DataSource = _adr;
            dfAnschrift.DataBindings.Add("Text", _bsAdresse, "Anschrift");
            dfStrasse.DataBindings.Add("Text", _bsAdresse, "Strasse");
            // Only Ort writes back to the entity on each change; the other fields write back when
            // their editor validates.
            dfOrt.DataBindings.Add("Text", _bsAdresse, "Ort", true, DataSourceUpdateMode.OnPropertyChanged);
            dfPlz.DataBindings.Add("Text", _bsAdresse, "Plz");
            dfLand.DataBindings.Add("Text", _bsAdresse, "Land");
        }

        #endregion

        #region Fields

        // ReSharper disable once InconsistentNaming
        private BindingSource _bsAdresse = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// The parameterless constructor leaves this empty address in place, so the fields bind to
        /// a blank entity.
        /// </summary>
        private Adresse _adr = new Adresse();

        #endregion
    }
}
