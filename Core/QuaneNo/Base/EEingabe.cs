/*
 * Pairs DiEingabe, which holds three nullable values, with EEingabe, which exposes them as
 * properties whose setters store what SetPropValue returns. EEingabe loads the values from an
 * IDataReader by upper-cased name. The data item is created on first use of Ditem and also holds
 * the record Id.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiEingabe : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Wert{ get; set; }
        [DbProperty] public short? Typ{ get; set; }
        [DbProperty] public string Kennung{ get; set; }
    }


    public partial class EEingabe : RecordId
    {
        public DiEingabe Ditem => ditem ?? (ditem = CreateDataItem() as DiEingabe);
        private DiEingabe ditem;
        protected override DiBase CreateDataItem() { return new DiEingabe(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EEingabe()
        {
            // Only Typ gets a default, 0; Wert and Kennung stay null. The write goes straight to
            // Ditem, so SetPropValue is not called.
            Ditem.Typ = 0;
        }


        public string Wert
        {
            get => Ditem.Wert;
            set => Ditem.Wert = SetPropValue("Wert", Ditem.Wert, value, true);
        }

        public short? Typ
        {
            get => Ditem.Typ;
            set => Ditem.Typ = SetPropValue("Typ", Ditem.Typ, value, true);
        }

        public string Kennung
        {
            get => Ditem.Kennung;
            set => Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value, true);
        }


        /// <summary>
        /// Compares CheckPrefix(propName) with WERT, TYP and KENNUNG. On a match it stores the
        /// reader's value directly in Ditem and returns true; any other name goes to
        /// base.LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "WERT":
                    Ditem.Wert = reader.ReadStringValue(index);
                    return true;
                case "TYP":
                    Ditem.Typ = reader.ReadShortValue(index);
                    return true;
                case "KENNUNG":
                    Ditem.Kennung = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
