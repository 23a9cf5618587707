/*
 * Change-log records that are filled from a data reader column by column. LoadProperty maps
 * upper-case column names to properties and passes unknown columns to the base class. State and
 * ErrorMess go through the Changed tracking in their setters, while the loader writes the backing
 * fields directly, so loaded values are not flagged as edits. RecordActivity adds table name and
 * year columns on top.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    [Serializable]
    public class RecordChange : RecordId
    {
        /// <summary>
        /// Left out of binary serialization; the matching property is also XmlIgnore.
        /// </summary>
        [NonSerialized]
        private string errorMess;

        private short logStatus;
        private short state;

        public RecordChange()
        {
            // State is set through its setter here, so the 0 passes through Changed.
            State = 0;
            errorMess = null;
        }

        /// <summary>
        /// Read from the CNT column but left out of XML output.
        /// </summary>
        [XmlIgnore]
        public short? Cnt { get; set; }

        public short Tabid { get; set; }
        public int Transid { get; set; }

        /// <summary>
        /// erlaubte Werte: 1 -Inser, 2 -Update, 4- Delete, 99 - Fehler
        /// </summary>
        public short State
        {
            get => state;

            set
            {
                // The field only takes the value when Changed returns true.
                if (Changed(nameof(State), value, DbType.Int16))
                    state = value;
            }
        }

        public int? Referenzid { get; set; }
        public string Data { get; set; }

        public bool CloudSync { get; set; }

        [XmlIgnore]
        public string ErrorMess
        {
            get => errorMess;

            set
            {
                if (Changed(nameof(ErrorMess), value, DbType.String))
                    errorMess = value;
            }
        }

        /// <summary>
        /// A plain field with no change tracking that LoadProperty never fills.
        /// </summary>
        [XmlIgnore]
        public short LogStatus
        {
            get => logStatus;
            set => logStatus = value;
        }

        /// <summary>
        /// No column of this record is treated as a blob, including Data.
        /// </summary>
        protected override bool IsBlob(string propName)
        {
            return false;
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "TABID":
                    Tabid = reader.GetInt16(index);
                    return true;
                case "TRANSID":
                    Transid = reader.GetInt32(index);
                    return true;
                case "STATE":
                    // Writes the field directly so loading does not go through Changed.
                    state = reader.GetInt16(index);
                    return true;
                case "ERRORMESS":
                    errorMess = reader.ReadStringValue(index);
                    return true;
                case "CNT":
                    Cnt = reader.ReadShortValue(index);
                    return true;
                case "REFERENZID":
                    // A NULL column leaves Referenzid null.
                    Referenzid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
                    return true;
                case "DATA":
                    Data = reader.ReadStringValue(index);
                    return true;
                case "CLOUDSYNC":
                    // True only for the exact value "J"; any other value, including null, gives
                    // false.
                    CloudSync = reader.ReadStringValue(index) == "J";
                    return true;

                default: return base.LoadProperty(reader, propName, index);
            }
        }
    }

    /// <summary>
    /// Record with two more columns; anything else falls through to RecordChange.LoadProperty.
    /// </summary>
    public class RecordActivity : RecordChange
    {
        public string Tabname { get; set; }

        public short? Jahr { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "TABNAME":
                    Tabname = reader.GetString(index);
                    return true;
                case "JAHR":
                    Jahr = reader.ReadShortValue(index);
                    return true;

                default: return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
