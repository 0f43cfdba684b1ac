/*
 * Contract for an editable object identified by an integer key, loaded through Load and exposed as
 * IntNo.
 */
namespace Pin.Tools
{
    public interface IPinMaskeEditableObject
    {
        void Initialize();
        void Validate();
        void Save();
        void Delete();
        bool IsNew();
        int IntNo { get; }
        void Unload();
        void Load(int intNo);
    }
}
