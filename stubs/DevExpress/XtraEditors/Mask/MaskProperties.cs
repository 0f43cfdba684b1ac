// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool ShowPlaceHolders { get; set; } = true;
    }
}
