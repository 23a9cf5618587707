/*
 * Maps one database row onto a DiBrennstoff data item in the same way as the other entities:
 * LoadProperty fills the item straight from the reader, and the properties write through
 * SetPropValue and store its result. Ditem is created on first access and shared by every member.
 * InternalCheckValue limits Brennstoffart to a fixed set of one-character strings and passes other
 * names to the base check.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EBrennstoff : RecordId
    {
        public DiBrennstoff Ditem => ditem ?? (ditem = CreateDataItem() as DiBrennstoff);
        private DiBrennstoff ditem;
        protected override DiBase CreateDataItem() { return new DiBrennstoff(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EBrennstoff()
        {
            // Touching Ditem here creates the data item during construction; Kennung and every
            // other field start out null.
            Ditem.Kennung = null;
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

        public short? Anzahlkehrungen
        {
            get => Ditem.Anzahlkehrungen;
            set => Ditem.Anzahlkehrungen = SetPropValue("Anzahlkehrungen", Ditem.Anzahlkehrungen, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Brennstoffart
        {
            get => Ditem.Brennstoffart;
            set => Ditem.Brennstoffart = SetPropValue("Brennstoffart", Ditem.Brennstoffart, value, true);
        }

        public string Koeffizienten
        {
            get => Ditem.Koeffizienten;
            set => Ditem.Koeffizienten = SetPropValue("Koeffizienten", Ditem.Koeffizienten, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Matches the CheckPrefix result against uppercase column names and writes the read
            // value straight into Ditem, bypassing SetPropValue. Anzahlkehrungen is read as a
            // short, Lastchangeid as an int and the rest as strings; unmatched names go to the
            // base.
            switch (CheckPrefix(propName))
            {
                case "KENNUNG":
                    Ditem.Kennung = reader.ReadStringValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "ANZAHLKEHRUNGEN":
                    Ditem.Anzahlkehrungen = reader.ReadShortValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "BRENNSTOFFART":
                    Ditem.Brennstoffart = reader.ReadStringValue(index);
                    return true;
                case "KOEFFIZIENTEN":
                    Ditem.Koeffizienten = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Null always passes, and any exception counts as a failure. The name is uppercased, so
        /// the name match ignores case, but the value comparison below does not.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "BRENNSTOFFART":  {
                        // string.Equals with an object argument binds to Object.Equals, so only a
                        // string exactly equal to "F", "Ö", "G", "?" or "-" passes; "f", "FF" or
                        // an empty string fail, and so does a char 'F', which is not a string.
                        if (string.Equals(value, "F")) return true;
                        if (string.Equals(value, "Ö")) return true;
                        if (string.Equals(value, "G")) return true;
                        if (string.Equals(value, "?")) return true;
                        if (string.Equals(value, "-")) return true;
                        return false;
                    }
                }
                // Every name other than BRENNSTOFFART, including Kennung and Koeffizienten, is
                // left to the base check.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
