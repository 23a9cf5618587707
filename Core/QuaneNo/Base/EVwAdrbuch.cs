/*
 * Holds one record's column values in a lazily created DiVwAdrbuch data item, with the typed
 * properties acting as thin accessors over that item. LoadProperty fills the item straight from a
 * data reader and picks a reader method that matches each column's type. Property setters instead
 * send every change through the base class's SetPropValue and store what it returns. The record id
 * is kept on the same data item through IdGetter and IdSetter, so identity and column values live
 * in one object. The constructor gives some fields a starting value, and the rest keep the data
 * item's own defaults.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EVwAdrbuch : RecordId
    {
        /// <summary>
        /// The item is created on first access through the virtual CreateDataItem and cached in
        /// ditem, and the constructor touches Ditem, so the item exists once construction finishes.
        /// An override of CreateDataItem must return a DiVwAdrbuch, because otherwise the as cast
        /// leaves Ditem null and every accessor fails on it.
        /// </summary>
        public DiVwAdrbuch Ditem => ditem ?? (ditem = CreateDataItem() as DiVwAdrbuch);
        private DiVwAdrbuch ditem;
        protected override DiBase CreateDataItem() { return new DiVwAdrbuch(); }
        /// <summary>
        /// The as cast gives null rather than an exception when T is not a type the data item can
        /// be cast to.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        /// <summary>
        /// The id is read from and written to the data item itself, so it sits in the same object
        /// as the loaded columns.
        /// </summary>
        protected override int? IdGetter() { return Ditem.Id; }
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EVwAdrbuch()
        {
            // These starting values are written straight into the data item and skip SetPropValue,
            // so whatever that call does for a change does not happen here. Only eleven fields are
            // set; the others, such as Eintragstyp and the phone and email fields, keep the data
            // item's own defaults.
            Ditem.Bezeichnung = null;
            // The integer fields start at 0 rather than null, while the string fields start at
            // null.
            Ditem.Person = 0;
            Ditem.Verwendung = 0;
            Ditem.Personhistoryid = 0;
            Ditem.Name1 = null;
            Ditem.Adresseid = 0;
            Ditem.Strasse = null;
            Ditem.Ortid = 0;
            Ditem.Plz = null;
            Ditem.Ort = null;
            Ditem.Staat = null;
        }


        /// <summary>
        /// Every property here follows one pattern: the getter reads the data item, and the setter
        /// passes the property name, the current value, the new value and true to SetPropValue and
        /// stores its return value. The name is a plain string literal, so renaming a property
        /// means changing the literal as well.
        /// </summary>
        public string Bezeichnung
        {
            get => Ditem.Bezeichnung;
            set => Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
        }

        /// <summary>
        /// This is a nullable int that LoadProperty fills with ReadIntValue; the constructor starts
        /// it at 0, not null.
        /// </summary>
        public int? Person
        {
            get => Ditem.Person;
            set => Ditem.Person = SetPropValue("Person", Ditem.Person, value, true);
        }

        public string Eintragstyp
        {
            get => Ditem.Eintragstyp;
            set => Ditem.Eintragstyp = SetPropValue("Eintragstyp", Ditem.Eintragstyp, value, true);
        }

        public int? Verwendung
        {
            get => Ditem.Verwendung;
            set => Ditem.Verwendung = SetPropValue("Verwendung", Ditem.Verwendung, value, true);
        }

        public int? Personhistoryid
        {
            get => Ditem.Personhistoryid;
            set => Ditem.Personhistoryid = SetPropValue("Personhistoryid", Ditem.Personhistoryid, value, true);
        }

        public string Titelname
        {
            get => Ditem.Titelname;
            set => Ditem.Titelname = SetPropValue("Titelname", Ditem.Titelname, value, true);
        }

        public string Name1
        {
            get => Ditem.Name1;
            set => Ditem.Name1 = SetPropValue("Name1", Ditem.Name1, value, true);
        }

        public string Name2
        {
            get => Ditem.Name2;
            set => Ditem.Name2 = SetPropValue("Name2", Ditem.Name2, value, true);
        }

        public string Name3
        {
            get => Ditem.Name3;
            set => Ditem.Name3 = SetPropValue("Name3", Ditem.Name3, value, true);
        }

        public string Vorname
        {
            get => Ditem.Vorname;
            set => Ditem.Vorname = SetPropValue("Vorname", Ditem.Vorname, value, true);
        }

        public string Titel
        {
            get => Ditem.Titel;
            set => Ditem.Titel = SetPropValue("Titel", Ditem.Titel, value, true);
        }

        public string Anrede
        {
            get => Ditem.Anrede;
            set => Ditem.Anrede = SetPropValue("Anrede", Ditem.Anrede, value, true);
        }

        public int? Adresseid
        {
            get => Ditem.Adresseid;
            set => Ditem.Adresseid = SetPropValue("Adresseid", Ditem.Adresseid, value, true);
        }

        public string Tel1
        {
            get => Ditem.Tel1;
            set => Ditem.Tel1 = SetPropValue("Tel1", Ditem.Tel1, value, true);
        }

        public string Tel2
        {
            get => Ditem.Tel2;
            set => Ditem.Tel2 = SetPropValue("Tel2", Ditem.Tel2, value, true);
        }

        public string Tel3
        {
            get => Ditem.Tel3;
            set => Ditem.Tel3 = SetPropValue("Tel3", Ditem.Tel3, value, true);
        }

        public string Fax
        {
            get => Ditem.Fax;
            set => Ditem.Fax = SetPropValue("Fax", Ditem.Fax, value, true);
        }

        public string Www
        {
            get => Ditem.Www;
            set => Ditem.Www = SetPropValue("Www", Ditem.Www, value, true);
        }

        public string Email
        {
            get => Ditem.Email;
            set => Ditem.Email = SetPropValue("Email", Ditem.Email, value, true);
        }

        public string Email2
        {
            get => Ditem.Email2;
            set => Ditem.Email2 = SetPropValue("Email2", Ditem.Email2, value, true);
        }

        /// <summary>
        /// Emailpermission and Smsindex are short values loaded with ReadShortValue, so changing a
        /// property's type also means changing the reader method in LoadProperty.
        /// </summary>
        public short? Emailpermission
        {
            get => Ditem.Emailpermission;
            set => Ditem.Emailpermission = SetPropValue("Emailpermission", Ditem.Emailpermission, value, true);
        }

        public short? Smsindex
        {
            get => Ditem.Smsindex;
            set => Ditem.Smsindex = SetPropValue("Smsindex", Ditem.Smsindex, value, true);
        }

        public string Strasse
        {
            get => Ditem.Strasse;
            set => Ditem.Strasse = SetPropValue("Strasse", Ditem.Strasse, value, true);
        }

        /// <summary>
        /// Hnr is a short, while Hnrtxt and Hausnr next to it are separate string columns, each
        /// with its own case in LoadProperty.
        /// </summary>
        public short? Hnr
        {
            get => Ditem.Hnr;
            set => Ditem.Hnr = SetPropValue("Hnr", Ditem.Hnr, value, true);
        }

        public string Hnrtxt
        {
            get => Ditem.Hnrtxt;
            set => Ditem.Hnrtxt = SetPropValue("Hnrtxt", Ditem.Hnrtxt, value, true);
        }

        public string Hausnr
        {
            get => Ditem.Hausnr;
            set => Ditem.Hausnr = SetPropValue("Hausnr", Ditem.Hausnr, value, true);
        }

        public string Anschrift
        {
            get => Ditem.Anschrift;
            set => Ditem.Anschrift = SetPropValue("Anschrift", Ditem.Anschrift, value, true);
        }

        public int? Ortid
        {
            get => Ditem.Ortid;
            set => Ditem.Ortid = SetPropValue("Ortid", Ditem.Ortid, value, true);
        }

        public string Plz
        {
            get => Ditem.Plz;
            set => Ditem.Plz = SetPropValue("Plz", Ditem.Plz, value, true);
        }

        public string Ort
        {
            get => Ditem.Ort;
            set => Ditem.Ort = SetPropValue("Ort", Ditem.Ort, value, true);
        }

        public string Staat
        {
            get => Ditem.Staat;
            set => Ditem.Staat = SetPropValue("Staat", Ditem.Staat, value, true);
        }

        public string Bezirk
        {
            get => Ditem.Bezirk;
            set => Ditem.Bezirk = SetPropValue("Bezirk", Ditem.Bezirk, value, true);
        }

        public int? Gemeindenr
        {
            get => Ditem.Gemeindenr;
            set => Ditem.Gemeindenr = SetPropValue("Gemeindenr", Ditem.Gemeindenr, value, true);
        }

        public int? Strassenkennziffer
        {
            get => Ditem.Strassenkennziffer;
            set => Ditem.Strassenkennziffer = SetPropValue("Strassenkennziffer", Ditem.Strassenkennziffer, value, true);
        }

        public int? Ortkennziffer
        {
            get => Ditem.Ortkennziffer;
            set => Ditem.Ortkennziffer = SetPropValue("Ortkennziffer", Ditem.Ortkennziffer, value, true);
        }


        /// <summary>
        /// Maps one reader column onto the data item. CheckPrefix turns propName into the key that
        /// is compared with the upper-case column names. Each matching case reads the value at
        /// index with the reader method for that property's type, stores it without SetPropValue,
        /// and returns true.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                // The case labels are upper-case, so a new column needs its upper-case name here
                // as well as a property and a data item field.
                case "BEZEICHNUNG":
                    Ditem.Bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "PERSON":
                    Ditem.Person = reader.ReadIntValue(index);
                    return true;
                case "EINTRAGSTYP":
                    Ditem.Eintragstyp = reader.ReadStringValue(index);
                    return true;
                case "VERWENDUNG":
                    Ditem.Verwendung = reader.ReadIntValue(index);
                    return true;
                case "PERSONHISTORYID":
                    Ditem.Personhistoryid = reader.ReadIntValue(index);
                    return true;
                case "TITELNAME":
                    Ditem.Titelname = reader.ReadStringValue(index);
                    return true;
                case "NAME1":
                    Ditem.Name1 = reader.ReadStringValue(index);
                    return true;
                case "NAME2":
                    Ditem.Name2 = reader.ReadStringValue(index);
                    return true;
                case "NAME3":
                    Ditem.Name3 = reader.ReadStringValue(index);
                    return true;
                case "VORNAME":
                    Ditem.Vorname = reader.ReadStringValue(index);
                    return true;
                case "TITEL":
                    Ditem.Titel = reader.ReadStringValue(index);
                    return true;
                case "ANREDE":
                    Ditem.Anrede = reader.ReadStringValue(index);
                    return true;
                case "ADRESSEID":
                    Ditem.Adresseid = reader.ReadIntValue(index);
                    return true;
                case "TEL1":
                    Ditem.Tel1 = reader.ReadStringValue(index);
                    return true;
                case "TEL2":
                    Ditem.Tel2 = reader.ReadStringValue(index);
                    return true;
                case "TEL3":
                    Ditem.Tel3 = reader.ReadStringValue(index);
                    return true;
                case "FAX":
                    Ditem.Fax = reader.ReadStringValue(index);
                    return true;
                case "WWW":
                    Ditem.Www = reader.ReadStringValue(index);
                    return true;
                case "EMAIL":
                    Ditem.Email = reader.ReadStringValue(index);
                    return true;
                case "EMAIL2":
                    Ditem.Email2 = reader.ReadStringValue(index);
                    return true;
                case "EMAILPERMISSION":
                    Ditem.Emailpermission = reader.ReadShortValue(index);
                    return true;
                case "SMSINDEX":
                    Ditem.Smsindex = reader.ReadShortValue(index);
                    return true;
                case "STRASSE":
                    Ditem.Strasse = reader.ReadStringValue(index);
                    return true;
                case "HNR":
                    Ditem.Hnr = reader.ReadShortValue(index);
                    return true;
                case "HNRTXT":
                    Ditem.Hnrtxt = reader.ReadStringValue(index);
                    return true;
                case "HAUSNR":
                    Ditem.Hausnr = reader.ReadStringValue(index);
                    return true;
                case "ANSCHRIFT":
                    Ditem.Anschrift = reader.ReadStringValue(index);
                    return true;
                case "ORTID":
                    Ditem.Ortid = reader.ReadIntValue(index);
                    return true;
                case "PLZ":
                    Ditem.Plz = reader.ReadStringValue(index);
                    return true;
                case "ORT":
                    Ditem.Ort = reader.ReadStringValue(index);
                    return true;
                case "STAAT":
                    Ditem.Staat = reader.ReadStringValue(index);
                    return true;
                case "BEZIRK":
                    Ditem.Bezirk = reader.ReadStringValue(index);
                    return true;
                case "GEMEINDENR":
                    Ditem.Gemeindenr = reader.ReadIntValue(index);
                    return true;
                case "STRASSENKENNZIFFER":
                    Ditem.Strassenkennziffer = reader.ReadIntValue(index);
                    return true;
                case "ORTKENNZIFFER":
                    Ditem.Ortkennziffer = reader.ReadIntValue(index);
                    return true;
                default:
                    // Names not matched here go to the base implementation with the original
                    // propName rather than the CheckPrefix result. Its return value then tells the
                    // caller whether the column was taken.
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
