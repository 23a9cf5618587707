/*
 * Holds one field name with its old and new binary contents, loaded by ELog_blobfields.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class DiLog_blobfields : DiId {
        [DbProperty]
        public String Fieldname { get; set; }
        [DbProperty]
        public Byte[] Oldvalue { get; set; }
        [DbProperty]
        public Byte[] Newvalue { get; set; }
    }
}
