using Pin.Tools.PinPrinting;
using Pin.Tools.Resources;
using Pin.Tools.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Pin.Tools
{
    /// <summary>
    /// Stellt die Basisklasse für einen Allgemeinen Panel dar
    /// Anzeigen können auf True oder False gestellt werden der Titel
    /// und die Toolleiste.
    /// Auch der Kopf des Tabs kann verändert werden.
    /// </summary>
    public class PinPanelChildV2 : DevExpress.XtraEditors.XtraUserControl, IPinPanelChild
    {
        string _titleText = "";
        bool _showTitle;
        bool _showToolBar;
        bool _createStdButtons = true;
        bool _noCloseButton;
        int _menueId;

        protected DevExpress.XtraEditors.LabelControl _lbTitel = new DevExpress.XtraEditors.LabelControl();
        DevExpress.XtraEditors.SimpleButton _pbClose = new DevExpress.XtraEditors.SimpleButton();
        protected DevExpress.XtraEditors.PanelControl _panel = new DevExpress.XtraEditors.PanelControl();

        System.Windows.Forms.ToolStrip _toolStrip = new System.Windows.Forms.ToolStrip();
        bool _dirty;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected PinPanelChildV2 _infoWindow;
        bool _recordIsDeleted;

        protected bool _designMode = true;
        protected float _titelFontSize = 12.0F;

        private PinReportRegistry _reportRegistry = new PinReportRegistry();

        private const string PRINT_Preview = "PRINT#PREVIEW!";
        private const string PRINT_Quick = "PRINT#QUICK!";
        private const string PRINT_ChoosePrinter = "PRINT#CHOOSE!";
        private const string PRINT_Pdf = "PRINT#PDF!";

        public DevExpress.XtraEditors.PanelControl Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public PinPanelChildV2()
        {
            // DesignMode is not yet set while the constructor runs, so design time is detected
            // through LicenseManager instead.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                _designMode = true;
            }
            else
            {
                _designMode = false;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>        
        /// <param name="menueId">Menü ID</param>
        public PinPanelChildV2(int menueId): this()
        {
            // The menu id decides the permission used to enable the toolbar buttons. A value of 0
            // is passed on to the permission lookup like any other id.
            _menueId = menueId;
        }

        /// <summary>
        /// Erzeugt die Control die zum Design des PinPanelles notwendig sind.
        /// (Title, ToolBar, Panel, CloseButton)
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SuspendLayout();

            CreateCloseButton();

            _panel.Parent = this;
            _panel.Dock = System.Windows.Forms.DockStyle.Fill;

            _toolStrip.Parent = this;
            _lbTitel.Parent = this;

            // Every toolbar click, including clicks on buttons added by subclasses, goes through
            // PanelToolStripClicked.
            _toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.PanelToolStrip_ItemClicked);

            // Places the close button at the top right corner. The top and right anchor keeps it
            // there when the panel is resized.
            _pbClose.Location = new Point(Width - _pbClose.Width, 1);
            _toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            // Unter Mono bleiben Knöpfe, die eine frühere Anordnung bei 100 px Breite in den Überlauf gelegt hat, dort auch
            // bei Flow (Windows zeigt bei Flow alle Knöpfe in der Leiste und keinen Überlaufknopf): neu einfügen
            var knoepfe = new ToolStripItem[_toolStrip.Items.Count];
            _toolStrip.Items.CopyTo(knoepfe, 0);
            _toolStrip.Items.Clear();
            _toolStrip.Items.AddRange(knoepfe);
            // The flow layout wraps the buttons to further rows, so the overflow button has
            // nothing to show.
            _toolStrip.OverflowButton.Visible = false;

            // Standard buttons are added after the reordering above, so they come after any
            // buttons already in the toolbar.
            SetStandardButtons();
            SortDockedElements();
            ResumeLayout();
        }

        /// <summary>
        /// Erzeugt das CloseButtom für das Panel
        /// </summary>
        private void CreateCloseButton()
        {
            _pbClose.Parent = this;

            _pbClose.Text = "x";
            _pbClose.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            _pbClose.ForeColor = System.Drawing.Color.White;
            _pbClose.Appearance.BackColor = System.Drawing.Color.Red;
            _pbClose.Appearance.BackColor2 = System.Drawing.Color.DarkRed;
            _pbClose.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            
            _pbClose.Size = new Size(17, 20);
            _pbClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            _pbClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            
            _pbClose.Click += CloseButton_Click;
        }

        #region IPinPanelChild implementation

        /// <summary>
        /// Gibt ein Handle auf den PinPanelChild zurück.
        /// </summary>
        /// <returns>Handle auf den Panel child</returns>
        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Setzt oder holt das Symbolbild des Panels.
        /// </summary>
        public Bitmap MaskeIcon
        {
            get; set;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Setzt oder holt die Eigenschaft, die den Anzeige-Status der
        /// Titelzeile des Panels angibt. Es kann gesetzt werden, ob die Titelzeile anzuzeigen ist oder nicht.
        /// </summary>
        public bool ShowTitle
        {
            get { return _showTitle; }
            set
            {
                _showTitle = value;
                // The title bar is rebuilt first, then the docking order is set again so title,
                // toolbar and panel stay in order.
                ShowOrHideTitleBar();
                SortDockedElements();
            }
        }

        /// <summary>
        /// Setzt oder holt die Eigenschaft, die den Anzeige-Status der
        /// Toolleiste des Panels angibt. Es kann gesetzt werden, ob die Toolleiste anzuzeigen ist oder nicht.
        /// </summary>
        public bool ShowToolBar
        {
            get { return _showToolBar; }
            set
            {
                _showToolBar = value;

                ShowOrHideToolbar();
                SortDockedElements();
            }
        }

        /// <summary>
        /// Setzt oder holt die Eigenschaft, die den Text des Titels angibt.
        /// </summary>
        public string TitleText
        {
            get { return _titleText; }
            set
            {
                _titleText = value;
                ShowOrHideTitleBar();
            }
        }

        /// <summary>
        /// Same field as TitleText; both setters refresh the title bar.
        /// </summary>
        public string TitleCaption
        {
            get { return _titleText; }
            set
            {
                _titleText = value;
                ShowOrHideTitleBar();
            }
        }

        /// <summary>
        /// Holt das Infofenster.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PinPanelChildV2 InfoWindow
        {
            get
            {
                // Created on first access; subclasses supply their own window through
                // CreateInfoWindow.
                if (_infoWindow == null)
                {
                    CreateInfoWindow();
                }

                return _infoWindow;
            }
        }
        /// <summary>
        /// Gets/Sets the delete status of the panel.
        /// The data of this panel is deleted, load state or
        /// any other inactive state is avoided
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RecordIsDeleted
        {
            get { return _recordIsDeleted; }
            set
            {
                _recordIsDeleted = value;
            }
        }

        /// <summary>
        /// Dieses Fenster mit ServerIP, aktuellem Datenbankservernamen ist zur anzeige gedacht
        /// </summary>
        protected virtual void CreateInfoWindow()
        {
            _infoWindow = new PinStandardInfoWindow();
        }

        /// <summary>
        /// Setzt oder holt die Eigenschaft, die den Zugriff auf diesen Panel steuert. 
        /// Alle Einträge die in der Security-Verwaltung angelegt sind, sind über eine Menü-ID 
        /// ihrem Fensteraufruf zugeordnet. Diese Menü-ID wird für das Panel gesetzt.
        /// </summary>
        public int MenueId
        {
            get { return _menueId; }
            set
            {
                _menueId = value;
            }
        }

        /// <summary>
        /// Gibt an, ob der Panel im TAB-Fenster mit einem CloseButton versehen wird oder nicht.
        /// </summary>
        public bool NoCloseButton
        {
            get { return _noCloseButton; }
            set
            {
                _noCloseButton = value;
                if (_noCloseButton)
                {
                    ShowOrHideTitleBar();
                }
            }
        }

        
        /// <summary>
        /// Gibt an, ob die Buttons in der Toolbar des Panels angegeben werden sollen oder nicht.
        /// Voreingestellt ist diese Eigenschaft auf True.
        /// </summary>
        public bool CreateStandardButtons
        {
            get { return _createStdButtons; }
            set
            {
                _createStdButtons = value;
                SetStandardButtons();
            }
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Diese Method reagiert auf die Änderung der Title-Property.
        /// </summary>
        private void ShowOrHideTitleBar()
        {
            // With the title hidden the close button is hidden as well, because it sits in the
            // title row.
            if (!_showTitle)
            {
                _lbTitel.Hide();
                _pbClose.Hide();

                return;
            }

            Color startClr = new Color();
            Color endClr = new Color();
            Color fontClr = new Color();

            if (!_designMode)
            {
                // The configured colours are used only when the start colour is a known, named
                // colour. A colour built from ARGB values is not known, so the default blue
                // gradient is used instead.
                if (TordaLia.Config.WinTitelStartColor.IsKnownColor)
                {
                    startClr = TordaLia.Config.WinTitelStartColor;
                    endClr = TordaLia.Config.WinTitelEndColor;
                    fontClr = TordaLia.Config.WinTitelFontColor;
                }
                else
                {
                    startClr = Color.AliceBlue;
                    endClr = Color.SteelBlue;
                    fontClr = Color.MidnightBlue;
                }
            }
            else
            {
                startClr = Color.AliceBlue;
                endClr = Color.SteelBlue;
                fontClr = Color.MidnightBlue;
            }
            
            // A null title is shown as empty text.
            _lbTitel.Text = _titleText ?? "";

            // A deleted record overrides the colours from above and appends the deleted marker to
            // the title.
            if (_recordIsDeleted)
            {
                startClr = Color.DarkRed;
                endClr = Color.OrangeRed;
                fontClr = Color.WhiteSmoke;
                _lbTitel.Text = _titleText + " " + PinMaskeStrings.pmRecordIsDeleted;
            }

            _lbTitel.Font = new Font(FontFamily.GenericSansSerif, _titelFontSize, FontStyle.Regular);
            _lbTitel.Padding = new Padding(5);
            _lbTitel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _lbTitel.Appearance.BackColor = startClr;
            _lbTitel.Appearance.BackColor2 = endClr;
            _lbTitel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            _lbTitel.ForeColor = fontClr;
            _lbTitel.Dock = DockStyle.Top;

            _lbTitel.Show();
            _lbTitel.BringToFront();

            // The close button follows NoCloseButton only while the title is shown.
            if (!_noCloseButton)
            {
                _pbClose.Show();
            }
            else
            {
                _pbClose.Hide();
            }
        }


        /// <summary>
        /// Diese Method reagiert auf die Änderung des ShowToolBar-Properties.
        /// </summary>
        private void ShowOrHideToolbar()
        {
            if (!_showToolBar)
            {
                _toolStrip.Hide();

                return;
            }
            _toolStrip.Dock = DockStyle.Top;
            _toolStrip.Show();
        }

        /// <summary>
        /// Docked controls are laid out in reverse z-order, so the control brought to front last is
        /// placed innermost. The title is brought forward before the toolbar, so it sits above it.
        /// The fill panel comes last and takes only the space left over.
        /// </summary>
        protected void SortDockedElements()
        {
            SuspendLayout();
            // Both bars stay hidden while the z-order changes and are shown again afterwards
            // according to their flags.
            _toolStrip.Visible = false;
            _lbTitel.Visible = false;

            if (_showTitle)
            {
                _lbTitel.BringToFront();
            }
            if (_showToolBar)
            {
                _toolStrip.BringToFront();
            }
            _lbTitel.Visible = _showTitle;
            _toolStrip.Visible = _showToolBar;

            if (!_noCloseButton)
            {
                _pbClose.BringToFront();
            }
            _panel.BringToFront();

            ResumeLayout();
        }

        #endregion

        #region Toolbar-Management

        protected ToolStrip PanelToolStrip
        {
            get
            {
                return _toolStrip;
            }
        }

        private void SetStandardButtons()
        {
            if (_createStdButtons)
            {
                AddStandardToolbarButton(PinMaskeButtons.Cancel);
            }
        }

        protected ToolStripButton AddStandardToolbarButton(PinMaskeButtons but)
        {
            if (_toolStrip == null)
            {
                return null;
            }

            ToolStripButton tsBut = null;
            PermissionType permission = PermissionType.Edit;
            // The toolbar item keeps the name that was asked for, such as Schliessen. Only text,
            // icon and permission come from the basis button it maps to.
            string butName = but.ToString();
            // Aliases are resolved through _basisButtons. A value without an entry stays as it is.
            but = _basisButtons.TryGetValue(but, out var basis) ? basis : but;

            // In the designer no permission lookup is made. Full permission leaves every button
            // enabled.
            if (_designMode)
            {
                permission = PermissionType.Full;
            }
            else
            {
                permission = TordaLia.AccessController.GetPermission(_menueId);
            }

            if (but == PinMaskeButtons.Save)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmSave, PinStandardIcons.disk, null, but.ToString());
                tsBut.Enabled = (permission >= PermissionType.Save);
                tsBut.ToolTipText = PinMaskeStrings.pmSaveTT;
            }
            else if (but == PinMaskeButtons.SaveClose)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmSaveClose, PinStandardIcons.disk_close, null, but.ToString());
                tsBut.Enabled = (permission >= PermissionType.Save);
                tsBut.ToolTipText = PinMaskeStrings.pmSaveCloseTT;
            }
            else if (but == PinMaskeButtons.New)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmNewRecord, PinStandardIcons.page_white_add, null, but.ToString());
                tsBut.Enabled = (permission >= PermissionType.Create);
                tsBut.ToolTipText = PinMaskeStrings.pmNewRecordTT;
            }
            else if (but == PinMaskeButtons.Cancel)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmCancel, PinStandardIcons.arrow_undo, null, but.ToString());
                tsBut.ToolTipText = PinMaskeStrings.pmCancelTT;
            }
            else if (but == PinMaskeButtons.Delete)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmDelete, PinStandardIcons.cross, null, but.ToString());
                tsBut.Enabled = (permission >= PermissionType.Create);
                tsBut.ToolTipText = PinMaskeStrings.pmDeleteTT;
            }
            else if (but == PinMaskeButtons.Lock)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmLock, PinStandardIcons._lock, null, but.ToString());
                tsBut.Enabled = (permission >= PermissionType.Save);
                tsBut.ToolTipText = PinMaskeStrings.pmLockTT;
            }
            else if (but == PinMaskeButtons.Refresh)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmRefresh, PinStandardIcons.arrow_refresh, null, but.ToString());
                tsBut.ToolTipText = PinMaskeStrings.pmRefreshTT;
            }
            else if (but == PinMaskeButtons.Trennstrich)
            {
                // A separator gets no name and is not returned, so callers receive null for
                // Trennstrich and Seperator.
                _toolStrip.Items.Add(new ToolStripSeparator());
            }
            else if (but == PinMaskeButtons.Edit)
            {
                tsBut = new ToolStripButton(PinMaskeStrings.pmEdit, PinStandardIcons.open_edit, null, but.ToString());
                tsBut.ToolTipText = PinMaskeStrings.pmEdit;
            }

            if (tsBut != null)
            {
                tsBut.Name = butName;
                _toolStrip.Items.Add(tsBut);
            }

            return tsBut;
        }

        protected void PanelToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            PanelToolStripClicked(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shortcuts are only active while the toolbar is shown.
            if (_showToolBar)
            {
                string butName = string.Empty;

                switch (keyData)
                {
                case Keys.F5:
                    butName = PinMaskeButtons.Refresh.ToString();
                    break;
                case Keys.Escape:
                    butName = PinMaskeButtons.Cancel.ToString();
                    break;
                case Keys.Control | Keys.S:
                    butName = PinMaskeButtons.SaveClose.ToString();
                    break;
                case Keys.Control | Keys.N:
                    butName = PinMaskeButtons.New.ToString();
                    break;
                }

                // Lookup is by item name. Disabled buttons and keys with no mapping fall through
                // to the base handling.
                if (butName != string.Empty && _toolStrip.Items.ContainsKey(butName) && _toolStrip.Items[butName].Enabled)
                {
                    PanelToolStripClicked(new ToolStripItemClickedEventArgs(_toolStrip.Items[butName]));
                    // Returning true marks the key as handled, so it does not reach other
                    // controls.
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected virtual void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            // Cancel and every alias mapped to it (Abbrechen, Close, Schliessen, Back) close the
            // panel. Overrides must call the base method to keep this.
            if (e.ClickedItem.Name == PinMaskeButtons.Cancel.ToString() || _basisButtons.Any(b => b.Value == PinMaskeButtons.Cancel && b.Key.ToString() == e.ClickedItem.Name))
            {
                Close();
            }
        }

        #endregion

        void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Schliesst den Panel. Wenn Dirty-Eigenschaft auf true stehet, womit signalisiert wird, dass
        /// der Inhalt eines Panels geändert wurde, wird der Anwender gefragt, ob die Änderungen verworfen 
        /// werden sollen.
        /// </summary>
        /// <returns>true wenn der Panel geschlossen wurde, false wenn man es nicht will</returns>
        public virtual bool Close()
        {
            if (_dirty)
            {
                // Only Yes discards the changes. No leaves the panel dirty and open.
                _dirty = DialogResult.Yes != MessageBox.Show(PinMaskeStrings.pm_Q_DiscardChanges, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (_dirty)
            {
                return false;
            }

            // The panel is disposed rather than hidden, so it cannot be shown again after a
            // successful Close.
            Dispose();

            return true;
        }

        /// <summary>
        /// Für den Overlein-Methode der Aktivierung des Fensters
        /// Die wird nachträglich überschrieben und muss die folgende
        /// Zeile enthalten.
        /// TordaLia.MdiMain.RefreshTitle(this.Text);
        /// </summary>
        public virtual void OnActivatePanel()
        {
        }

        /// <summary>
        /// Diese Methode wird das erste Mal aufgerufen, wenn ein Panel geöffnet
        /// und das erste Mal angezeigt wird. Hier sollten die Methoden LoadData
        /// oder Activate_Panel aufgerufen werden
        /// </summary>
        public virtual void OnFirstActivatePanel()
        {
        }

        /// <summary>
        /// Diese Eigenschaft muss gesetzt werden, wenn Daten im Panel
        /// manipuliert wurden, wird mit diesem Flag gesetzt und somit beim Schliesse des Panels
        /// darauf reagiert
        /// </summary>
        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        public void RegisterReport(string reportDescription)
        {
            _reportRegistry.AddReport(reportDescription);
        }

        public void RegisterReport(string reportDescription, string resourceFile)
        {
            _reportRegistry.AddReport(reportDescription, resourceFile);
        }

        public virtual void RegisterReports()
        {
        }

        public virtual object PrintReport(string reportKey, string reportDescription)
        {
            return null;
        }

        public void CreatePrinterButton()
        {
            // No button is added when no report is registered.
            if (_reportRegistry.RegisteredReports.Count == 0)
            {
                return;
            }

            ToolStripDropDownButton tsPrintBut;
            tsPrintBut = new ToolStripDropDownButton("Print", PinStandardIcons.printer);
            tsPrintBut.Name = "!PRINT";

            foreach (var key in _reportRegistry.RegisteredReports)
            {
                ToolStripMenuItem tsPrevMenuItem = new ToolStripMenuItem(PinMaskeStrings.printPreview, PinStandardIcons.page_magnify, null, (PRINT_Preview + key.Key));
                ToolStripMenuItem tsQuickMenuItem = new ToolStripMenuItem(PinMaskeStrings.printQuick, PinStandardIcons.printer_go, null, (PRINT_Quick + key.Key));
                ToolStripMenuItem tsChoosePrinterMenuItem = new ToolStripMenuItem(PinMaskeStrings.printChoose, PinStandardIcons.printer_add, null, (PRINT_ChoosePrinter + key.Key));
                ToolStripMenuItem tsPdfMenuItem = new ToolStripMenuItem(PinMaskeStrings.printPDF, PinStandardIcons.pdfIcon, null, (PRINT_Pdf + key.Key));

                tsPrevMenuItem.Click += PrintMenuItem_Click;
                tsQuickMenuItem.Click += PrintMenuItem_Click;
                tsChoosePrinterMenuItem.Click += PrintMenuItem_Click;
                tsPdfMenuItem.Click += PrintMenuItem_Click;

                // With several reports each gets its own submenu holding the four print actions. A
                // single report puts them straight into the drop-down and uses its description as
                // the tooltip.
                if (_reportRegistry.RegisteredReports.Count > 1)
                {
                    var tsMenuItemForReport = new ToolStripMenuItem(key.Value, null, new ToolStripMenuItem[] { tsPrevMenuItem, tsQuickMenuItem, tsChoosePrinterMenuItem, tsPdfMenuItem });
                    tsMenuItemForReport.ToolTipText = key.Value;
                    tsPrintBut.DropDownItems.Add(tsMenuItemForReport);
                }
                else
                {
                    tsPrintBut.DropDownItems.AddRange(new ToolStripMenuItem[] { tsPrevMenuItem, tsQuickMenuItem, tsChoosePrinterMenuItem, tsPdfMenuItem });
                    tsPrintBut.ToolTipText = key.Value;
                }

            }
            
            _toolStrip.Items.Add(tsPrintBut);
        }

        private void PrintMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // Item names are prefix plus report key. "PRINT#PDF!R1" splits into "PRINT#PDF"
                // and "R1", and the '!' is added back so the prefix can be compared with the
                // constants.
                var complexName = ((ToolStripMenuItem)sender).Name.Split('!');

                // An unknown prefix falls back to the preview.
                PinPrintOptions ppo = PinPrintOptions.Preview;

                string prefix = complexName[0] + "!";
                string printName = complexName[1];
                // If the key is not registered, the key itself is used as the title.
                string reportTitle = complexName[1];

                if (prefix == PRINT_ChoosePrinter)
                {
                    ppo = PinPrintOptions.ChoosePrinter;
                }
                else if (prefix == PRINT_Pdf)
                {
                    ppo = PinPrintOptions.PrintPdf;
                }
                else if (prefix == PRINT_Preview)
                {
                    ppo = PinPrintOptions.Preview;
                }
                else if (prefix == PRINT_Quick)
                {
                    ppo = PinPrintOptions.PrintDirect;
                }

                if (_reportRegistry.RegisteredReports.ContainsKey(printName))
                {
                    reportTitle = _reportRegistry.RegisteredReports[printName];
                }

                // The report object comes from the subclass override, which returns null in this
                // class.
                var re = PrintReport(printName, reportTitle);
                _reportRegistry.PrintReport(re, ppo);
            }
        }

        #region Component Designer generated code

        protected enum PinMaskeButtons
        {
            Save,
            SaveClose,
            Delete,
            Cancel, 
            Lock, 
            Refresh,
            Trennstrich,
            New,
            Edit,
            Speichern,
            Abbrechen,
            Neu,
            Seperator,
            Close,
            Schliessen,
            Back,
            OK,
            Synonym00
        }

        /// <summary>
        /// Die weiteren Namen der Buttons und der Button, dessen Text, Symbol und Berechtigung sie erhalten.
        /// Der Name des Buttons in der Toolleiste bleibt der weitere Name.
        /// </summary>
        private static readonly Dictionary<PinMaskeButtons, PinMaskeButtons> _basisButtons = new Dictionary<PinMaskeButtons, PinMaskeButtons>
        {
            { PinMaskeButtons.Speichern, PinMaskeButtons.Save },
            { PinMaskeButtons.Abbrechen, PinMaskeButtons.Cancel },
            { PinMaskeButtons.Neu, PinMaskeButtons.New },
            { PinMaskeButtons.Seperator, PinMaskeButtons.Trennstrich },
            { PinMaskeButtons.Close, PinMaskeButtons.Cancel },
            { PinMaskeButtons.Schliessen, PinMaskeButtons.Cancel },
            { PinMaskeButtons.Back, PinMaskeButtons.Cancel },
            { PinMaskeButtons.OK, PinMaskeButtons.SaveClose },
            { PinMaskeButtons.Synonym00, PinMaskeButtons.SaveClose }
        };

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PinPanelChildV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PinPanelChildV2";
            this.Size = new System.Drawing.Size(454, 325);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
