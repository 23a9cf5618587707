/*
 * Maps one database row onto a DiBefund data item. LoadProperty copies reader columns straight
 * into that item, while each public property writes through SetPropValue, handing it the current
 * and the new value and storing whatever it returns. Ditem creates the item on first access and
 * keeps it, so the properties, GetData and the Id accessors all read and write the same instance.
 * InternalCheckValue puts a lower year bound on the three date columns and leaves every other name
 * to the base check.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class EBefund : RecordId
    {
        /// <summary>
        /// CreateDataItem builds the item the first time any member touches Ditem, including the
        /// setters and Id accessors, so the empty constructor still works; later calls return the
        /// cached instance.
        /// </summary>
        public DiBefund Ditem => ditem ?? (ditem = CreateDataItem() as DiBefund);
        private DiBefund ditem;
        protected override DiBase CreateDataItem() { return new DiBefund(); }
        /// <summary>
        /// Hands out the live data item rather than a new one; a T that DiBefund cannot be cast to
        /// gives null through the as cast.
        /// </summary>
        public override T GetData<T>() { return Ditem as T; }
        protected override int? IdGetter() { return Ditem.Id; }
        /// <summary>
        /// The record id lives in the data item's Id, not in a separate field, so it travels with
        /// whatever GetData returns.
        /// </summary>
        protected override void IdSetter(int? value) { Ditem.Id = value; }

// ReSharper disable InconsistentNaming
        public EBefund()
        {
        }


        public string Objekt
        {
            get => Ditem.Objekt;
            // Each setter passes the property name, the stored value and the new one, with true as
            // fourth argument, and stores the returned value rather than value itself. The names
            // are hand-written literals, not nameof, so renaming a property does not update them.
            set => Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
        }

        public string Name
        {
            get => Ditem.Name;
            set => Ditem.Name = SetPropValue("Name", Ditem.Name, value, true);
        }

        public string Art
        {
            get => Ditem.Art;
            set => Ditem.Art = SetPropValue("Art", Ditem.Art, value, true);
        }

        public DateTime? Datum
        {
            get => Ditem.Datum;
            set => Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true);
        }

        public byte[] Inhalt
        {
            get => Ditem.Inhalt;
            set => Ditem.Inhalt = SetPropValue("Inhalt", Ditem.Inhalt, value, true);
        }

        public short? Nr
        {
            get => Ditem.Nr;
            set => Ditem.Nr = SetPropValue("Nr", Ditem.Nr, value, true);
        }

        public short? Jahr
        {
            get => Ditem.Jahr;
            set => Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value, true);
        }

        public int? Referenzid
        {
            get => Ditem.Referenzid;
            set => Ditem.Referenzid = SetPropValue("Referenzid", Ditem.Referenzid, value, true);
        }

        public DateTime? Letzteaenderung
        {
            get => Ditem.Letzteaenderung;
            set => Ditem.Letzteaenderung = SetPropValue("Letzteaenderung", Ditem.Letzteaenderung, value, true);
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

        public short? Archivid
        {
            get => Ditem.Archivid;
            set => Ditem.Archivid = SetPropValue("Archivid", Ditem.Archivid, value, true);
        }

        public short? Formulartyp
        {
            get => Ditem.Formulartyp;
            set => Ditem.Formulartyp = SetPropValue("Formulartyp", Ditem.Formulartyp, value, true);
        }

        public int? Parteiid
        {
            get => Ditem.Parteiid;
            set => Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
        }

        public string Dateiname
        {
            get => Ditem.Dateiname;
            set => Ditem.Dateiname = SetPropValue("Dateiname", Ditem.Dateiname, value, true);
        }

        public string Gruppe
        {
            get => Ditem.Gruppe;
            set => Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value, true);
        }

        public DateTime? Syncdatum
        {
            get => Ditem.Syncdatum;
            set => Ditem.Syncdatum = SetPropValue("Syncdatum", Ditem.Syncdatum, value, true);
        }

        public short? Syncstatus
        {
            get => Ditem.Syncstatus;
            set => Ditem.Syncstatus = SetPropValue("Syncstatus", Ditem.Syncstatus, value, true);
        }

        public short? Zuordnung
        {
            get => Ditem.Zuordnung;
            set => Ditem.Zuordnung = SetPropValue("Zuordnung", Ditem.Zuordnung, value, true);
        }

        public string Notiz
        {
            get => Ditem.Notiz;
            set => Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value, true);
        }

        public string Del
        {
            get => Ditem.Del;
            set => Ditem.Del = SetPropValue("Del", Ditem.Del, value, true);
        }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            // The column name goes through CheckPrefix and is matched against uppercase names. A
            // match reads the column at index with the helper for its type, stores it directly in
            // Ditem without SetPropValue, and returns true; any other name goes to
            // base.LoadProperty, which decides the result.
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    Ditem.Objekt = reader.ReadStringValue(index);
                    return true;
                case "NAME":
                    Ditem.Name = reader.ReadStringValue(index);
                    return true;
                case "ART":
                    Ditem.Art = reader.ReadStringValue(index);
                    return true;
                case "DATUM":
                    // The three date columns read with TryGetDateTime, DATUM, LETZTEAENDERUNG and
                    // SYNCDATUM, are the same three that InternalCheckValue bounds by year.
                    Ditem.Datum = reader.TryGetDateTime(index);
                    return true;
                case "INHALT":
                    Ditem.Inhalt = reader.ReadBlobValue(index);
                    return true;
                case "NR":
                    Ditem.Nr = reader.ReadShortValue(index);
                    return true;
                case "JAHR":
                    Ditem.Jahr = reader.ReadShortValue(index);
                    return true;
                case "REFERENZID":
                    Ditem.Referenzid = reader.ReadIntValue(index);
                    return true;
                case "LETZTEAENDERUNG":
                    Ditem.Letzteaenderung = reader.TryGetDateTime(index);
                    return true;
                case "LASTCHANGEID":
                    Ditem.Lastchangeid = reader.ReadIntValue(index);
                    return true;
                case "STRINGFELD":
                    Ditem.Stringfeld = reader.ReadStringValue(index);
                    return true;
                case "ARCHIVID":
                    Ditem.Archivid = reader.ReadShortValue(index);
                    return true;
                case "FORMULARTYP":
                    Ditem.Formulartyp = reader.ReadShortValue(index);
                    return true;
                case "PARTEIID":
                    Ditem.Parteiid = reader.ReadIntValue(index);
                    return true;
                case "DATEINAME":
                    Ditem.Dateiname = reader.ReadStringValue(index);
                    return true;
                case "GRUPPE":
                    Ditem.Gruppe = reader.ReadStringValue(index);
                    return true;
                case "SYNCDATUM":
                    Ditem.Syncdatum = reader.TryGetDateTime(index);
                    return true;
                case "SYNCSTATUS":
                    Ditem.Syncstatus = reader.ReadShortValue(index);
                    return true;
                case "ZUORDNUNG":
                    Ditem.Zuordnung = reader.ReadShortValue(index);
                    return true;
                case "NOTIZ":
                    Ditem.Notiz = reader.ReadStringValue(index);
                    return true;
                case "DEL":
                    Ditem.Del = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
        /// <summary>
        /// A null value passes before the name is looked at. Any exception, for example from
        /// ToUpper on a null name or from a failed date conversion, is caught and reported as
        /// false, so the check itself never throws.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                if (value == null) return true;
                // Only the name is uppercased, so "Datum" and "DATUM" both match; names outside
                // the three date cases leave the switch and reach the base check.
                switch (paramName.ToUpper())
                {
                    case "DATUM":  {
                        // Convert.ToDateTime accepts a DateTime or a string it can parse; a number
                        // or an unparseable string throws and so fails the check.
                        var x = Convert.ToDateTime(value);
                        // Only the year counts: 01.01.1940 passes and 31.12.1939 fails. There is
                        // no upper limit, so a date far in the future is accepted.
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "LETZTEAENDERUNG":  {
                        var x = Convert.ToDateTime(value);
                        if (x.Year>=1940) return true;
                        return false;
                    }
                    case "SYNCDATUM":  {
                        var x = Convert.ToDateTime(value);
                        // The same 1940 bound is repeated for LETZTEAENDERUNG and here for
                        // SYNCDATUM, so changing it means changing all three cases.
                        if (x.Year>=1940) return true;
                        return false;
                    }
                }
                // The base class decides every name other than the three dates; any exception it
                // throws is caught below and reported as false.
                return base.InternalCheckValue(value, paramName);
            }
            catch (Exception)
            {   return false;
            }
        }
    }
}
