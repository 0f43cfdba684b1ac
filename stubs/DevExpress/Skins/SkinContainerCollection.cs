// Stand-in for DevExpress.Skins.SkinContainerCollection (DevExpress WinForms is not available here)
using System.Collections.ObjectModel;

namespace DevExpress.Skins
{
    public class SkinContainerCollection : Collection<SkinContainer>
    {
    }
}
