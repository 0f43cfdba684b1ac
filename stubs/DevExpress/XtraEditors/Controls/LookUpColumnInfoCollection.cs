// Stand-in for DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection (DevExpress WinForms is not available here)
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var c in columns) Add(c);
        }
    }
}
