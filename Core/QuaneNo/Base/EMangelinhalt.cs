/*
 * Wraps one DiMangelinhalt data item in a RecordId-derived entity. The typed properties read
 * straight from that item and pass every write through SetPropValue, while LoadProperty fills the
 * item from an IDataReader row, one column at a time. The item is created lazily on first access
 * to Ditem and then shared by the Id overrides, GetData and every property, so all reads and
 * writes reach the same object. The constructor seeds defaults directly on the item, and loading
 * also writes to the item directly rather than through the property setters.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EMangelinhalt : RecordId
    {
        /// <summary>
        /// First access builds the item through CreateDataItem and caches it in ditem. Because
        /// CreateDataItem returns a DiMangelinhalt, the as-cast succeeds and every later access
        /// returns that same instance.
        /// </summary>
        public DiMangelinhalt Ditem => ditem ?? (ditem = CreateDataItem() as DiMangelinhalt);
        private DiMangelinhalt ditem;
        protected override DiBase CreateDataItem() { return new DiMangelinhalt(); }
        /// <summary>
        /// Returns the cached item cast to T, so asking for a T that the item is not gives null
        /// rather than an exception.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The record's key is stored in the item's Id, so the key moves with the data item and is
        /// read and written like any other field.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EMangelinhalt()
        {
            // Defaults are written straight to the item, bypassing SetPropValue, so constructing
            // an entity does not go through the setters' path. Inhalt, Vorschlag and Gesetz are
            // not listed here and keep whatever a new DiMangelinhalt holds.
            Ditem.Nummer = null;
            Ditem.Titel = null;
            // The numeric columns start at 0 rather than null, so a fresh record reads Gruppe,
            // Frist, Katalogid and Sortierung as 0 even though their properties are nullable.
            Ditem.Gruppe = 0;
            Ditem.Frist = 0;
            Ditem.Feuerbeschau = false;
            Ditem.Lastchangeid = 0;
            Ditem.Sortnr = null;
            Ditem.Mobile = false;
            Ditem.Katalogid = 0;
            Ditem.Befund = false;
            Ditem.Kategorie = null;
            Ditem.Hinweis = false;
            Ditem.Zuordnung = null;
            Ditem.Textchkliste = null;
            Ditem.Filterchkliste = null;
            Ditem.Sortierung = 0;
            Ditem.Aktiv = false;
        }


        public string Nummer
        {
            get => Ditem.Nummer;
            // Each setter passes SetPropValue the column name, the item's current value, the new
            // value and true. It then stores whatever that call returns, so the value kept on the
            // item is SetPropValue's result, not necessarily the raw argument.
            set => Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value, true);
        }

        public string Titel
        {
            get => Ditem.Titel;
            set => Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value, true);
        }

        public string Inhalt
        {
            get => Ditem.Inhalt;
            set => Ditem.Inhalt = SetPropValue("Inhalt", Ditem.Inhalt, value, true);
        }

        public string Vorschlag
        {
            get => Ditem.Vorschlag;
            set => Ditem.Vorschlag = SetPropValue("Vorschlag", Ditem.Vorschlag, value, true);
        }

        public short? Gruppe
        {
            get => Ditem.Gruppe;
            set => Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value, true);
        }

        public short? Frist
        {
            get => Ditem.Frist;
            set => Ditem.Frist = SetPropValue("Frist", Ditem.Frist, value, true);
        }

        public bool Feuerbeschau
        {
            get => Ditem.Feuerbeschau;
            set => Ditem.Feuerbeschau = SetPropValue("Feuerbeschau", Ditem.Feuerbeschau, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Sortnr
        {
            get => Ditem.Sortnr;
            set => Ditem.Sortnr = SetPropValue("Sortnr", Ditem.Sortnr, value, true);
        }

        public string Gesetz
        {
            get => Ditem.Gesetz;
            set => Ditem.Gesetz = SetPropValue("Gesetz", Ditem.Gesetz, value, true);
        }

        public bool Mobile
        {
            get => Ditem.Mobile;
            set => Ditem.Mobile = SetPropValue("Mobile", Ditem.Mobile, value, true);
        }

        public int? Katalogid
        {
            get => Ditem.Katalogid;
            set => Ditem.Katalogid = SetPropValue("Katalogid", Ditem.Katalogid, value, true);
        }

        public bool Befund
        {
            get => Ditem.Befund;
            set => Ditem.Befund = SetPropValue("Befund", Ditem.Befund, value, true);
        }

        public string Kategorie
        {
            get => Ditem.Kategorie;
            set => Ditem.Kategorie = SetPropValue("Kategorie", Ditem.Kategorie, value, true);
        }

        public bool Hinweis
        {
            get => Ditem.Hinweis;
            set => Ditem.Hinweis = SetPropValue("Hinweis", Ditem.Hinweis, value, true);
        }

        public string Zuordnung
        {
            get => Ditem.Zuordnung;
            set => Ditem.Zuordnung = SetPropValue("Zuordnung", Ditem.Zuordnung, value, true);
        }

        public string Textchkliste
        {
            get => Ditem.Textchkliste;
            set => Ditem.Textchkliste = SetPropValue("Textchkliste", Ditem.Textchkliste, value, true);
        }

        public string Filterchkliste
        {
            get => Ditem.Filterchkliste;
            set => Ditem.Filterchkliste = SetPropValue("Filterchkliste", Ditem.Filterchkliste, value, true);
        }

        public int? Sortierung
        {
            get => Ditem.Sortierung;
            set => Ditem.Sortierung = SetPropValue("Sortierung", Ditem.Sortierung, value, true);
        }

        public bool Aktiv
        {
            get => Ditem.Aktiv;
            set => Ditem.Aktiv = SetPropValue("Aktiv", Ditem.Aktiv, value, true);
        }


        /// <summary>
        /// Maps one reader column onto the item. CheckPrefix(propName) is compared with the
        /// upper-case column names below, the matching value is read at index, and true reports the
        /// column as handled. Values are assigned to Ditem directly, so loading bypasses
        /// SetPropValue.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "NUMMER":
                    Ditem.Nummer = reader.ReadStringValue(index);
                    return true;
                case "TITEL":
                    Ditem.Titel = reader.ReadStringValue(index);
                    return true;
                case "INHALT":
                    Ditem.Inhalt = reader.ReadStringValue(index);
                    return true;
                case "VORSCHLAG":
                    Ditem.Vorschlag = reader.ReadStringValue(index);
                    return true;
                case "GRUPPE":
                    // Each column is read with the reader method that matches its property's type:
                    // short for Gruppe and Frist, int for Lastchangeid, Katalogid and Sortierung,
                    // bool for the flags, and string for the rest.
                    Ditem.Gruppe = reader.ReadShortValue(index);
                    return true;
                case "FRIST":
                    Ditem.Frist = reader.ReadShortValue(index);
                    return true;
                case "FEUERBESCHAU":
                    Ditem.Feuerbeschau = reader.ReadBoolValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "SORTNR":
                    Ditem.Sortnr = reader.ReadStringValue(index);
                    return true;
                case "GESETZ":
                    Ditem.Gesetz = reader.ReadStringValue(index);
                    return true;
                case "MOBILE":
                    Ditem.Mobile = reader.ReadBoolValue(index);
                    return true;
                case "KATALOGID":
                    Ditem.Katalogid = reader.ReadIntValue(index);
                    return true;
                case "BEFUND":
                    Ditem.Befund = reader.ReadBoolValue(index);
                    return true;
                case "KATEGORIE":
                    Ditem.Kategorie = reader.ReadStringValue(index);
                    return true;
                case "HINWEIS":
                    Ditem.Hinweis = reader.ReadBoolValue(index);
                    return true;
                case "ZUORDNUNG":
                    Ditem.Zuordnung = reader.ReadStringValue(index);
                    return true;
                case "TEXTCHKLISTE":
                    Ditem.Textchkliste = reader.ReadStringValue(index);
                    return true;
                case "FILTERCHKLISTE":
                    Ditem.Filterchkliste = reader.ReadStringValue(index);
                    return true;
                case "SORTIERUNG":
                    Ditem.Sortierung = reader.ReadIntValue(index);
                    return true;
                case "AKTIV":
                    Ditem.Aktiv = reader.ReadBoolValue(index);
                    return true;
                default:
                    // Columns not matched above go to RecordId's LoadProperty, and its answer
                    // becomes the result of this call.
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
