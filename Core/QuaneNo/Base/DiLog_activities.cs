/*
 * Holds one activity-log row as DbProperty auto-properties, with Id coming from DiId. The row
 * carries a user name, a change time, old and new Objekt text, a reference and several numeric
 * codes. ELog_activities owns an instance, fills it in LoadProperty and checks Change_time,
 * Activity_mode and Prepared.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class DiLog_activities : DiId {
        [DbProperty]
        public DateTime? Change_time { get; set; }
        [DbProperty]
        public String User_name { get; set; }
        [DbProperty]
        public Int32? Transid { get; set; }
        [DbProperty]
        public String Objekt { get; set; }
        [DbProperty]
        public String Oldobjekt { get; set; }
        [DbProperty]
        public String Referenz { get; set; }
        [DbProperty]
        public Int16? Tabid { get; set; }
        [DbProperty]
        public Int16? Activity_mode { get; set; }
        [DbProperty]
        public Int32? Logid { get; set; }
        [DbProperty]
        public String Keyvalue { get; set; }
        [DbProperty]
        public Int32? Changesid { get; set; }
        [DbProperty]
        public Int16? Jahr { get; set; }
        [DbProperty]
        public String Prepared { get; set; }
        [DbProperty]
        public Int16? Deviceidrange { get; set; }
    }
}
