// Stand-in for DevExpress.Utils.SerializableAppearanceObject (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
