/*
 * Declares DiTermintypen, the data item whose DbProperty-marked fields are the stored columns of
 * this record, and ETermintypen, the record that wraps one such item. Properties read from the
 * item and write through SetPropValue, and LoadProperty copies reader columns into it without
 * using the setters. The item is created on first use and also holds the id. No InternalCheckValue
 * override is defined here.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiTermintypen : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Kategorie{ get; set; }
        [DbProperty] public int? Farbe{ get; set; }
        [DbProperty] public int? Farbeerledigt{ get; set; }
        [DbProperty] public int? Musterrechnungid{ get; set; }
        /// <summary>
        /// Dosync, Schmutzarbeit and Anzeige are plain bools with dbtBoolean columns, so they never
        /// hold null and default to false.
        /// </summary>
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Dosync{ get; set; }
        [DbProperty] public short? Sortnr{ get; set; }
        [DbProperty] public string Tarif{ get; set; }
        [DbProperty] public short? Defaultperiode{ get; set; }
        [DbProperty] public string Defaulttext{ get; set; }
        [DbProperty] public short? Options{ get; set; }
        [DbProperty] public string Formular{ get; set; }
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Schmutzarbeit{ get; set; }
        [DbProperty(DataBaseTypes.dbtBoolean)] public bool Anzeige{ get; set; }
        [DbProperty] public string Versand{ get; set; }
    }


    public partial class ETermintypen : RecordId
    {
        /// <summary>
        /// Created on first access through CreateDataItem and cached, so every property, the id
        /// accessors and GetData share one DiTermintypen.
        /// </summary>
        public DiTermintypen Ditem => ditem ?? (ditem = CreateDataItem() as DiTermintypen);
        private DiTermintypen ditem;
        /// <summary>
        /// Ditem casts this with as, so an override must keep returning a DiTermintypen or Ditem
        /// comes back null.
        /// </summary>
        protected override DiBase CreateDataItem() { return new DiTermintypen(); }
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public ETermintypen()
        {
            // Kategorie starts null, the three bools false, and Sortnr and Defaultperiode 0 rather
            // than null; these are written on the item directly, bypassing SetPropValue.
            Ditem.Kategorie = null;
            Ditem.Dosync = false;
            Ditem.Sortnr = 0;
            Ditem.Defaultperiode = 0;
            Ditem.Schmutzarbeit = false;
            Ditem.Anzeige = false;
        }


        /// <summary>
        /// Each property below reads the item's field and writes through SetPropValue with its own
        /// name as a string, storing the returned value; renaming a property means changing that
        /// string too.
        /// </summary>
        public string Kategorie
        {
            get => Ditem.Kategorie;
            set => Ditem.Kategorie = SetPropValue("Kategorie", Ditem.Kategorie, value, true);
        }

        public int? Farbe
        {
            get => Ditem.Farbe;
            set => Ditem.Farbe = SetPropValue("Farbe", Ditem.Farbe, value, true);
        }

        public int? Farbeerledigt
        {
            get => Ditem.Farbeerledigt;
            set => Ditem.Farbeerledigt = SetPropValue("Farbeerledigt", Ditem.Farbeerledigt, value, true);
        }

        public int? Musterrechnungid
        {
            get => Ditem.Musterrechnungid;
            set => Ditem.Musterrechnungid = SetPropValue("Musterrechnungid", Ditem.Musterrechnungid, value, true);
        }

        /// <summary>
        /// The bool properties cannot be set to null, unlike the nullable short and int ones.
        /// </summary>
        public bool Dosync
        {
            get => Ditem.Dosync;
            set => Ditem.Dosync = SetPropValue("Dosync", Ditem.Dosync, value, true);
        }

        public short? Sortnr
        {
            get => Ditem.Sortnr;
            set => Ditem.Sortnr = SetPropValue("Sortnr", Ditem.Sortnr, value, true);
        }

        public string Tarif
        {
            get => Ditem.Tarif;
            set => Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true);
        }

        public short? Defaultperiode
        {
            get => Ditem.Defaultperiode;
            set => Ditem.Defaultperiode = SetPropValue("Defaultperiode", Ditem.Defaultperiode, value, true);
        }

        public string Defaulttext
        {
            get => Ditem.Defaulttext;
            set => Ditem.Defaulttext = SetPropValue("Defaulttext", Ditem.Defaulttext, value, true);
        }

        public short? Options
        {
            get => Ditem.Options;
            set => Ditem.Options = SetPropValue("Options", Ditem.Options, value, true);
        }

        public string Formular
        {
            get => Ditem.Formular;
            set => Ditem.Formular = SetPropValue("Formular", Ditem.Formular, value, true);
        }

        public bool Schmutzarbeit
        {
            get => Ditem.Schmutzarbeit;
            set => Ditem.Schmutzarbeit = SetPropValue("Schmutzarbeit", Ditem.Schmutzarbeit, value, true);
        }

        public bool Anzeige
        {
            get => Ditem.Anzeige;
            set => Ditem.Anzeige = SetPropValue("Anzeige", Ditem.Anzeige, value, true);
        }

        public string Versand
        {
            get => Ditem.Versand;
            set => Ditem.Versand = SetPropValue("Versand", Ditem.Versand, value, true);
        }


        /// <summary>
        /// Copies the reader column at index into the matching item field when the name, after
        /// CheckPrefix, equals one of the upper-case labels, and returns true; the setters are not
        /// used.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "KATEGORIE":
                    Ditem.Kategorie = reader.ReadStringValue(index);
                    return true;
                case "FARBE":
                    Ditem.Farbe = reader.ReadIntValue(index);
                    return true;
                case "FARBEERLEDIGT":
                    Ditem.Farbeerledigt = reader.ReadIntValue(index);
                    return true;
                case "MUSTERRECHNUNGID":
                    Ditem.Musterrechnungid = reader.ReadIntValue(index);
                    return true;
                case "DOSYNC":
                    // The bool columns are read with ReadBoolValue into non-nullable fields, and
                    // the short and int ones with ReadShortValue and ReadIntValue to match their
                    // field types.
                    Ditem.Dosync = reader.ReadBoolValue(index);
                    return true;
                case "SORTNR":
                    Ditem.Sortnr = reader.ReadShortValue(index);
                    return true;
                case "TARIF":
                    Ditem.Tarif = reader.ReadStringValue(index);
                    return true;
                case "DEFAULTPERIODE":
                    Ditem.Defaultperiode = reader.ReadShortValue(index);
                    return true;
                case "DEFAULTTEXT":
                    Ditem.Defaulttext = reader.ReadStringValue(index);
                    return true;
                case "OPTIONS":
                    Ditem.Options = reader.ReadShortValue(index);
                    return true;
                case "FORMULAR":
                    Ditem.Formular = reader.ReadStringValue(index);
                    return true;
                case "SCHMUTZARBEIT":
                    Ditem.Schmutzarbeit = reader.ReadBoolValue(index);
                    return true;
                case "ANZEIGE":
                    Ditem.Anzeige = reader.ReadBoolValue(index);
                    return true;
                case "VERSAND":
                    Ditem.Versand = reader.ReadStringValue(index);
                    return true;
                // Columns not listed, the id among them, go to the base LoadProperty, whose answer
                // is returned.
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
