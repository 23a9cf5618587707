/*
 * Maps a row with two text columns and a nullable timestamp onto EGooglecalendar through a lazily
 * created DiGooglecalendar item. LoadProperty fills the item from a reader by upper-cased column
 * name, the properties write through SetPropValue, and InternalCheckValue adds a lower year bound
 * for the timestamp before falling back to the base check.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiGooglecalendar : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Mitarbeiter{ get; set; }
        [DbProperty] public string Googlename{ get; set; }
        [DbProperty] public DateTime? Lastsync{ get; set; }
    }


    public partial class EGooglecalendar : RecordId
    {
        public DiGooglecalendar Ditem => ditem ?? (ditem = CreateDataItem() as DiGooglecalendar);
        private DiGooglecalendar ditem;
        protected override DiBase CreateDataItem() { return new DiGooglecalendar(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EGooglecalendar()
        {
            // Lastsync is not set here, so it starts null, which InternalCheckValue accepts.
            Ditem.Mitarbeiter = null;
            Ditem.Googlename = null;
        }


        public string Mitarbeiter
        {
            get => Ditem.Mitarbeiter;
            set => Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true);
        }

        public string Googlename
        {
            get => Ditem.Googlename;
            set => Ditem.Googlename = SetPropValue("Googlename", Ditem.Googlename, value, true);
        }

        public DateTime? Lastsync
        {
            get => Ditem.Lastsync;
            set => Ditem.Lastsync = SetPropValue("Lastsync", Ditem.Lastsync, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "MITARBEITER":
                    Ditem.Mitarbeiter = reader.ReadStringValue(index);
                    return true;
                case "GOOGLENAME":
                    Ditem.Googlename = reader.ReadStringValue(index);
                    return true;
                case "LASTSYNC":
                    Ditem.Lastsync = reader.TryGetDateTime(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Returns false instead of throwing for any value it can't judge, since the whole body,
        /// base call included, sits in the try.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "LASTSYNC":  {
                        // Convert.ToDateTime takes a DateTime as is and parses a string;
                        // 1939-12-31 fails the bound, 1940-01-01 passes, and text that won't
                        // convert throws into the catch and returns false.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                // Any parameter name other than LASTSYNC is judged by the base class.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
