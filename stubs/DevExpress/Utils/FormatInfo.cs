// Stand-in for DevExpress.Utils.FormatInfo (DevExpress WinForms is not available here)
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public void Assign(FormatInfo info)
        {
            FormatType = info.FormatType;
            FormatString = info.FormatString;
        }

        // Text of a value as the editors and the grid show it
        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }
}
