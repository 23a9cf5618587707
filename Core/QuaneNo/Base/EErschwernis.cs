/*
 * Pairs DiErschwernis, which holds five nullable values, with EErschwernis, which wraps a lazily
 * created DiErschwernis and exposes each value as a property. Setters store the return of
 * SetPropValue. LoadProperty copies columns from an IDataReader straight into the data item by
 * upper-cased name, skipping SetPropValue. The record Id is kept on the data item as well.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiErschwernis : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Kennung{ get; set; }
        [DbProperty] public string Text{ get; set; }
        /// <summary>
        /// Betrag is a double and Zuschlag a float; LoadProperty reads them with ReadDoubleValue
        /// and ReadFloatValue respectively.
        /// </summary>
        [DbProperty] public double? Betrag{ get; set; }
        [DbProperty] public float? Zuschlag{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
    }


    public partial class EErschwernis : RecordId
    {
        /// <summary>
        /// The first read creates the item through CreateDataItem and caches it. The constructor's
        /// writes below therefore create it, and every later access shares that one instance.
        /// </summary>
        public DiErschwernis Ditem => ditem ?? (ditem = CreateDataItem() as DiErschwernis);
        private DiErschwernis ditem;
        protected override DiBase CreateDataItem() { return new DiErschwernis(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EErschwernis()
        {
            // Kennung and Text start null, while the numeric fields Betrag, Zuschlag and
            // Lastchangeid start at 0 instead of null. These are direct writes to Ditem, so
            // SetPropValue is not involved.
            Ditem.Kennung = null;
            Ditem.Text = null;
            Ditem.Betrag = 0;
            Ditem.Zuschlag = 0;
            Ditem.Lastchangeid = 0;
        }


        public string Kennung
        {
            get => Ditem.Kennung;
            set => Ditem.Kennung = SetPropValue("Kennung", Ditem.Kennung, value, true);
        }

        public string Text
        {
            get => Ditem.Text;
            set => Ditem.Text = SetPropValue("Text", Ditem.Text, value, true);
        }

        public double? Betrag
        {
            get => Ditem.Betrag;
            set => Ditem.Betrag = SetPropValue("Betrag", Ditem.Betrag, value, true);
        }

        public float? Zuschlag
        {
            get => Ditem.Zuschlag;
            set => Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }


        /// <summary>
        /// A name that CheckPrefix maps to one of the five upper-cased property names is stored
        /// directly in Ditem and answered with true. Anything else falls to base.LoadProperty.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KENNUNG":
                    Ditem.Kennung = reader.ReadStringValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "BETRAG":
                    Ditem.Betrag = reader.ReadDoubleValue(index);
                    return true;
                case "ZUSCHLAG":
                    Ditem.Zuschlag = reader.ReadFloatValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
