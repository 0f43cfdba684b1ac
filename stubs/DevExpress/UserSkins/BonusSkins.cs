// Stand-in for DevExpress.UserSkins.BonusSkins (DevExpress WinForms is not available here)
using DevExpress.Skins;

namespace DevExpress.UserSkins
{
    // Adds the bonus skins' names to the SkinManager, once
    public static class BonusSkins
    {
        private static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (var name in new[] { "Coffee", "Liquid Sky", "London Liquid Sky", "Glass Oceans", "Stardust", "McSkin", "Summer 2008", "Pumpkin", "Springtime", "Darkroom", "Foggy", "Seven", "Sharp", "Metropolis" })
                SkinManager.Default.Skins.Add(new SkinContainer(name));
        }
    }
}
