/*
 * Wraps one row with two text columns in an EGebaeude record whose values live in a DiGebaeude
 * data item: LoadProperty copies reader columns into the item by upper-cased name, the public
 * properties read the item and write it through SetPropValue, and the Id overrides point the
 * record's Id at the item's Id.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiGebaeude : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Objektnr{ get; set; }
        [DbProperty] public string Bezeichnung{ get; set; }
    }


    public partial class EGebaeude : RecordId
    {
        /// <summary>
        /// Created on first read, so the constructor's first use of Ditem is what makes the item;
        /// later reads return that same instance.
        /// </summary>
        public DiGebaeude Ditem => ditem ?? (ditem = CreateDataItem() as DiGebaeude);
        private DiGebaeude ditem;
        protected override DiBase CreateDataItem() { return new DiGebaeude(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EGebaeude()
        {
            // These defaults go straight into the item, bypassing SetPropValue.
            Ditem.Objektnr = null;
            Ditem.Bezeichnung = null;
        }


        public string Objektnr
        {
            get => Ditem.Objektnr;
            set => Ditem.Objektnr = SetPropValue("Objektnr", Ditem.Objektnr, value, true);
        }

        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKTNR":
                    Ditem.Objektnr = reader.ReadStringValue(index);
                    return true;
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
