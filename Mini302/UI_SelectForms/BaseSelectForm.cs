/*
 * Base control for the main-window grids. Subclasses supply the grid through GetGridView, the
 * loading through Pop, and the row id and open action through GetCurrentId and OpenCurrentRecord;
 * the base versions return null or 0, or do nothing. On load it sets select-only grid options,
 * wires double-click and Enter to OpenCurrentRecord, restores the saved column layout and applies
 * the table options. The layout is kept per user in the ini under section TabellenLayout. The
 * control owns a database context, which is released in Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Tools;
using Pin.Tools.Helpers.WinForms;

namespace Pin.Mini302.UI_SelectForms
{
    /// <summary>
    /// Basis der Tabellen im Hauptfenster: Laden (Pop), Öffnen des markierten Datensatzes per Doppelklick/Enter,
    /// Tabellenoptionen, Drucken, Excel-Export und das gespeicherte Spaltenlayout.
    /// </summary>
    public class BaseSelectForm : XtraUserControl
    {
        private const string LayoutSection = "TabellenLayout";

        /// <summary>
        /// Created in the constructor for subclasses to use, and disposed together with the
        /// control.
        /// </summary>
        protected Mini302Context _con;

        public BaseSelectForm()
        {
            _con = new Mini302Context(false);
        }

        /// <summary>
        /// Lädt die Daten der Tabelle (neu).
        /// </summary>
        public virtual void Pop()
        {
        }

        public virtual GridView GetGridView()
        {
            return null;
        }

        /// <summary>
        /// Id des markierten Datensatzes, 0 wenn keiner markiert ist.
        /// </summary>
        public virtual int GetCurrentId()
        {
            return 0;
        }

        protected virtual void OpenCurrentRecord()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var view = GetGridView();
            // Without a grid, or in the designer, nothing is wired and no layout is restored.
            if (view == null || DesignMode)
            {
                return;
            }
            // nur zur Auswahl: ohne Zelleditor erreicht der Doppelklick die Tabelle
            UiFormatter.SetSelectGridOptions(view, false);
            view.DoubleClick += (s, a) => OpenCurrentRecord();
            view.KeyPress += (s, a) =>
            {
                // Enter arrives in KeyPress as the carriage-return character.
                if (a.KeyChar == (char)Keys.Return)
                {
                    OpenCurrentRecord();
                }
            };
            RestoreLayoutFromIni();
            SetOptionsTabelle();
        }

        /// <summary>
        /// Übernimmt die Tabellenoptionen aus den Einstellungen.
        /// </summary>
        public void SetOptionsTabelle()
        {
            var view = GetGridView();
            if (view == null)
            {
                return;
            }
            view.OptionsView.ShowGroupPanel = GespeicherteEinstellungen.TabelleShowGroupPanel;
            view.OptionsFind.AlwaysVisible = GespeicherteEinstellungen.TabelleShowFindPanel;
            view.OptionsView.ShowAutoFilterRow = GespeicherteEinstellungen.TabelleShowAutoFilter;
        }

        /// <summary>
        /// Does nothing when there is no grid.
        /// </summary>
        public void Drucken()
        {
            var view = GetGridView();
            if (view != null)
            {
                XtraGridExport.PrintView(view, GespeicherteEinstellungen.DruckVorschau);
            }
        }

        public void ExcelExport()
        {
            XtraGridExport.ExcelExport(GetGridView());
        }

        #region Layout

        /// <summary>
        /// The key combines the parent's name and the control's name, for example
        /// "tabMain.kundenSelect". With no parent it starts with a bare dot, so saving and
        /// restoring must happen under the same parent.
        /// </summary>
        private string LayoutKey => $"{Parent?.Name}.{Name}";

        /// <summary>
        /// Speichert Reihenfolge, Sichtbarkeit, Breite, Sortierung und Gruppierung der Spalten (wenn eingestellt).
        /// </summary>
        public void SaveLayoutToIni()
        {
            var view = GetGridView();
            if (view == null || !GespeicherteEinstellungen.TabelleLayoutSpeichern)
            {
                return;
            }
            // One entry per column, "FieldName|visibleIndex|width|sortIndex|sortOrder|groupIndex",
            // with entries joined by ';'. A hidden column stores -1 as its visible index, for
            // example "Name|-1|120|-1|0|-1".
            var layout = string.Join(";", view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c =>
                string.Join("|", c.FieldName, c.Visible ? c.VisibleIndex : -1, c.Width, c.SortIndex, (int)c.SortOrder, c.GroupIndex)));
            TordaLia.Ini.SetIniValue(IniType.User, LayoutSection, LayoutKey, layout);
        }

        public void DeleteLayoutFromIni()
        {
            // An empty value makes RestoreLayoutFromIni return without changes, which restores the
            // designer layout on the next load.
            TordaLia.Ini.SetIniValue(IniType.User, LayoutSection, LayoutKey, string.Empty);
        }

        private void RestoreLayoutFromIni()
        {
            if (!GespeicherteEinstellungen.TabelleLayoutSpeichern)
            {
                return;
            }
            var layout = TordaLia.Ini.GetIniValue(IniType.User, LayoutSection, LayoutKey, string.Empty);
            if (string.IsNullOrEmpty(layout))
            {
                return;
            }
            var view = GetGridView();
            // Keeps only entries with six parts whose field still exists in the grid, so renamed
            // or removed columns are skipped.
            var spalten = layout.Split(';').Select(s => s.Split('|')).Where(s => s.Length == 6 && view.Columns[s[0]] != null).ToList();
            // Applied in ascending stored visible index. Hidden columns (-1) come first, and the
            // visible ones are placed left to right, so each VisibleIndex assignment lands in its
            // final slot.
            foreach (var s in spalten.OrderBy(s => int.Parse(s[1])))
            {
                var col = view.Columns[s[0]];
                col.Visible = int.Parse(s[1]) >= 0;
                if (col.Visible)
                {
                    col.VisibleIndex = int.Parse(s[1]);
                }
                col.Width = int.Parse(s[2]);
                col.SortOrder = (ColumnSortOrder)int.Parse(s[4]);
                col.SortIndex = int.Parse(s[3]);
                col.GroupIndex = int.Parse(s[5]);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Setting the field to null means a second Dispose call skips the context.
            if (disposing && _con != null)
            {
                _con.Dispose();
                _con = null;
            }
            base.Dispose(disposing);
        }
    }
}
