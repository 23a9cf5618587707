// Stands in for Microsoft.Office.Interop.Outlook: the interfaces OutlookParams uses to list the accounts of the
// running Outlook session (Application.Session.Accounts -> Account.DisplayName). Plain interfaces: Outlook itself
// is reached through COM, which fails without Outlook, and the callers catch that.
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    public interface Application
    {
        NameSpace Session { get; }
    }

    public interface NameSpace
    {
        Accounts Accounts { get; }
    }

    public interface Accounts : IEnumerable
    {
        int Count { get; }
    }

    public interface Account
    {
        string DisplayName { get; }
    }
}
