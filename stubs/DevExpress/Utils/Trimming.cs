// Stand-in for DevExpress.Utils.Trimming (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
}
