// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress WinForms is not available here)
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    // Rows are read from the grid's DataSource through its CurrencyManager; row handles are the positions of the
    // sorted data rows (0..n-1), group rows have negative handles (-1, -2, ...), the new item row NewItemRowHandle.
    // The focused data row follows the CurrencyManager's Position and the other way round. Grouped columns are shown
    // in their group rows, not as columns.
    public class GridView : BaseView
    {
        private const int FooterHandle = int.MinValue + 100;

        private struct Zeile
        {
            public int Handle, Ebene;
            public string Text;
            public AppearanceObject Aussehen;
        }

        private readonly BindingContext eigenerKontext = new BindingContext();
        private CurrencyManager manager;
        private IBindingList beobachteteListe;
        private EntityInstantFeedbackSource feedbackQuelle;
        private IList liste = new object[0];
        private PropertyDescriptorCollection eigenschaften = new PropertyDescriptorCollection(null);
        private List<int> zeilen = new List<int>();          // handle -> list index
        private List<Zeile> anzeige = new List<Zeile>();     // display row -> handle
        private Dictionary<int, int> anzeigeVonListe = new Dictionary<int, int>();
        private List<GridColumn> spalten = new List<GridColumn>();
        private bool aktiv, aufbauLaeuft, abgleich;
        private DrawFocusRectStyle focusRectStyle;
        private int columnPanelRowHeight = -1;
        private readonly FilterLeisten filterLeisten;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection();
            EventHandler layout = (s, e) => LayoutChangedIntern(), daten = (s, e) => DatenGeaendert();
            OptionsBehavior.Changed += daten;
            OptionsView.Changed += daten;
            OptionsFind.Changed += daten;
            filterLeisten = new FilterLeisten(this);
            OptionsCustomization.Changed += layout;
            OptionsSelection.Changed += layout;
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        /// <summary>
        /// OptionsDetail is never read in this stub, so no master-detail views are shown, although
        /// DevExpress supports them.
        /// </summary>
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        /// <summary>
        /// OptionsMenu is never read here and right-clicking a column header opens no menu, unlike
        /// DevExpress, where the column header menu is on by default.
        /// </summary>
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public DrawFocusRectStyle FocusRectStyle { get => focusRectStyle; set { focusRectStyle = value; LayoutChangedIntern(); } }
        public int ColumnPanelRowHeight { get => columnPanelRowHeight; set { columnPanelRowHeight = value; LayoutChangedIntern(); } }

        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;
        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawCell;
        public event EventHandler<CustomColumnDataEventArgs> CustomUnboundColumnData;
        public event EventHandler DoubleClick;
        public event EventHandler<GroupLevelStyleEventArgs> GroupLevelStyle;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler<BaseContainerValidateEditorEventArgs> ValidatingEditor;

        private DataGridView Tabelle => aktiv ? GridControl?.Tabelle : null;
        private bool Editierbar => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        /// <summary>
        /// Only a getter here; in DevExpress FocusedRowHandle can also be set to move the focus.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                var zelle = Tabelle?.CurrentCell;
                return zelle == null || zelle.RowIndex >= anzeige.Count ? GridControl.InvalidRowHandle : anzeige[zelle.RowIndex].Handle;
            }
        }

        /// <summary>
        /// Only a getter here; in DevExpress FocusedColumn can also be set.
        /// </summary>
        public GridColumn FocusedColumn
        {
            get
            {
                var zelle = Tabelle?.CurrentCell;
                return zelle == null || zelle.ColumnIndex >= spalten.Count ? null : spalten[zelle.ColumnIndex];
            }
        }

        // Index of the first row shown at the top
        public int TopRowIndex
        {
            get => Math.Max(0, Tabelle?.FirstDisplayedScrollingRowIndex ?? 0);
            set
            {
                var t = Tabelle;
                if (t != null && value >= 0 && value < t.RowCount)
                    try { t.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { }
            }
        }

        public bool IsValidRowHandle(int rowHandle) =>
            rowHandle >= 0 ? rowHandle < zeilen.Count : anzeige.Any(z => z.Handle == rowHandle && rowHandle != FooterHandle);

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < zeilen.Count ? liste[zeilen[rowHandle]] : null;

        public int GetDataSourceRowIndex(int rowHandle) =>
            rowHandle >= 0 && rowHandle < zeilen.Count ? zeilen[rowHandle] : GridControl.InvalidRowHandle;

        public object GetFocusedRowCellValue(string fieldName)
        {
            int h = FocusedRowHandle;
            if (h < 0 || h >= zeilen.Count) return null;
            var spalte = Columns[fieldName];
            if (spalte != null) return Wert(zeilen[h], spalte);
            return eigenschaften.Find(fieldName, true)?.GetValue(liste[zeilen[h]]);
        }

        // Ends the cell editor and writes its value to the row
        public void PostEditor()
        {
            var t = Tabelle;
            if (t != null && t.IsCurrentCellInEditMode) t.EndEdit();
        }

        public void UpdateCurrentRow()
        {
            PostEditor();
            manager?.EndCurrentEdit();
        }

        public void RefreshData()
        {
            DatenGeaendert();
            Tabelle?.Invalidate();
        }

        public void ClearSorting()
        {
            foreach (var c in Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList()) c.SortOrder = ColumnSortOrder.None;
            DatenGeaendert();
        }

        public void ExportToXlsx(string filePath) => TableFileWriter.WriteSpreadsheet(filePath, ErzeugeExport(), true);
        public void ExportToXls(string filePath) => TableFileWriter.WriteSpreadsheet(filePath, ErzeugeExport(), false);

        internal int NaechsterSichtbarerIndex() => Columns.Select(c => c.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;
        internal int NaechsterSortIndex() => Columns.Count(c => c.SortOrder != ColumnSortOrder.None);

        /// <summary>
        /// Unlike DevExpress, which paints its rows itself, this stub drives a WinForms
        /// DataGridView in virtual mode. Cell values, edits, formatting and painting all come from
        /// the handlers attached here.
        /// </summary>
        internal override void Anzeigen(bool aktivieren)
        {
            var t = GridControl?.Tabelle;
            if (t == null || aktiv == aktivieren) return;
            aktiv = aktivieren;
            if (aktivieren)
            {
                t.CellValueNeeded += ZellwertGebraucht;
                t.CellValuePushed += ZellwertGesetzt;
                t.CellFormatting += ZelleFormatieren;
                t.CellParsing += ZelleParsen;
                t.CellValidating += ZellePruefen;
                t.CellPainting += ZelleMalen;
                t.RowPostPaint += ZeileGemalt;
                t.CurrentCellChanged += AktuelleZelleGeaendert;
                t.CurrentCellDirtyStateChanged += ZelleGeaendert;
                t.ColumnHeaderMouseClick += KopfGeklickt;
                t.ColumnWidthChanged += SpaltenbreiteGeaendert;
                t.DataError += DatenFehler;
                t.DoubleClick += TabelleDoppelklick;
                t.KeyPress += TabelleTaste;
                filterLeisten.Verbinden(t);
                DatenGeaendert();
            }
            else
            {
                t.CellValueNeeded -= ZellwertGebraucht;
                t.CellValuePushed -= ZellwertGesetzt;
                t.CellFormatting -= ZelleFormatieren;
                t.CellParsing -= ZelleParsen;
                t.CellValidating -= ZellePruefen;
                t.CellPainting -= ZelleMalen;
                t.RowPostPaint -= ZeileGemalt;
                t.CurrentCellChanged -= AktuelleZelleGeaendert;
                t.CurrentCellDirtyStateChanged -= ZelleGeaendert;
                t.ColumnHeaderMouseClick -= KopfGeklickt;
                t.ColumnWidthChanged -= SpaltenbreiteGeaendert;
                t.DataError -= DatenFehler;
                t.DoubleClick -= TabelleDoppelklick;
                t.KeyPress -= TabelleTaste;
                filterLeisten.Trennen();
                t.RowCount = 0;
                t.Columns.Clear();
            }
        }

        internal override void DatenGeaendert()
        {
            if (InInitialisierung || aufbauLaeuft || GridControl == null) return;
            aufbauLaeuft = true;
            try { Neuaufbau(); }
            finally { aufbauLaeuft = false; }
        }

        internal override void LayoutChangedIntern()
        {
            if (InInitialisierung || aufbauLaeuft || Tabelle == null) return;
            aufbauLaeuft = true;
            try { SpaltenAufbauen(); }
            finally { aufbauLaeuft = false; }
        }

        private void Neuaufbau()
        {
            QuelleBinden();
            eigenschaften = manager?.GetItemProperties() ?? new PropertyDescriptorCollection(null);
            if (Columns.Count == 0)
                foreach (PropertyDescriptor p in eigenschaften)
                    if (p.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType))
                        Columns.Add(new GridColumn { FieldName = p.Name, VisibleIndex = Columns.Count });
            foreach (var c in Columns)
                c.Eigenschaft = c.UnboundType == UnboundColumnType.Bound ? eigenschaften.Find(c.FieldName, true) ?? PfadEigenschaft.Finde(eigenschaften, c.FieldName) : null;

            // group columns first, then the sorted columns
            var gruppen = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            var sortierung = gruppen.Concat(Columns.Where(c => c.SortOrder != ColumnSortOrder.None && c.GroupIndex < 0).OrderBy(c => c.SortIndex)).ToList();
            var gesucht = Columns.Where(c => c.Visible).ToList();
            IEnumerable<int> reihenfolge = Enumerable.Range(0, liste.Count).Where(i => filterLeisten.Passt(gesucht, c => c.Anzeigetext(Wert(i, c))));
            if (sortierung.Count > 0)
            {
                var cache = sortierung.Select(c => Enumerable.Range(0, liste.Count).Select(i => Wert(i, c)).ToArray()).ToList();
                IOrderedEnumerable<int> sortiert = null;
                for (int k = 0; k < sortierung.Count; k++)
                {
                    var werte = cache[k];
                    bool ab = sortierung[k].SortOrder == ColumnSortOrder.Descending;
                    sortiert = sortiert == null
                        ? (ab ? reihenfolge.OrderByDescending(i => werte[i], WertVergleich.Instanz) : reihenfolge.OrderBy(i => werte[i], WertVergleich.Instanz))
                        : (ab ? sortiert.ThenByDescending(i => werte[i], WertVergleich.Instanz) : sortiert.ThenBy(i => werte[i], WertVergleich.Instanz));
                }
                reihenfolge = sortiert;
            }
            zeilen = reihenfolge.ToList();

            anzeige = new List<Zeile>();
            int gruppenNummer = 0;
            // Every group is always expanded and group rows cannot be collapsed here. DevExpress
            // starts groups collapsed unless AutoExpandAllGroups is set, and it lets the user
            // expand and collapse them.
            void Gruppieren(int von, int bis, int ebene)
            {
                if (ebene >= gruppen.Count)
                {
                    for (int h = von; h < bis; h++) anzeige.Add(new Zeile { Handle = h });
                    return;
                }
                var spalte = gruppen[ebene];
                for (int start = von; start < bis;)
                {
                    var wert = Wert(zeilen[start], spalte);
                    int ende = start + 1;
                    while (ende < bis && WertVergleich.Instanz.Compare(Wert(zeilen[ende], spalte), wert) == 0) ende++;
                    var text = spalte.Ueberschrift + ": " + spalte.Anzeigetext(wert);
                    foreach (var s in GroupSummary)
                    {
                        var summenSpalte = Columns[s.FieldName];
                        if (summenSpalte == null) continue;
                        var summe = s.Berechne(Enumerable.Range(start, ende - start).Select(h => Wert(zeilen[h], summenSpalte)));
                        text += string.IsNullOrEmpty(s.DisplayFormat) ? " " + summenSpalte.Anzeigetext(summe) : string.Format(s.DisplayFormat, summe);
                    }
                    var stil = new GroupLevelStyleEventArgs(ebene, null);
                    GroupLevelStyle?.Invoke(this, stil);
                    anzeige.Add(new Zeile { Handle = -(++gruppenNummer), Ebene = ebene, Text = text, Aussehen = stil.LevelAppearance });
                    Gruppieren(start, ende, ebene + 1);
                    start = ende;
                }
            }
            Gruppieren(0, zeilen.Count, 0);
            anzeigeVonListe = new Dictionary<int, int>();
            for (int i = 0; i < anzeige.Count; i++)
                if (anzeige[i].Handle >= 0) anzeigeVonListe[zeilen[anzeige[i].Handle]] = i;

            // Only NewItemRowPosition.Bottom adds a new item row in this stub; DevExpress also
            // supports Top.
            if (OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom && OptionsBehavior.AllowAddRows != DefaultBoolean.False
                && Editierbar && manager != null && manager.List is IBindingList bl && bl.AllowNew)
                anzeige.Add(new Zeile { Handle = GridControl.NewItemRowHandle });
            // The footer here is an ordinary last row that scrolls with the data and can take the
            // focus, while DevExpress draws the footer as a fixed panel below the rows.
            if (OptionsView.ShowFooter && Columns.Any(c => c.Summary.Count > 0))
                anzeige.Add(new Zeile { Handle = FooterHandle });

            var t = Tabelle;
            if (t == null) return;
            ZeilenLeeren(t);
            SpaltenAufbauen();
            t.RowCount = spalten.Count > 0 ? anzeige.Count : 0;
            t.Invalidate();
            PositionUebernehmen();
        }

        private void QuelleBinden()
        {
            object quelle = GridControl.DataSource;
            if (feedbackQuelle != null) feedbackQuelle.Refreshed -= QuelleAufgefrischt;
            feedbackQuelle = quelle as EntityInstantFeedbackSource;
            if (feedbackQuelle != null)
            {
                feedbackQuelle.Refreshed += QuelleAufgefrischt;
                quelle = feedbackQuelle.GetList();
            }
            var neu = quelle == null ? null : (GridControl.BindingContext ?? eigenerKontext)[quelle] as CurrencyManager;
            if (neu != manager)
            {
                if (manager != null) manager.PositionChanged -= PositionGeaendert;
                manager = neu;
                if (manager != null) manager.PositionChanged += PositionGeaendert;
            }
            liste = manager?.List ?? new object[0];
            if (beobachteteListe != liste as IBindingList)
            {
                if (beobachteteListe != null) beobachteteListe.ListChanged -= ListeGeaendert;
                beobachteteListe = liste as IBindingList;
                if (beobachteteListe != null) beobachteteListe.ListChanged += ListeGeaendert;
            }
        }

        private void QuelleAufgefrischt(object sender, EventArgs e) => DatenGeaendert();

        private void ListeGeaendert(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) Tabelle?.Invalidate();
            else DatenGeaendert();
        }

        private static void ZeilenLeeren(DataGridView t)
        {
            if (t.IsCurrentCellInEditMode) t.CancelEdit();
            try { t.CurrentCell = null; } catch (InvalidOperationException) { }
            t.RowCount = 0;
        }

        private void SpaltenAufbauen()
        {
            var t = Tabelle;
            if (t == null) return;
            int zeilenAnzahl = t.RowCount;
            ZeilenLeeren(t);
            spalten = Columns.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();
            t.Columns.Clear();
            foreach (var c in spalten)
            {
                DataGridViewColumn dgvSpalte;
                if (c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnEdit == null && (c.ColumnType == typeof(bool) || c.ColumnType == typeof(bool?)))
                    dgvSpalte = new DataGridViewCheckBoxColumn { ThreeState = c.ColumnType == typeof(bool?) };
                else if (c.ColumnEdit is RepositoryItemComboBox combo)
                {
                    var cb = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                    cb.Items.AddRange(combo.Items.ToArray());
                    dgvSpalte = cb;
                }
                // edited text goes as it is to CellValuePushed and is converted there to the property's type
                else dgvSpalte = new DataGridViewTextBoxColumn { ValueType = typeof(string) };
                dgvSpalte.HeaderText = c.Ueberschrift;
                dgvSpalte.Name = c.Name ?? c.FieldName;
                dgvSpalte.Width = Math.Max(5, c.Width);
                dgvSpalte.ReadOnly = !(Editierbar && c.Bearbeitbar);
                dgvSpalte.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                dgvSpalte.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                if (c.ColumnEdit is RepositoryItemMemoEdit || c.AppearanceCell.Options.UseTextOptions && c.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap)
                    dgvSpalte.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                t.Columns.Add(dgvSpalte);
            }
            filterLeisten.Aufbauen(spalten);
            t.RowCount = spalten.Count > 0 ? zeilenAnzahl : 0;
            if (Appearance.HeaderPanel.Options.UseTextOptions && Appearance.HeaderPanel.TextOptions.WordWrap == WordWrap.Wrap)
                t.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            if (columnPanelRowHeight > 0)
            {
                t.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                t.ColumnHeadersHeight = columnPanelRowHeight;
            }
            t.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            t.SelectionMode = focusRectStyle == DrawFocusRectStyle.CellFocus ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            t.ReadOnly = !Editierbar;
            if (!OptionsSelection.EnableAppearanceFocusedRow || !OptionsSelection.EnableAppearanceFocusedCell && t.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                t.DefaultCellStyle.SelectionBackColor = t.DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : t.DefaultCellStyle.BackColor;
                t.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            }
            else
            {
                t.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                t.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            }
            t.Invalidate();
            PositionUebernehmen();
        }

        // Value of a column in the row at list index i (unbound columns ask CustomUnboundColumnData)
        private object Wert(int listIndex, GridColumn spalte)
        {
            if (spalte.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(spalte, listIndex, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return spalte.Eigenschaft?.GetValue(liste[listIndex]);
        }

        private string Zelltext(int handle, GridColumn spalte, object wert)
        {
            var text = spalte.Anzeigetext(wert);
            if (CustomDrawCell == null) return text;
            // CustomDrawCell is raised while cells are formatted, not painted, and only for text
            // columns. Only the DisplayText the handler sets is used, whereas in DevExpress the
            // handler can draw the cell itself.
            var e = new RowCellCustomDrawEventArgs(handle, spalte, text);
            CustomDrawCell(this, e);
            return e.DisplayText;
        }

        private string Fusstext(GridColumn spalte, out object summe)
        {
            summe = null;
            var s = spalte.Summary.FirstOrDefault();
            if (s == null) return "";
            summe = s.Berechne(zeilen.Select(i => Wert(i, spalte)));
            return string.IsNullOrEmpty(s.DisplayFormat) ? spalte.Anzeigetext(summe) : string.Format(s.DisplayFormat, summe);
        }

        private void ZellwertGebraucht(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= anzeige.Count || e.ColumnIndex >= spalten.Count) return;
            var z = anzeige[e.RowIndex];
            var spalte = spalten[e.ColumnIndex];
            if (z.Handle >= 0) e.Value = Wert(zeilen[z.Handle], spalte);
            else if (z.Handle == FooterHandle && !(Tabelle.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) e.Value = Fusstext(spalte, out _);
        }

        private void ZelleFormatieren(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= anzeige.Count || e.ColumnIndex >= spalten.Count) return;
            var z = anzeige[e.RowIndex];
            var spalte = spalten[e.ColumnIndex];
            var t = (DataGridView)sender;
            if (z.Handle == FooterHandle)
            {
                e.CellStyle.Font = new Font(t.Font, FontStyle.Bold);
                e.CellStyle.BackColor = SystemColors.Control;
                return;
            }
            if (z.Handle < 0) return;
            bool textSpalte = t.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn;
            if (textSpalte)
            {
                e.Value = Zelltext(z.Handle, spalte, e.Value);
                e.FormattingApplied = true;
                if (IstZahl(Wert(zeilen[z.Handle], spalte))) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            Anwenden(spalte.AppearanceCell, e.CellStyle);
            if (FormatConditions.Count == 0) return;
            var element = liste[zeilen[z.Handle]];
            foreach (var b in FormatConditions)
                if (b.Passt(feld => Columns[feld] is GridColumn c ? Wert(zeilen[z.Handle], c) : eigenschaften.Find(feld, true)?.GetValue(element)))
                    Anwenden(b.Appearance, e.CellStyle);
        }

        /// <summary>
        /// Only back colour, fore colour and font are applied. Other DevExpress appearance
        /// settings, such as BackColor2 gradients, have no effect here.
        /// </summary>
        private static void Anwenden(AppearanceObject a, DataGridViewCellStyle stil)
        {
            if (a.Options.UseBackColor) stil.BackColor = stil.SelectionBackColor = a.BackColor;
            if (a.Options.UseForeColor) stil.ForeColor = stil.SelectionForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) stil.Font = a.Font;
        }

        private static bool IstZahl(object w) =>
            w != null && !(w is string) && !(w is bool) && !(w is char) && !(w is DateTime) && !(w is Enum) && w is IConvertible;

        private void ZelleParsen(object sender, DataGridViewCellParsingEventArgs e)
        {
            // the text goes to CellValuePushed as it is and is converted there to the property's type
            if (e.Value is string) e.ParsingApplied = true;
        }

        private void ZellePruefen(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var t = (DataGridView)sender;
            if (!t.IsCurrentCellInEditMode || e.ColumnIndex >= spalten.Count) return;
            var zelle = t.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var args = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            try { Umwandeln(e.FormattedValue, spalten[e.ColumnIndex].ColumnType); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException)
            {
                args.Valid = false;
                args.ErrorText = "Ungültiger Wert";
            }
            if (args.Valid) ValidatingEditor?.Invoke(this, args);
            zelle.ErrorText = args.Valid ? "" : args.ErrorText ?? "";
            e.Cancel = !args.Valid;
        }

        private void ZellwertGesetzt(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= anzeige.Count || e.ColumnIndex >= spalten.Count || manager == null) return;
            var z = anzeige[e.RowIndex];
            var spalte = spalten[e.ColumnIndex];
            object wert = Umwandeln(e.Value, spalte.ColumnType);
            int listIndex;
            if (z.Handle == GridControl.NewItemRowHandle)
            {
                aufbauLaeuft = true;
                try
                {
                    manager.AddNew();
                    listIndex = manager.Position;
                    Schreiben(listIndex, spalte, wert);
                    manager.EndCurrentEdit();
                }
                finally { aufbauLaeuft = false; }
                var t = (DataGridView)sender;
                if (t.IsHandleCreated) t.BeginInvoke((Action)(() => NeueZeileAnzeigen(listIndex, spalte, wert)));
                else NeueZeileAnzeigen(listIndex, spalte, wert);
                return;
            }
            if (z.Handle < 0) return;
            Schreiben(zeilen[z.Handle], spalte, wert);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(z.Handle, spalte, wert));
        }

        private void NeueZeileAnzeigen(int listIndex, GridColumn spalte, object wert)
        {
            DatenGeaendert();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(zeilen.IndexOf(listIndex), spalte, wert));
        }

        private void Schreiben(int listIndex, GridColumn spalte, object wert)
        {
            if (spalte.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(spalte, listIndex, wert, false));
            else if (spalte.Eigenschaft != null && !spalte.Eigenschaft.IsReadOnly)
                spalte.Eigenschaft.SetValue(liste[listIndex], wert);
        }

        // Converts an edited value (mostly text) to the type of the column's property
        private static object Umwandeln(object wert, Type typ)
        {
            var basis = Nullable.GetUnderlyingType(typ) ?? typ;
            if (wert is DBNull || wert is string leer && leer.Length == 0 && basis != typeof(string))
                wert = null;
            if (wert == null) return basis.IsValueType && Nullable.GetUnderlyingType(typ) == null ? Activator.CreateInstance(typ) : null;
            if (basis == typeof(object) || basis.IsInstanceOfType(wert)) return wert;
            if (wert is string s)
            {
                if (basis == typeof(decimal) || basis == typeof(double) || basis == typeof(float) || basis.IsPrimitive && basis != typeof(bool) && basis != typeof(char))
                    return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture), basis, CultureInfo.CurrentCulture);
                if (basis == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.CurrentCulture);
                if (basis.IsEnum) return Enum.Parse(basis, s, true);
                return TypeDescriptor.GetConverter(basis).ConvertFromString(null, CultureInfo.CurrentCulture, s);
            }
            return Convert.ChangeType(wert, basis, CultureInfo.CurrentCulture);
        }

        private void ZelleMalen(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // group rows are drawn across the whole row in RowPostPaint
            if (e.RowIndex < 0 || e.RowIndex >= anzeige.Count) return;
            var z = anzeige[e.RowIndex];
            if (z.Handle >= 0 || z.Handle == FooterHandle || z.Handle == GridControl.NewItemRowHandle) return;
            var farbe = z.Aussehen != null && z.Aussehen.Options.UseBackColor ? z.Aussehen.BackColor : SystemColors.ControlLight;
            using (var pinsel = new SolidBrush(farbe)) e.Graphics.FillRectangle(pinsel, e.CellBounds);
            e.Handled = true;
        }

        private void ZeileGemalt(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= anzeige.Count) return;
            var z = anzeige[e.RowIndex];
            var t = (DataGridView)sender;
            if (z.Handle == GridControl.NewItemRowHandle)
            {
                using (var stift = new Pen(SystemColors.GrayText) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                    e.Graphics.DrawRectangle(stift, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width - 1, e.RowBounds.Height - 1);
                return;
            }
            if (z.Handle >= 0 || z.Handle == FooterHandle) return;
            var schrift = z.Aussehen != null && z.Aussehen.Options.UseFont && z.Aussehen.Font != null ? z.Aussehen.Font : new Font(t.Font, FontStyle.Bold);
            var vorne = z.Aussehen != null && z.Aussehen.Options.UseForeColor ? z.Aussehen.ForeColor : t.ForeColor;
            var rahmen = new Rectangle(e.RowBounds.X + 4 + z.Ebene * 16, e.RowBounds.Y, e.RowBounds.Width, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, z.Text, schrift, rahmen, vorne, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
        }

        private void AktuelleZelleGeaendert(object sender, EventArgs e)
        {
            if (abgleich || manager == null) return;
            int h = FocusedRowHandle;
            if (h < 0 || h >= zeilen.Count || manager.Position == zeilen[h]) return;
            // a list that lost rows is shown before its CurrencyManager moves back into it (it does on the Reset that follows)
            if (manager.Position >= manager.Count) return;
            abgleich = true;
            try { manager.Position = zeilen[h]; }
            finally { abgleich = false; }
        }

        private void PositionGeaendert(object sender, EventArgs e)
        {
            if (!abgleich && !aufbauLaeuft) PositionUebernehmen();
        }

        // Focuses the row of the CurrencyManager's Position
        private void PositionUebernehmen()
        {
            var t = Tabelle;
            if (t == null || manager == null || manager.Position < 0 || !anzeigeVonListe.TryGetValue(manager.Position, out int zeile)) return;
            if (t.CurrentCell?.RowIndex == zeile || zeile >= t.RowCount || spalten.Count == 0) return;
            abgleich = true;
            try { t.CurrentCell = t.Rows[zeile].Cells[Math.Max(0, t.CurrentCell?.ColumnIndex ?? 0)]; }
            catch (InvalidOperationException) { }
            finally { abgleich = false; }
        }

        private void ZelleGeaendert(object sender, EventArgs e)
        {
            var t = (DataGridView)sender;
            if (t.IsCurrentCellDirty && t.CurrentCell is DataGridViewCheckBoxCell) t.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void KopfGeklickt(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!OptionsCustomization.AllowSort || e.Button != MouseButtons.Left || e.ColumnIndex >= spalten.Count) return;
            var spalte = spalten[e.ColumnIndex];
            // Shift and Ctrl are ignored here, so a left click always sorts by this column alone.
            // In DevExpress, Shift+click adds the column to the existing sort and Ctrl+click
            // clears its sort.
            var neu = spalte.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            aufbauLaeuft = true;
            try
            {
                foreach (var c in Columns.Where(c => c != spalte && c.GroupIndex < 0)) c.SortOrder = ColumnSortOrder.None;
                spalte.SortOrder = neu;
            }
            finally { aufbauLaeuft = false; }
            DatenGeaendert();
        }

        private void SpaltenbreiteGeaendert(object sender, DataGridViewColumnEventArgs e)
        {
            if (!aufbauLaeuft && e.Column.Index < spalten.Count) spalten[e.Column.Index].Width = e.Column.Width;
        }

        private void DatenFehler(object sender, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;

        private void TabelleDoppelklick(object sender, EventArgs e) => DoubleClick?.Invoke(this, e);

        private void TabelleTaste(object sender, KeyPressEventArgs e)
        {
            KeyPress?.Invoke(this, e);
            if (e.Handled || !OptionsBehavior.AllowIncrementalSearch || char.IsControl(e.KeyChar)) return;
            // incremental search: the next row whose focused cell starts with the typed character
            var t = (DataGridView)sender;
            var spalte = FocusedColumn;
            if (spalte == null || t.CurrentCell == null) return;
            for (int i = 1; i <= anzeige.Count; i++)
            {
                int zeile = (t.CurrentCell.RowIndex + i) % anzeige.Count;
                int h = anzeige[zeile].Handle;
                if (h >= 0 && spalte.Anzeigetext(Wert(zeilen[h], spalte)).StartsWith(e.KeyChar.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    t.CurrentCell = t.Rows[zeile].Cells[t.CurrentCell.ColumnIndex];
                    e.Handled = true;
                    return;
                }
            }
        }

        internal override ExportTable ErzeugeExport()
        {
            if (!aktiv) DatenGeaendert();
            var sichtbar = Columns.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();
            var tabelle = new ExportTable { Title = "", AutoWidth = OptionsPrint.AutoWidth };
            foreach (var c in sichtbar) { tabelle.Headers.Add(c.Ueberschrift); tabelle.Widths.Add(c.Width); }
            foreach (var z in anzeige)
            {
                if (z.Handle == GridControl.NewItemRowHandle) continue;
                if (z.Handle == FooterHandle)
                {
                    var summen = new object[sichtbar.Count];
                    tabelle.Rows.Add(new ExportRow { Footer = true, Values = summen, Texts = sichtbar.Select((c, i) => Fusstext(c, out summen[i])).ToArray() });
                }
                else if (z.Handle < 0)
                    tabelle.Rows.Add(new ExportRow { GroupLevel = z.Ebene, Texts = new[] { z.Text } });
                else
                {
                    var werte = sichtbar.Select(c => Wert(zeilen[z.Handle], c)).Select(w => w is DBNull ? null : w).ToArray();
                    tabelle.Rows.Add(new ExportRow { Values = werte, Texts = sichtbar.Select((c, i) => Zelltext(z.Handle, c, werte[i])).ToArray() });
                }
            }
            return tabelle;
        }
    }
}
