/*
 * Static helpers that configure DevExpress editors, grid views and a WinForms tool strip: currency
 * formats, selection-grid behaviour, null prompts, date ranges and masks, and row highlighting by
 * expression. Each method changes the objects passed in. The two date helpers walk the control
 * tree recursively, so a call on a form also reaches editors in nested containers. The grid
 * formatters append conditions on every call and remove none, so each should run once per view.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Pin.Mini302.Helper
{
    public static class UiFormatter
    {
        /// <summary>
        /// Only the display format gets the "c" pattern, which uses the current culture's currency
        /// symbol and default decimals, e.g. 12.5 shows as 12,50 € under de-DE; the edit format is
        /// only switched to numeric, with no pattern.
        /// </summary>
        public static void SetDisplayFormatCurrency(params TextEdit[] felder)
        {
            for (int i = 0; i < felder.Length; i++)
            {
                felder[i].Properties.DisplayFormat.FormatType = FormatType.Numeric;
                felder[i].Properties.EditFormat.FormatType = FormatType.Numeric;
                felder[i].Properties.DisplayFormat.FormatString = "c";
            }
        }

        /// <summary>
        /// Same as SetDisplayFormatCurrency but with "c3", so 12.5 displays as 12,500 € under
        /// de-DE.
        /// </summary>
        public static void SetDisplayFormatCurrency3Dec(params TextEdit[] felder)
        {
            for (int i = 0; i < felder.Length; i++)
            {
                felder[i].Properties.DisplayFormat.FormatType = FormatType.Numeric;
                felder[i].Properties.EditFormat.FormatType = FormatType.Numeric;
                felder[i].Properties.DisplayFormat.FormatString = "c3";
            }
        }

        /// <summary>
        /// Für Grids die nur zu Auswahlzwecken dienen
        /// </summary>
        public static void SetSelectGridOptions(GridView gv, bool editable)
        {
            // Adding and deleting rows stay off whatever editable is; that flag only decides
            // whether existing cells can be edited.
            gv.OptionsBehavior.AllowIncrementalSearch = true;
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gv.OptionsBehavior.Editable = editable;
        }

        /// <summary>
        /// Appends the key in brackets to the tooltip, or to the item's Text when the tooltip is
        /// blank: Text "Speichern", empty tooltip and "F2" give "Speichern [F2]". Each call appends
        /// again, so a second call yields "Speichern [F2] [F2]"; itemName must name an existing
        /// item.
        /// </summary>
        public static void AddShortCutTooltip(this ToolStrip panelToolStrip, string itemName, string shortCutkey)
        {
            panelToolStrip.Items[itemName].ToolTipText = (string.IsNullOrWhiteSpace(panelToolStrip.Items[itemName].ToolTipText)
                                                             ? panelToolStrip.Items[itemName].Text
                                                             : panelToolStrip.Items[itemName].ToolTipText) + " [" + shortCutkey + "]";
        }

        /// <summary>
        /// The second flag makes the "[autom.]" prompt appear for empty values as well as for null.
        /// </summary>
        public static void SetAutoForNullExtNo(RepositoryItemTextEdit df)
        {
            df.NullValuePrompt = "[autom.]";
            df.NullValuePromptShowForEmptyValue = true;
        }

        /// <summary>
        /// Rekursive Funktion, die alle DateEdits innerhalb des Formulars auf den für SQL Servver geeigneten
        /// Wertebereich groß genug macht, auch wenn das EF Datenbankfeld nullable ist.
        /// </summary>
        public static void SanitizeDateFieldsForSql(Control.ControlCollection controls)
        {
            // Depth-first walk: every DateEdit gets the SqlDateTime limits, and every control with
            // children is descended into, so editors on panels or tabs are reached.
            foreach (Control control in controls)
            {
                if (control is DateEdit)
                {
                    DateEdit dt = control as DateEdit;
                    RepositoryItemDateEdit repo = (control as DateEdit).Properties;
                    // These bounds are the range SQL Server's datetime type accepts.
                    repo.MinValue = SqlDateTime.MinValue.Value;
                    repo.MaxValue = SqlDateTime.MaxValue.Value;
                }
                if (control.Controls.Count > 0)
                    SanitizeDateFieldsForSql(control.Controls);
            }
        }

        /// <summary>Formatiert ein KtTarif-Grid-View in 2 visuelle Bereiche</summary>
        public static void FormatKtNormalbetrieb(BaseView grid)
        {
            // Rows with NormalbetriebStufe 1 get a light green background, rows with 2 a lime
            // green one; any other value, such as 0, keeps the normal look.
            var sfc = new StyleFormatCondition();
            sfc.Appearance.BackColor = System.Drawing.Color.LightGreen;
            sfc.Appearance.Options.UseBackColor = true;
            sfc.Condition = FormatConditionEnum.Expression;
            sfc.Expression = "[NormalbetriebStufe] == 1";


            var sfc2 = new StyleFormatCondition();
            sfc2.Appearance.BackColor = System.Drawing.Color.LimeGreen;
            sfc2.Appearance.Options.UseBackColor = true;
            sfc2.Condition = FormatConditionEnum.Expression;
            sfc2.Expression = "[NormalbetriebStufe] == 2";

            grid.FormatConditions.Add(sfc);
            grid.FormatConditions.Add(sfc2);
        }

        /// <summary>
        /// Rows whose IstUeberschrieben equals 1 get dark red text; only the fore colour option is
        /// enabled, so the background stays as it is.
        /// </summary>
        public static void FormatKtUeberschreibung(BaseView grid)
        {
            var sfc = new StyleFormatCondition();
            sfc.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            sfc.Appearance.Options.UseForeColor = true;
            sfc.Condition = FormatConditionEnum.Expression;
            sfc.Expression = "[IstUeberschrieben] == 1";
            grid.FormatConditions.Add(sfc);
        }


        public static void FormatEkvMailUnread(BaseView grid)
        {
            var sfc = new StyleFormatCondition();
            // The bold font is built from the condition's current font, so family and size stay
            // and only the style changes.
            sfc.Appearance.Font = new System.Drawing.Font(sfc.Appearance.Font, System.Drawing.FontStyle.Bold);
            sfc.Appearance.Options.UseFont = true;
            sfc.Condition = FormatConditionEnum.Expression;
            sfc.Expression = "[LeseDatum] = ?";
            grid.FormatConditions.Add(sfc);
        }

        /// <summary>
        /// Unlike SanitizeDateFieldsForSql this takes a parent control and handles each child's
        /// descendants before the child; the parent passed in is never tested itself.
        /// </summary>
        public static void SetDateMaskedEdit(Control control, bool useMaskedEdit)
        {

            var controls = control.Controls.OfType<Control>();
            foreach (Control c in controls)
            {
                if (c.Controls.Count > 0)
                {
                    SetDateMaskedEdit(c, useMaskedEdit);
                }

                var dateEdit = c as DateEdit;
                if (dateEdit != null)
                {
                    dateEdit.Properties.Mask.MaskType = useMaskedEdit ? MaskType.DateTime : MaskType.None;
                }
            }
        }
    }
}
