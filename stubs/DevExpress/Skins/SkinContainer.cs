// Stand-in for DevExpress.Skins.SkinContainer (DevExpress WinForms is not available here)
namespace DevExpress.Skins
{
    public class SkinContainer
    {
        internal SkinContainer(string skinName) { SkinName = skinName; }

        public string SkinName { get; }
    }
}
