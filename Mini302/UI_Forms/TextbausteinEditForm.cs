/*
 * A grid panel for editing Textbaustein records: on first activation it opens a context, loads the
 * rows whose DlDat is null and binds the grid to the context's local cache, so grid edits change
 * tracked entities directly. Editing the Text column rebuilds the row's title from its text. Save
 * commits pending grid edits, sets MarkDeleted on rows with empty text and title, saves and
 * closes. The context lives until the panel is disposed.
 */
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.UI_Forms
{
    public partial class TextbausteinEditForm : Tools.PinPanelChildV2
    {
        #region CTOR
        /// <summary>
        /// Stays null until OnFirstActivatePanel runs, which is why the Disposed handler uses a
        /// null check.
        /// </summary>
        private Mini302Context _con;
        public TextbausteinEditForm() : this(0) { }

        public TextbausteinEditForm(int menueId) : base(menueId)
        {
            CreateStandardButtons = false;
            ShowToolBar = true;
            ShowTitle = true;
            InitializeComponent();
            TitleText = @"Textbausteine bearbeiten";
            SetToolStripButtons();
            Disposed += TextbausteinEditForm_Disposed;
            gvText.CellValueChanged += gvText_CellValueChanged;
            MaskeIcon = Icons.font_add;
        }

        private void gvText_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Dirty = true;
            // Negative handles other than the new-item row do not map to data rows, so they are
            // skipped.
            if (e.RowHandle < 0 && e.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) return;
            if (e.Column.FieldName != @"Text") return;
            // The view's row handle can differ from the binding source index when the grid is
            // sorted or filtered, hence the mapping.
            if (bsTextbau[gvText.GetDataSourceRowIndex(e.RowHandle)] is Textbaustein t)
                t.CreateTitelFromText(4);
        }

        public override void OnFirstActivatePanel()
        {
            _con = new Mini302Context(false);
            LoadData();
        }

        private void LoadData()
        {
            _con.Textbausteine.Where(t => t.DlDat == null).Load();
            // The binding list stays synced with the context, so rows added in the grid get
            // inserted by SaveChanges.
            bsTextbau.DataSource = _con.Textbausteine.Local.ToBindingList();
        }

        #endregion CTOR

        #region Toolbar

        private void SetToolStripButtons()
        {
            AddStandardToolbarButton(PinMaskeButtons.Close);
            AddStandardToolbarButton(PinMaskeButtons.Save);
        }

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == PinMaskeButtons.Close.ToString())
            {
                Close();
                return;
            }

            if (e.ClickedItem.Name == PinMaskeButtons.Save.ToString())
            {
                if (Save())
                {
                    Close();
                    return;
                }
            }
            else
            {
                base.PanelToolStripClicked(e);
            }
        }

        private bool Save()
        {
            // Commits the open cell editor and the focused row; otherwise that last edit would
            // miss SaveChanges.
            gvText.PostEditor();
            gvText.UpdateCurrentRow();

            _con.Textbausteine.Local.Where(t => string.IsNullOrEmpty(t.Text) && string.IsNullOrEmpty(t.Titel)).ToList().ForEach(s => s.MarkDeleted = true);
            _con.SaveChanges();
            Dirty = false;

            return true;
        }

        #endregion Toolbar

        private void TextbausteinEditForm_Disposed(object sender, EventArgs e)
        {
            _con?.Dispose();
        }
    }
}
