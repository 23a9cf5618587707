/*
 * Wraps one DiLog_activities item as a record. The item is created lazily through Ditem, setters
 * route each change through SetPropValue, and LoadProperty copies reader columns straight into the
 * item. InternalCheckValue adds three rules: Change_time must fall in 1940 or later, Activity_mode
 * must lie between 0 and 15, and Prepared must be a Boolean or exactly J, N or X. Null passes all
 * three rules.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class ELog_activities : RecordId {
        DiLog_activities ditem;

        /// <summary>
        /// The lazily created item that stores every column. GetData, IdGetter and IdSetter all
        /// read or write this same instance.
        /// </summary>
        public DiLog_activities Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiLog_activities); } }

        protected override DiBase CreateDataItem() {
            return new DiLog_activities();
        }

        public override T GetData<T>() {
            return Ditem as T;
        }

        protected override Int32? IdGetter() {
            return Ditem.Id;
        }

        protected override void IdSetter(Int32? value) {
            Ditem.Id = value;
        }

        /// <summary>
        /// Defaults go directly into Ditem, not through SetPropValue. Transid, Tabid,
        /// Activity_mode, Logid and Deviceidrange start at 0, which lies inside the 0 to 15 range
        /// checked for Activity_mode. Change_time, User_name and all columns not named here start
        /// as null.
        /// </summary>
        public ELog_activities() {
            Ditem.Change_time = null;
            Ditem.User_name = null;
            Ditem.Transid = 0;
            Ditem.Tabid = 0;
            Ditem.Activity_mode = 0;
            Ditem.Logid = 0;
            Ditem.Deviceidrange = 0;
        }

        public DateTime? Change_time {
            get { return Ditem.Change_time; }
            set { Ditem.Change_time = SetPropValue("Change_time", Ditem.Change_time, value); }
        }

        public String User_name {
            get { return Ditem.User_name; }
            set { Ditem.User_name = SetPropValue("User_name", Ditem.User_name, value); }
        }

        public Int32? Transid {
            get { return Ditem.Transid; }
            set { Ditem.Transid = SetPropValue("Transid", Ditem.Transid, value); }
        }

        public String Objekt {
            get { return Ditem.Objekt; }
            set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value); }
        }

        public String Oldobjekt {
            get { return Ditem.Oldobjekt; }
            set { Ditem.Oldobjekt = SetPropValue("Oldobjekt", Ditem.Oldobjekt, value); }
        }

        public String Referenz {
            get { return Ditem.Referenz; }
            set { Ditem.Referenz = SetPropValue("Referenz", Ditem.Referenz, value); }
        }

        public Int16? Tabid {
            get { return Ditem.Tabid; }
            set { Ditem.Tabid = SetPropValue("Tabid", Ditem.Tabid, value); }
        }

        /// <summary>
        /// InternalCheckValue accepts only 0 to 15 for this column.
        /// </summary>
        public Int16? Activity_mode {
            get { return Ditem.Activity_mode; }
            set { Ditem.Activity_mode = SetPropValue("Activity_mode", Ditem.Activity_mode, value); }
        }

        public Int32? Logid {
            get { return Ditem.Logid; }
            set { Ditem.Logid = SetPropValue("Logid", Ditem.Logid, value); }
        }

        public String Keyvalue {
            get { return Ditem.Keyvalue; }
            set { Ditem.Keyvalue = SetPropValue("Keyvalue", Ditem.Keyvalue, value); }
        }

        public Int32? Changesid {
            get { return Ditem.Changesid; }
            set { Ditem.Changesid = SetPropValue("Changesid", Ditem.Changesid, value); }
        }

        public Int16? Jahr {
            get { return Ditem.Jahr; }
            set { Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value); }
        }

        public String Prepared {
            get { return Ditem.Prepared; }
            set { Ditem.Prepared = SetPropValue("Prepared", Ditem.Prepared, value); }
        }

        public Int16? Deviceidrange {
            get { return Ditem.Deviceidrange; }
            set { Ditem.Deviceidrange = SetPropValue("Deviceidrange", Ditem.Deviceidrange, value); }
        }

        /// <summary>
        /// Uses the same dispatch as the other records: the CheckPrefix result is matched against
        /// upper-case column names, the typed value is assigned straight into Ditem, and true is
        /// returned. Anything unmatched goes to RecordId.
        /// </summary>
        public override Boolean LoadProperty(IDataReader reader, string propName, Int32 index) {
            switch (CheckPrefix(propName)) {
                case "CHANGE_TIME":
                    // This is the only column read with TryGetDateTime instead of a Read...Value
                    // call. The result is stored without the 1940 check that InternalCheckValue
                    // applies.
                    Ditem.Change_time = reader.TryGetDateTime(index);
                    return true;
                case "USER_NAME":
                    Ditem.User_name = reader.ReadStringValue(index);
                    return true;
                case "TRANSID":
                    Ditem.Transid = reader.ReadIntValue(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "OLDOBJEKT":
                    Ditem.Oldobjekt = reader.ReadStringValue(index);
                    return true;
                case "REFERENZ":
                    Ditem.Referenz = reader.ReadStringValue(index);
                    return true;
                case "TABID":
                    Ditem.Tabid = reader.ReadShortValue(index);
                    return true;
                case "ACTIVITY_MODE":
                    Ditem.Activity_mode = reader.ReadShortValue(index);
                    return true;
                case "LOGID":
                    Ditem.Logid = reader.ReadIntValue(index);
                    return true;
                case "KEYVALUE":
                    Ditem.Keyvalue = reader.ReadStringValue(index);
                    return true;
                case "CHANGESID":
                    Ditem.Changesid = reader.ReadIntValue(index);
                    return true;
                case "JAHR":
                    Ditem.Jahr = reader.ReadShortValue(index);
                    return true;
                case "PREPARED":
                    Ditem.Prepared = reader.ReadStringValue(index);
                    return true;
                case "DEVICEIDRANGE":
                    Ditem.Deviceidrange = reader.ReadShortValue(index);
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }

        /// <summary>
        /// Returns true to accept a value for the named property and false to reject it. The name
        /// is upper-cased before matching.
        /// </summary>
        protected override Boolean InternalCheckValue(object value, string paramName) {
            try {
                if (value == null)
                    return true;

                switch (paramName.ToUpper()) {
                    case "CHANGE_TIME":
                        // Convert.ToDateTime accepts a DateTime or a parsable string. 1940-01-01
                        // passes, while 1939-12-31 and DateTime.MinValue fail. A string that
                        // cannot be parsed throws and so fails through the catch.
                        if (Convert.ToDateTime(value).Year >= 1940)
                            return true;
                        return false;
                    case "ACTIVITY_MODE":
                        // Convert.ToInt16 rounds or parses first, so 15, 15.4 and the string 15
                        // pass, while 16 and -1 fail. 40000 overflows Int16, throws, and is
                        // rejected by the catch.
                        Int16 a = Convert.ToInt16(value);
                        if (a < 0 || a > 15)
                            return false;
                        return true;
                    case "PREPARED":
                        // Same rule as Probe in ELeistungsabrechnung: any Boolean passes, or the
                        // exact, case-sensitive strings J, N or X.
                        if (value is Boolean)
                            return true;
                        if (Object.Equals(value, "J"))
                            return true;
                        if (Object.Equals(value, "N"))
                            return true;
                        if (Object.Equals(value, "X"))
                            return true;
                        return false;
                }
                return base.InternalCheckValue(value, paramName);
            } catch (Exception) {
                // A failed conversion in the cases above is reported as a rejected value, not as
                // an exception.
                return false;
            }
        }
    }
}
