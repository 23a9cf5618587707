/*
 * Maps a row with dates, counters, reference ids, flags and texts onto EMangel through a DiMangel
 * item created on first use of Ditem. LoadProperty copies reader columns into the item by
 * upper-cased name with the reader call that fits each type, the properties read the item and
 * write it through SetPropValue, and InternalCheckValue holds the three date fields to years from
 * 1940 on. GetChangeInfo builds its text from the Objekt and Nummer properties, so it reads the
 * same item.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EMangel : RecordId
    {
        /// <summary>
        /// Created on first read; the constructor's first assignment is what creates it, and every
        /// property afterwards shares that one instance.
        /// </summary>
        public DiMangel Ditem => ditem ?? (ditem = CreateDataItem() as DiMangel);
        private DiMangel ditem;
        protected override DiBase CreateDataItem() { return new DiMangel(); }
        /// <summary>
        /// Returns the item itself when T is DiMangel or one of its base types, otherwise null
        /// through the as cast.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EMangel()
        {
            // Defaults go straight into the item without SetPropValue: counters and ids start at
            // 0, the dates, Objekt and Nummer at null, and the flags at false.
            Ditem.Datensatz = 0;
            Ditem.Objekt = null;
            // A null date passes InternalCheckValue, which accepts null before any conversion.
            Ditem.Erstelldatum = null;
            Ditem.Warndatum = null;
            Ditem.Behebungsdatum = null;
            Ditem.Beanstandung = false;
            Ditem.Tabelle = 0;
            Ditem.Nummer = null;
            Ditem.Lebensgefahr = false;
            Ditem.Terminid = 0;
            Ditem.Parteiid = 0;
            Ditem.Lastchangeid = 0;
            Ditem.Lfdnr = 0;
            Ditem.Mangelid = 0;
            Ditem.Erledigtid = 0;
            // Zusatz, Text, Stringfeld and Status are not assigned here, so a new record keeps
            // whatever a fresh DiMangel holds for them.
            Ditem.Erfassung = 0;
        }


        public int? Datensatz
        {
            get => Ditem.Datensatz;
            set => Ditem.Datensatz = SetPropValue("Datensatz", Ditem.Datensatz, value, true);
        }

        /// <summary>
        /// GetChangeInfo joins Objekt and Nummer with a space: "A7" and "3" give "A7 3", and a null
        /// Objekt gives " 3" because string concatenation treats null as empty.
        /// </summary>
        public string Objekt
        {
            get => Ditem.Objekt;
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public DateTime? Erstelldatum
        {
            get => Ditem.Erstelldatum;
            set => Ditem.Erstelldatum = SetPropValue("Erstelldatum", Ditem.Erstelldatum, value, true);
        }

        public DateTime? Warndatum
        {
            get => Ditem.Warndatum;
            set => Ditem.Warndatum = SetPropValue("Warndatum", Ditem.Warndatum, value, true);
        }

        public DateTime? Behebungsdatum
        {
            get => Ditem.Behebungsdatum;
            set => Ditem.Behebungsdatum = SetPropValue("Behebungsdatum", Ditem.Behebungsdatum, value, true);
        }

        public bool Beanstandung
        {
            get => Ditem.Beanstandung;
            set => Ditem.Beanstandung = SetPropValue("Beanstandung", Ditem.Beanstandung, value, true);
        }

        public int? Tabelle
        {
            get => Ditem.Tabelle;
            set => Ditem.Tabelle = SetPropValue("Tabelle", Ditem.Tabelle, value, true);
        }

        public string Zusatz
        {
            get => Ditem.Zusatz;
            set => Ditem.Zusatz = SetPropValue("Zusatz", Ditem.Zusatz, value, true);
        }

        public string Nummer
        {
            get => Ditem.Nummer;
            set => Ditem.Nummer = SetPropValue("Nummer", Ditem.Nummer, value, true);
        }

        public string Text
        {
            get => Ditem.Text;
            set => Ditem.Text = SetPropValue("Text", Ditem.Text, value, true);
        }

        public bool Lebensgefahr
        {
            get => Ditem.Lebensgefahr;
            set => Ditem.Lebensgefahr = SetPropValue("Lebensgefahr", Ditem.Lebensgefahr, value, true);
        }

        public int? Terminid
        {
            get => Ditem.Terminid;
            set => Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value, true);
        }

        public int? Parteiid
        {
            get => Ditem.Parteiid;
            set => Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
        }

        public int? Lastchangeid
        {
            get => Ditem.Lastchangeid;
            set => Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
        }

        public string Stringfeld
        {
            get => Ditem.Stringfeld;
            set => Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
        }

        /// <summary>
        /// Lfdnr, Erfassung and Status are short and load through ReadShortValue; Lfdnr and
        /// Erfassung default to 0, while Status has no default here.
        /// </summary>
        public short? Lfdnr
        {
            get => Ditem.Lfdnr;
            set => Ditem.Lfdnr = SetPropValue("Lfdnr", Ditem.Lfdnr, value, true);
        }

        public int? Mangelid
        {
            get => Ditem.Mangelid;
            set => Ditem.Mangelid = SetPropValue("Mangelid", Ditem.Mangelid, value, true);
        }

        public int? Erledigtid
        {
            get => Ditem.Erledigtid;
            set => Ditem.Erledigtid = SetPropValue("Erledigtid", Ditem.Erledigtid, value, true);
        }

        public short? Erfassung
        {
            get => Ditem.Erfassung;
            set => Ditem.Erfassung = SetPropValue("Erfassung", Ditem.Erfassung, value, true);
        }

        public short? Status
        {
            get => Ditem.Status;
            set => Ditem.Status = SetPropValue("Status", Ditem.Status, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // Column names are matched after CheckPrefix against upper-case labels; a match fills
            // one item field and returns true, and anything else goes to the base class.
            switch (CheckPrefix(propName))
            {
                case "DATENSATZ":
                    Ditem.Datensatz = reader.ReadIntValue(index);
                    return true;
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "ERSTELLDATUM":
                    // The three date columns load through TryGetDateTime into DateTime? fields,
                    // while ids and counters use ReadIntValue.
                    Ditem.Erstelldatum = reader.TryGetDateTime(index);
                    return true;
                case "WARNDATUM":
                    Ditem.Warndatum = reader.TryGetDateTime(index);
                    return true;
                case "BEHEBUNGSDATUM":
                    Ditem.Behebungsdatum = reader.TryGetDateTime(index);
                    return true;
                case "BEANSTANDUNG":
                    // Flags load through ReadBoolValue into non-nullable bools.
                    Ditem.Beanstandung = reader.ReadBoolValue(index);
                    return true;
                case "TABELLE":
                    Ditem.Tabelle = reader.ReadIntValue(index);
                    return true;
                case "ZUSATZ":
                    Ditem.Zusatz = reader.ReadStringValue(index);
                    return true;
                case "NUMMER":
                    Ditem.Nummer = reader.ReadStringValue(index);
                    return true;
                case "TEXT":
                    Ditem.Text = reader.ReadStringValue(index);
                    return true;
                case "LEBENSGEFAHR":
                    Ditem.Lebensgefahr = reader.ReadBoolValue(index);
                    return true;
                case "TERMINID":
                    Ditem.Terminid = reader.ReadIntValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.ReadStringValue(index);
                    return true;
                case "LFDNR":
                    Ditem.Lfdnr = reader.ReadShortValue(index);
                    return true;
                case "MANGELID":
                    Ditem.Mangelid = reader.ReadIntValue(index);
                    return true;
                case "ERLEDIGTID":
                    Ditem.Erledigtid = reader.ReadIntValue(index);
                    return true;
                case "ERFASSUNG":
                    Ditem.Erfassung = reader.ReadShortValue(index);
                    return true;
                case "STATUS":
                    Ditem.Status = reader.ReadShortValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// Judges a candidate value by field name and answers false instead of throwing: conversion
        /// failures and exceptions from the base check end in the catch.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // Null passes for every name, so cleared dates are accepted.
                if (value == null) return true;
                switch (paramName.ToUpper())
                {
                    case "ERSTELLDATUM":  {
                        // Convert.ToDateTime takes a DateTime as is and parses a string;
                        // 1939-12-31 fails, 1940-01-01 passes, and text that won't parse throws
                        // into the catch.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "WARNDATUM":  {
                        // Same year bound as ERSTELLDATUM; the three cases are kept identical, so
                        // a change to the bound has to be made in each.
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "BEHEBUNGSDATUM":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                // Names without a date rule go to the base check, still inside the try.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
