/*
 * Maps a device row to a plain data object and wraps it in a record with typed access, loading and
 * value checks. DiAnwender holds one auto-property per column, each marked with DbProperty.
 * EAnwender creates a single DiAnwender on first use, and every accessor reads or writes that
 * shared instance. When a row is read, LoadProperty copies each column into the data item by its
 * upper-case name. InternalCheckValue accepts or rejects a proposed value for a few named columns
 * before handing the rest to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiAnwender : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Name{ get; set; }
        /// <summary>
        /// Only this bool column carries the dbtBoolean type argument; the other columns use a bare
        /// DbProperty.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Aktiv{ get; set; }
        [DbProperty] public DateTime? Lastsync{ get; set; }
        [DbProperty] public short? Idrange{ get; set; }
        [DbProperty] public int? Akt_b{ get; set; }
        [DbProperty] public int? Akt_change{ get; set; }
        [DbProperty] public int? Akt_e{ get; set; }
        [DbProperty] public int? Akt_g{ get; set; }
        [DbProperty] public int? Akt_k{ get; set; }
        [DbProperty] public int? Akt_log{ get; set; }
        [DbProperty] public int? Akt_rep{ get; set; }
        [DbProperty] public int? Akt_sys{ get; set; }
        [DbProperty] public int? Akt_u{ get; set; }
        [DbProperty] public int? Akt_upd{ get; set; }
        [DbProperty] public string Typ{ get; set; }
        [DbProperty] public string Exchangepath{ get; set; }
        [DbProperty] public short? Jahr{ get; set; }
        [DbProperty] public string Dbversion{ get; set; }
        [DbProperty] public string Deviceid{ get; set; }
        [DbProperty] public int? Kassakonto{ get; set; }
        [DbProperty] public int? Auftraglfdnr{ get; set; }
        [DbProperty] public short? Nr{ get; set; }
        [DbProperty] public string Changed{ get; set; }
        [DbProperty] public string Mitarbeiter{ get; set; }
        [DbProperty] public int? Farbe{ get; set; }
        [DbProperty] public string Options{ get; set; }
        [DbProperty] public string Archivpfad{ get; set; }
        [DbProperty] public string Info{ get; set; }
        [DbProperty] public int? Visakonto{ get; set; }
    }


    public partial class EAnwender : RecordId
    {
        /// <summary>
        /// Creates the data item on first access and caches it in ditem, so every later accessor
        /// sees the same DiAnwender. If CreateDataItem returned something that is not a DiAnwender,
        /// the as-cast would give null, and the next access would try again.
        /// </summary>
        public DiAnwender Ditem => ditem ?? (ditem = CreateDataItem() as DiAnwender);
        private DiAnwender ditem;
        /// <summary>
        /// Ditem calls this factory to build its backing object.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiAnwender(); }
        /// <summary>
        /// Hands out the shared data item itself. The as-cast yields null when T is not a type of
        /// DiAnwender.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The record's id lives in the data item's Id, so the id getter and setter and the column
        /// properties all share one storage.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EAnwender()
        {
            // The defaults are written straight into the data item and bypass the property
            // setters, so SetPropValue does not run for them. Name and Typ are set to null
            // explicitly. The counters, Idrange, Jahr, Auftraglfdnr and Nr start at 0. Columns not
            // listed here, such as Lastsync, Deviceid or Visakonto, keep the data item's own
            // defaults of null.
            Ditem.Name = null;
            Ditem.Aktiv = false;
            Ditem.Idrange = 0;
            Ditem.Akt_b = 0;
            Ditem.Akt_change = 0;
            Ditem.Akt_e = 0;
            Ditem.Akt_g = 0;
            Ditem.Akt_k = 0;
            Ditem.Akt_log = 0;
            Ditem.Akt_rep = 0;
            Ditem.Akt_sys = 0;
            Ditem.Akt_u = 0;
            Ditem.Akt_upd = 0;
            Ditem.Typ = null;
            Ditem.Jahr = 0;
            Ditem.Auftraglfdnr = 0;
            Ditem.Nr = 0;
        }


        /// <summary>
        /// Each property follows the same pattern. The getter reads the data item, and the setter
        /// stores whatever SetPropValue returns for the name, the old value and the new value. The
        /// name string is spelled like the property, so upper-cased it equals the labels in
        /// LoadProperty and InternalCheckValue, e.g. "Name" → "NAME".
        /// </summary>
        public string Name
        {
            get => Ditem.Name;
            set => Ditem.Name = SetPropValue("Name", Ditem.Name, value, true);
        }

        /// <summary>
        /// Unlike most columns here it is non-nullable, so a new record holds false rather than
        /// null.
        /// </summary>
        public bool Aktiv
        {
            get => Ditem.Aktiv;
            set => Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value, true);
        }

        /// <summary>
        /// InternalCheckValue rejects a non-null date before the year 1940 under the name LASTSYNC.
        /// </summary>
        public DateTime? Lastsync
        {
            get => Ditem.Lastsync;
            set => Ditem.Lastsync = SetPropValue("Lastsync", Ditem.Lastsync, value, true);
        }

        public short? Idrange
        {
            get => Ditem.Idrange;
            set => Ditem.Idrange = SetPropValue("Idrange", Ditem.Idrange, value, true);
        }

        public int? Akt_b
        {
            get => Ditem.Akt_b;
            set => Ditem.Akt_b = SetPropValue("Akt_b", Ditem.Akt_b, value, true);
        }

        public int? Akt_change
        {
            get => Ditem.Akt_change;
            set => Ditem.Akt_change = SetPropValue("Akt_change", Ditem.Akt_change, value, true);
        }

        public int? Akt_e
        {
            get => Ditem.Akt_e;
            set => Ditem.Akt_e = SetPropValue("Akt_e", Ditem.Akt_e, value, true);
        }

        public int? Akt_g
        {
            get => Ditem.Akt_g;
            set => Ditem.Akt_g = SetPropValue("Akt_g", Ditem.Akt_g, value, true);
        }

        public int? Akt_k
        {
            get => Ditem.Akt_k;
            set => Ditem.Akt_k = SetPropValue("Akt_k", Ditem.Akt_k, value, true);
        }

        public int? Akt_log
        {
            get => Ditem.Akt_log;
            set => Ditem.Akt_log = SetPropValue("Akt_log", Ditem.Akt_log, value, true);
        }

        public int? Akt_rep
        {
            get => Ditem.Akt_rep;
            set => Ditem.Akt_rep = SetPropValue("Akt_rep", Ditem.Akt_rep, value, true);
        }

        public int? Akt_sys
        {
            get => Ditem.Akt_sys;
            set => Ditem.Akt_sys = SetPropValue("Akt_sys", Ditem.Akt_sys, value, true);
        }

        public int? Akt_u
        {
            get => Ditem.Akt_u;
            set => Ditem.Akt_u = SetPropValue("Akt_u", Ditem.Akt_u, value, true);
        }

        public int? Akt_upd
        {
            get => Ditem.Akt_upd;
            set => Ditem.Akt_upd = SetPropValue("Akt_upd", Ditem.Akt_upd, value, true);
        }

        public string Typ
        {
            get => Ditem.Typ;
            set => Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value, true);
        }

        public string Exchangepath
        {
            get => Ditem.Exchangepath;
            set => Ditem.Exchangepath = SetPropValue("Exchangepath", Ditem.Exchangepath, value, true);
        }

        /// <summary>
        /// InternalCheckValue accepts only 1800 to 2200 under the name JAHR.
        /// </summary>
        public short? Jahr
        {
            get => Ditem.Jahr;
            set => Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
        }

        public string Dbversion
        {
            get => Ditem.Dbversion;
            set => Ditem.Dbversion = SetPropValue("Dbversion", Ditem.Dbversion, value, true);
        }

        public string Deviceid
        {
            get => Ditem.Deviceid;
            set => Ditem.Deviceid = SetPropValue("Deviceid", Ditem.Deviceid, value, true);
        }

        public int? Kassakonto
        {
            get => Ditem.Kassakonto;
            set => Ditem.Kassakonto = SetPropValue("Kassakonto", Ditem.Kassakonto, value, true);
        }

        public int? Auftraglfdnr
        {
            get => Ditem.Auftraglfdnr;
            set => Ditem.Auftraglfdnr = SetPropValue("Auftraglfdnr", Ditem.Auftraglfdnr, value, true);
        }

        public short? Nr
        {
            get => Ditem.Nr;
            set => Ditem.Nr = SetPropValue("Nr", Ditem.Nr, value, true);
        }

        /// <summary>
        /// Although it is a string, InternalCheckValue allows a bool or the exact strings "J", "N"
        /// and "X" under this name.
        /// </summary>
        public string Changed
        {
            get => Ditem.Changed;
            set => Ditem.Changed = SetPropValue("Changed", Ditem.Changed, value, true);
        }

        public string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
            set => Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
        }

        public int? Farbe
        {
            get => Ditem.Farbe;
            set => Ditem.Farbe = SetPropValue("Farbe", Ditem.Farbe, value, true);
        }

        public string Options
        {
            get => Ditem.Options;
            set => Ditem.Options = SetPropValue("Options", Ditem.Options, value, true);
        }

        public string Archivpfad
        {
            get => Ditem.Archivpfad;
            set => Ditem.Archivpfad = SetPropValue("Archivpfad", Ditem.Archivpfad, value, true);
        }

        public string Info
        {
            get => Ditem.Info;
            set => Ditem.Info = SetPropValue("Info", Ditem.Info, value, true);
        }

        public int? Visakonto
        {
            get => Ditem.Visakonto;
            set => Ditem.Visakonto = SetPropValue("Visakonto", Ditem.Visakonto, value, true);
        }


        /// <summary>
        /// Fills the data item from the current reader row for one column, after
        /// CheckPrefix(propName) yields the label to match. Values are written straight to the data
        /// item, not through the properties. The method returns true when the column was taken
        /// here. For any other name it returns whatever base.LoadProperty returns. A new column
        /// therefore needs a case here as well as a field and a property.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "NAME":
                    Ditem.Name = reader.ReadStringValue(index);
                    return true;
                case "AKTIV":
                    // Aktiv is non-nullable, so it is read with the bool reader, unlike the
                    // nullable columns.
                    Ditem.Aktiv = reader.ReadBoolValue(index);
                    return true;
                case "LASTSYNC":
                    Ditem.Lastsync = reader.TryGetDateTime(index);
                    return true;
                case "IDRANGE":
                    // Idrange, Jahr and Nr are short? columns and use the short reader. Reading
                    // them as int would not fit the field type.
                    Ditem.Idrange = reader.ReadShortValue(index);
                    return true;
                case "AKT_B":
                    Ditem.Akt_b = reader.ReadIntValue(index);
                    return true;
                case "AKT_CHANGE":
                    Ditem.Akt_change = reader.ReadIntValue(index);
                    return true;
                case "AKT_E":
                    Ditem.Akt_e = reader.ReadIntValue(index);
                    return true;
                case "AKT_G":
                    Ditem.Akt_g = reader.ReadIntValue(index);
                    return true;
                case "AKT_K":
                    Ditem.Akt_k = reader.ReadIntValue(index);
                    return true;
                case "AKT_LOG":
                    Ditem.Akt_log = reader.ReadIntValue(index);
                    return true;
                case "AKT_REP":
                    Ditem.Akt_rep = reader.ReadIntValue(index);
                    return true;
                case "AKT_SYS":
                    Ditem.Akt_sys = reader.ReadIntValue(index);
                    return true;
                case "AKT_U":
                    Ditem.Akt_u = reader.ReadIntValue(index);
                    return true;
                case "AKT_UPD":
                    Ditem.Akt_upd = reader.ReadIntValue(index);
                    return true;
                case "TYP":
                    Ditem.Typ = reader.ReadStringValue(index);
                    return true;
                case "EXCHANGEPATH":
                    Ditem.Exchangepath = reader.ReadStringValue(index);
                    return true;
                case "JAHR":
                    Ditem.Jahr = reader.ReadShortValue(index);
                    return true;
                case "DBVERSION":
                    Ditem.Dbversion = reader.ReadStringValue(index);
                    return true;
                case "DEVICEID":
                    Ditem.Deviceid = reader.ReadStringValue(index);
                    return true;
                case "KASSAKONTO":
                    Ditem.Kassakonto = reader.ReadIntValue(index);
                    return true;
                case "AUFTRAGLFDNR":
                    Ditem.Auftraglfdnr = reader.ReadIntValue(index);
                    return true;
                case "NR":
                    Ditem.Nr = reader.ReadShortValue(index);
                    return true;
                case "CHANGED":
                    Ditem.Changed = reader.ReadStringValue(index);
                    return true;
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "FARBE":
                    Ditem.Farbe = reader.ReadIntValue(index);
                    return true;
                case "OPTIONS":
                    Ditem.Options = reader.ReadStringValue(index);
                    return true;
                case "ARCHIVPFAD":
                    Ditem.Archivpfad = reader.ReadStringValue(index);
                    return true;
                case "INFO":
                    Ditem.Info = reader.ReadStringValue(index);
                    return true;
                case "VISAKONTO":
                    Ditem.Visakonto = reader.ReadIntValue(index);
                    return true;
                // Unmatched names, including the id column held in the base data, are left to the
                // base class.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Decides whether a value is acceptable for a named column. It returns true or false and
        /// never throws, because every exception inside is caught and turned into false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null passes for every name before any conversion, so clearing a column is always
                // accepted here.
                if (value == null) return true;
                // The name is upper-cased, so "Lastsync", "lastsync" and "LASTSYNC" all reach the
                // same case. A null paramName with a non-null value throws here and so ends as
                // false.
                switch (paramName.ToUpper())
                {
                    case "LASTSYNC":  {
                        var x = Convert.ToDateTime(value);
                        // For example, a date in 1939 returns false and 1940-01-01 returns true. A
                        // value that Convert.ToDateTime cannot parse throws and yields false
                        // through the catch.
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "JAHR":  {
                        // Convert.ToInt16 throws for values outside -32768..32767, e.g. 40000,
                        // which ends as false. A value in range is then tested against 1800..2200,
                        // so 1799 → false and 2024 → true.
                        int x = Convert.ToInt16(value);
                        if ((x>=1800) && (x<=2200)) return true;
                        return false;
                    }
                    case "CHANGED":  {
                        // A boxed bool is accepted as it is, whatever its value.
                        if (value is bool) return true;
                        // The object overload of Equals compares exactly and is case-sensitive, so
                        // "j", "J " and the char 'J' are all rejected.
                        if (string.Equals(value, "J")) return true;
                        if (string.Equals(value, "N")) return true;
                        if (string.Equals(value, "X")) return true;
                        return false;
                    }
                }
                // Names without a rule here are checked by the base class.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
