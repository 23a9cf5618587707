/*
 * Returns the display names of all accounts in the Outlook profile, or null if the Outlook COM
 * object cannot be created or queried.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using LorleVel;

namespace MAILEngine
{
    public static class OutlookParams
    {
        public static IList GetOutlookAccounts()
        {
            Microsoft.Office.Interop.Outlook.Application oApp = null;
            try
            {
                // Creates the COM class with this CLSID through its registered type and casts it
                // to the Outlook Application interface; this throws when that class is not
                // registered.
                oApp = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                return oApp.Session.Accounts.Cast<Microsoft.Office.Interop.Outlook.Account>().Select(p => p.DisplayName).ToList();
            }
            catch
            {
                // Any COM or cast failure is turned into null, so callers must handle a null list
                // as "no accounts available".
                return null;
            }
            finally
            {
                if (oApp != null)
                {
                    // Runs on success and on failure, so the COM reference is released even after
                    // the account list has been returned.
                    Marshal.ReleaseComObject(oApp);
                    oApp = null;
                }
            }

        }
    }
}
