/*
 * Holds a last-sync time, a message text and a success text, with Id from DiId.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class DiLog_cloud : DiId {
        [DbProperty]
        public DateTime? Lastsync { get; set; }
        [DbProperty]
        public String Msg { get; set; }
        [DbProperty]
        public String Success { get; set; }
    }
}
