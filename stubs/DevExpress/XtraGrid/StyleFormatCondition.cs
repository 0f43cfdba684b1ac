// Stand-in for DevExpress.XtraGrid.StyleFormatCondition (DevExpress WinForms is not available here)
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid
{
    // Appearance applied to the cells of every row for which Expression holds.
    // Expressions: "[Field] <op> value" with op ==, =, !=, <>, <, <=, >, >= and value true/false, a number, 'text' or ? (null)
    public class StyleFormatCondition
    {
        private static readonly Regex Muster = new Regex(@"^\s*\[(?<feld>[^\]]+)\]\s*(?<op>==|=|!=|<>|>=|<=|>|<)\s*(?<wert>.*?)\s*$");

        public StyleFormatCondition()
        {
            // as in DevExpress, the appearance starts from the default font without using it
            Appearance.Font = Control.DefaultFont;
            Appearance.Options.UseFont = false;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatConditionEnum Condition { get; set; }
        public string Expression { get; set; }

        internal bool Passt(Func<string, object> feldWert)
        {
            if (Condition != FormatConditionEnum.Expression || string.IsNullOrEmpty(Expression)) return false;
            var m = Muster.Match(Expression);
            if (!m.Success) throw new FormatException("Unsupported format condition: " + Expression);
            var links = feldWert(m.Groups["feld"].Value);
            if (links is DBNull) links = null;
            var text = m.Groups["wert"].Value;
            object rechts;
            if (text == "?") rechts = null;
            else if (text.StartsWith("'")) rechts = text.Trim('\'').Replace("''", "'");
            else if (bool.TryParse(text, out var b)) rechts = b;
            else rechts = decimal.Parse(text, CultureInfo.InvariantCulture);
            int? vergleich = Vergleiche(links, rechts);
            switch (m.Groups["op"].Value)
            {
                case "==": case "=": return vergleich == 0;
                case "!=": case "<>": return vergleich != 0;
                case "<": return vergleich < 0;
                case "<=": return vergleich <= 0;
                case ">": return vergleich > 0;
                default: return vergleich >= 0;
            }
        }

        // null when one side is null and the other not (only = and <> can hold then)
        private static int? Vergleiche(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null ? 0 : (int?)null;
            if (a is bool ba && b is decimal) a = ba ? 1m : 0m;
            if (b is bool && !(a is bool)) return null;
            if (b is decimal db)
            {
                if (a is Enum || a is IConvertible && !(a is string) && !(a is DateTime))
                    return Convert.ToDecimal(a).CompareTo(db);
                return null;
            }
            if (b is bool bb) return ((bool)a).CompareTo(bb);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), (string)b, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
