/*
 * Wraps a DiRoute data item as a RecordId record. The item is created on first use of Ditem, and
 * every property, the id included through IdGetter and IdSetter, reads and writes that one
 * instance. Setters pass the property name, old value and new value to SetPropValue and store what
 * it returns, while LoadProperty copies a reader column into the item by its CheckPrefix name,
 * with a typed reader call per column. New instances start with Planungstyp null and Aktiviert
 * false.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class ERoute : RecordId
    {
        /// <summary>
        /// Backing field for Ditem; null until first access, after which the same DiRoute is
        /// returned every time.
        /// </summary>
        private DiRoute ditem;

        /// <summary>
        /// The cast is direct, so a CreateDataItem override returning another type would throw
        /// InvalidCastException here.
        /// </summary>
        public DiRoute Ditem { get => ditem ?? (ditem = (DiRoute)CreateDataItem()); }

        protected override DiBase CreateDataItem()
        {
            return new DiRoute();
        }

        /// <summary>
        /// The as T yields null when T is neither DiRoute nor one of its bases, so callers must
        /// check the result.
        /// </summary>
        public override T GetData<T>()
        {
            return Ditem as T;
        }

        /// <summary>
        /// IdGetter and IdSetter keep the id on Ditem, so it travels with the data item that
        /// GetData&lt;DiRoute&gt;() returns.
        /// </summary>
        protected override int? IdGetter()
        {
            return Ditem.Id;

        }

        protected override void IdSetter(int? value)
        {
            Ditem.Id = value;
        }

        /// <summary>
        /// Both defaults are written directly to Ditem, bypassing SetPropValue; Aktiviert is
        /// already false on a new DiRoute, so that line only makes the default explicit.
        /// </summary>
        public ERoute()
        {
            Ditem.Planungstyp = null;
            Ditem.Aktiviert = false;
        }

        public string Kurzbezeichnung
        {
            get
            {
                return Ditem.Kurzbezeichnung;
            }
            set
            {
                // Pattern for every setter below: SetPropValue receives the name, the current
                // value and the new value, and its return value is what gets stored, so the stored
                // value may differ from the one assigned.
                Ditem.Kurzbezeichnung = SetPropValue(nameof(Kurzbezeichnung), Ditem.Kurzbezeichnung, value);
            }
        }

        public string Routenname
        {
            get
            {
                return Ditem.Routenname;
            }
            set
            {
                Ditem.Routenname = SetPropValue(nameof(Routenname), Ditem.Routenname, value);
            }
        }

        public string Planungstyp
        {
            get
            {
                return Ditem.Planungstyp;
            }
            set
            {
                Ditem.Planungstyp = SetPropValue(nameof(Planungstyp), Ditem.Planungstyp, value);
            }
        }

        public short? Kehrtag
        {
            get
            {
                return Ditem.Kehrtag;
            }
            set
            {
                Ditem.Kehrtag = SetPropValue(nameof(Kehrtag), Ditem.Kehrtag, value);
            }
        }

        public int? Lastchangeid
        {
            get
            {
                return Ditem.Lastchangeid;
            }
            set
            {
                Ditem.Lastchangeid = SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value);
            }
        }

        /// <summary>
        /// Aktiviert is the only non-nullable property here, so it reads false when no value has
        /// been loaded.
        /// </summary>
        public bool Aktiviert
        {
            get
            {
                return Ditem.Aktiviert;
            }
            set
            {
                Ditem.Aktiviert = SetPropValue(nameof(Aktiviert), Ditem.Aktiviert, value);
            }
        }

        /// <summary>
        /// M1 to M12 are twelve parallel short? slots with identical accessors; adding a thirteenth
        /// needs a property in DiRoute, one here and a case in LoadProperty.
        /// </summary>
        public short? M1
        {
            get
            {
                return Ditem.M1;
            }
            set
            {
                Ditem.M1 = SetPropValue(nameof(M1), Ditem.M1, value);
            }
        }

        public short? M2
        {
            get
            {
                return Ditem.M2;
            }
            set
            {
                Ditem.M2 = SetPropValue(nameof(M2), Ditem.M2, value);
            }
        }

        public short? M3
        {
            get
            {
                return Ditem.M3;
            }
            set
            {
                Ditem.M3 = SetPropValue(nameof(M3), Ditem.M3, value);
            }
        }

        public short? M4
        {
            get
            {
                return Ditem.M4;
            }
            set
            {
                Ditem.M4 = SetPropValue(nameof(M4), Ditem.M4, value);
            }
        }

        public short? M5
        {
            get
            {
                return Ditem.M5;
            }
            set
            {
                Ditem.M5 = SetPropValue(nameof(M5), Ditem.M5, value);
            }
        }

        public short? M6
        {
            get
            {
                return Ditem.M6;
            }
            set
            {
                Ditem.M6 = SetPropValue(nameof(M6), Ditem.M6, value);
            }
        }

        public short? M7
        {
            get
            {
                return Ditem.M7;
            }
            set
            {
                Ditem.M7 = SetPropValue(nameof(M7), Ditem.M7, value);
            }
        }

        public short? M8
        {
            get
            {
                return Ditem.M8;
            }
            set
            {
                Ditem.M8 = SetPropValue(nameof(M8), Ditem.M8, value);
            }
        }

        public short? M9
        {
            get
            {
                return Ditem.M9;
            }
            set
            {
                Ditem.M9 = SetPropValue(nameof(M9), Ditem.M9, value);
            }
        }

        public short? M10
        {
            get
            {
                return Ditem.M10;
            }
            set
            {
                Ditem.M10 = SetPropValue(nameof(M10), Ditem.M10, value);
            }
        }

        public short? M11
        {
            get
            {
                return Ditem.M11;
            }
            set
            {
                Ditem.M11 = SetPropValue(nameof(M11), Ditem.M11, value);
            }
        }

        public short? M12
        {
            get
            {
                return Ditem.M12;
            }
            set
            {
                Ditem.M12 = SetPropValue(nameof(M12), Ditem.M12, value);
            }
        }

        /// <summary>
        /// Matches the CheckPrefix result against upper-case column names and reads the value with
        /// the reader method for that column's type, for example "KEHRTAG" via ReadShortValue into
        /// Ditem.Kehrtag; values go straight to Ditem without SetPropValue.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KURZBEZEICHNUNG":
                    Ditem.Kurzbezeichnung = reader.ReadStringValue(index);
                    return true;
                case "ROUTENNAME":
                    Ditem.Routenname = reader.ReadStringValue(index);
                    return true;
                case "PLANUNGSTYP":
                    Ditem.Planungstyp = reader.ReadStringValue(index);
                    return true;
                case "KEHRTAG":
                    Ditem.Kehrtag = reader.ReadShortValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "AKTIVIERT":
                    // Aktiviert is read with ReadBoolValue, the only bool read in this switch.
                    Ditem.Aktiviert = reader.ReadBoolValue(index);
                    return true;
                // Each M case reads its column as a short into the matching slot; a misspelled
                // case label would send that column to base.LoadProperty instead.
                case "M1":
                    Ditem.M1 = reader.ReadShortValue(index);
                    return true;
                case "M2":
                    Ditem.M2 = reader.ReadShortValue(index);
                    return true;
                case "M3":
                    Ditem.M3 = reader.ReadShortValue(index);
                    return true;
                case "M4":
                    Ditem.M4 = reader.ReadShortValue(index);
                    return true;
                case "M5":
                    Ditem.M5 = reader.ReadShortValue(index);
                    return true;
                case "M6":
                    Ditem.M6 = reader.ReadShortValue(index);
                    return true;
                case "M7":
                    Ditem.M7 = reader.ReadShortValue(index);
                    return true;
                case "M8":
                    Ditem.M8 = reader.ReadShortValue(index);
                    return true;
                case "M9":
                    Ditem.M9 = reader.ReadShortValue(index);
                    return true;
                case "M10":
                    Ditem.M10 = reader.ReadShortValue(index);
                    return true;
                case "M11":
                    Ditem.M11 = reader.ReadShortValue(index);
                    return true;
                case "M12":
                    Ditem.M12 = reader.ReadShortValue(index);
                    return true;
                // Names not listed here are passed to base.LoadProperty, whose result is returned
                // unchanged.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

    }
}
