/*
 * Declares a user contract with a login name and a text string.
 */
using System.DirectoryServices.AccountManagement;

namespace Pin.Tools.Security
{
    public interface IPinUser
    {
        string LoginName
        {
            get;
            set;
        }

        string Text
        {
            get;
            set;
        }
    }
}
