/*
 * Carries a requested database file name and a RetryChange flag that a handler can set.
 */
using System;

namespace MeldaVex.DBConnection
{
    public class ChangeDbFileRequestEventArgs : EventArgs
    {
        public ChangeDbFileRequestEventArgs(string dbFileName)
        {
            DbFileName = dbFileName;
        }
        public string DbFileName { get; }
        public bool RetryChange { get; set; }





    }
}
