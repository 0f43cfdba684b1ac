/*
 * Declares three menu identifiers for an entry: its own, a permission menu, and a parent.
 */
using System.Linq.Expressions;

namespace Pin.Tools.Security
{
    public interface IPinAnwendung
    {
        int MenueID
        {
            get;
            set;
        }

        int RechtMenueID
        {
            get;
            set;
        }

        int ParentID
        {
            get;
            set;
        }
    }
}
