// Stand-in for DevExpress.Skins.SkinManager (DevExpress WinForms is not available here)
namespace DevExpress.Skins
{
    // Knows the skin names; the stand-in draws no skins, it only keeps the chosen name
    public class SkinManager
    {
        private SkinManager()
        {
            foreach (var name in new[] { "DevExpress Style", "Office 2007 Blue", "Office 2010 Blue", "Black", "Blue", "Caramel", "Money Twins", "Lilian", "The Asphalt World", "iMaginary", "Seven Classic" })
                Skins.Add(new SkinContainer(name));
        }

        public static SkinManager Default { get; } = new SkinManager();

        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();

        // Form title bars would take the skin; nothing to switch here
        public static void EnableFormSkins() { }
    }
}
