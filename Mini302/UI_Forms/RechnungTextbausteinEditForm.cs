/*
 * Lets the user edit four invoice text blocks. The constructor loads each memo field from
 * GespeicherteEinstellungen and marks the panel Dirty on any edit. The Save toolbar button writes
 * the four texts back, saves the ini cache, clears Dirty and closes the panel. Every other toolbar
 * click goes to the base class.
 */
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using System.Windows.Forms;

namespace Pin.Mini302.UI_Forms
{
    /// <summary>
    /// Bearbeitung der vier Textbausteine, die in neue Privatrechnungen übernommen werden
    /// </summary>
    public partial class RechnungTextbausteinEditForm : Tools.PinPanelChildV2
    {
        /// <summary>
        /// Chains to the main constructor with menu id 0.
        /// </summary>
        public RechnungTextbausteinEditForm() : this(0) { }

        public RechnungTextbausteinEditForm(int menueId) : base(menueId)
        {
            CreateStandardButtons = false;
            ShowToolBar = true;
            ShowTitle = true;
            InitializeComponent();
            TitleText = @"Textbausteine für Privatrechnungen";
            MaskeIcon = Icons.rechnung_priv;
            AddStandardToolbarButton(PinMaskeButtons.Cancel);
            AddStandardToolbarButton(PinMaskeButtons.Save);

            dfTb1.Text = GespeicherteEinstellungen.RechnungsTb1;
            dfTb2.Text = GespeicherteEinstellungen.RechnungsTb2;
            dfTb3.Text = GespeicherteEinstellungen.RechnungsTb3;
            dfTb4.Text = GespeicherteEinstellungen.RechnungsTb4;
            // The handlers are attached only after the four texts are loaded, so filling the
            // fields in code does not set Dirty.
            foreach (var memo in new[] { dfTb1, dfTb2, dfTb3, dfTb4 })
            {
                memo.EditValueChanged += (sender, args) => Dirty = true;
            }
        }

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == PinMaskeButtons.Save.ToString())
            {
                GespeicherteEinstellungen.RechnungsTb1 = dfTb1.Text;
                GespeicherteEinstellungen.RechnungsTb2 = dfTb2.Text;
                GespeicherteEinstellungen.RechnungsTb3 = dfTb3.Text;
                GespeicherteEinstellungen.RechnungsTb4 = dfTb4.Text;
                // Called once, after all four values are assigned.
                Tools.TordaLia.Ini.SaveCache();
                // Reset before Close, so the panel closes with no pending edits flagged.
                Dirty = false;
                Close();
                // Returning here keeps the base class from also handling the Save click.
                return;
            }
            // Cancel and any other button are handled by the base class.
            base.PanelToolStripClicked(e);
        }
    }
}
