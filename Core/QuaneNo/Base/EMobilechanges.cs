/*
 * Declares DiMobilechanges, a data item of database-mapped columns, and EMobilechanges, an entity
 * that owns one such item through the lazily built Ditem. Property reads come from the item,
 * writes pass through SetPropValue, and LoadProperty fills the item from a reader row by
 * upper-case column name. InternalCheckValue accepts null, requires the DATUM date to fall in 1940
 * or later, and leaves other columns to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiMobilechanges : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public int? Referenzid{ get; set; }
        [DbProperty] public string Objekt{ get; set; }
        [DbProperty] public short? Tabid{ get; set; }
        [DbProperty] public DateTime? Datum{ get; set; }
        [DbProperty] public short? State{ get; set; }
        [DbProperty] public string Msg{ get; set; }
        [DbProperty] public short? Idrange{ get; set; }
        /// <summary>
        /// The bool column is the only one with an explicit database type in DbProperty.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Quittiert{ get; set; }
    }


    public partial class EMobilechanges : RecordId
    {
        /// <summary>
        /// Created once via CreateDataItem and cached, so the Id, GetData and every property share
        /// this item.
        /// </summary>
        public DiMobilechanges Ditem => ditem ?? (ditem = CreateDataItem() as DiMobilechanges);
        private DiMobilechanges ditem;
        protected override DiBase CreateDataItem() { return new DiMobilechanges(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EMobilechanges()
        {
            // The numeric fields start at 0, Datum at null and Quittiert at false, all written
            // directly to the item. Objekt and Msg are not set here.
            Ditem.Referenzid = 0;
            Ditem.Tabid = 0;
            Ditem.Datum = null;
            Ditem.State = 0;
            Ditem.Idrange = 0;
            Ditem.Quittiert = false;
        }


        public int? Referenzid
        {
            get => Ditem.Referenzid;
            // The value stored is the one SetPropValue returns for the column name, old value, new
            // value and true.
            set => Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true);
        }

        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public short? Tabid
        {
            get => Ditem.Tabid;
            set => Ditem.Tabid = SetPropValue("Tabid", Ditem.Tabid, value, true);
        }

        public DateTime? Datum
        {
            get => Ditem.Datum;
            set => Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true);
        }

        public short? State
        {
            get => Ditem.State;
            set => Ditem.State = SetPropValue("State", Ditem.State, value, true);
        }

        public string Msg
        {
            get => Ditem.Msg;
            set => Ditem.Msg = SetPropValue("Msg", Ditem.Msg, value, true);
        }

        public short? Idrange
        {
            get => Ditem.Idrange;
            set => Ditem.Idrange = SetPropValue("Idrange", Ditem.Idrange, value, true);
        }

        public bool Quittiert
        {
            get => Ditem.Quittiert;
            set => Ditem.Quittiert = SetPropValue("Quittiert", Ditem.Quittiert, value, true);
        }


        /// <summary>
        /// Each case reads the value at index into the matching item field and returns true. Names
        /// that CheckPrefix does not turn into one of these labels are passed to the base
        /// LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "REFERENZID":
                    Ditem.Referenzid = reader.ReadIntValue(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "TABID":
                    Ditem.Tabid = reader.ReadShortValue(index);
                    return true;
                case "DATUM":
                    // DATUM is read with TryGetDateTime, the other columns with the Read…Value
                    // method for their type.
                    Ditem.Datum = reader.TryGetDateTime(index);
                    return true;
                case "STATE":
                    Ditem.State = reader.ReadShortValue(index);
                    return true;
                case "MSG":
                    Ditem.Msg = reader.ReadStringValue(index);
                    return true;
                case "IDRANGE":
                    Ditem.Idrange = reader.ReadShortValue(index);
                    return true;
                case "QUITTIERT":
                    Ditem.Quittiert = reader.ReadBoolValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Null is accepted for any column, DATUM must convert to a date in 1940 or later, and
        /// other names go to the base check. Any exception from conversion or from the base method
        /// is caught and returns false.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "DATUM":  {
                        // A value that Convert.ToDateTime cannot handle throws here and is
                        // reported as false by the catch; a year of 1939 is rejected and 1940
                        // accepted.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
