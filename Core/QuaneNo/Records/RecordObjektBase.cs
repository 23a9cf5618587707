/*
 * Holds one customer object read from a data reader: fields inherited from RecPerson such as
 * StrAdresse, a twelve-character monthly work-state string, a seven-character appointment-state
 * string, last-sweep and last-appointment dates, a month and status ids. LoadProperty receives one
 * column name at a time and writes fields directly, so loading bypasses change tracking, while the
 * public setters call Changed first and keep the new value only when it returns true. Several
 * cases depend on columns read earlier in the same row, and AfterLoadedProperties fills a month of
 * 0 from an external lookup. RecordListe reads these fields to compute its list display values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using QuaneNo.Entities;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using System.Xml.Serialization;

namespace QuaneNo.Records
{
    /// <summary>
    /// Customer object with twelve monthly work states (Arbeitsstatus) and seven appointment states
    /// (Terminstatus), one character each.
    /// </summary>
    public class RecordObjektBase : RecPerson, IRecMaster, IHasPartei
    {
        /// <summary>
        /// Position 0 is January as read through Monat - 1 in RecordListe; RefreshArbeitsstatus and
        /// LoadProperty replace it without change tracking, the setter only through Changed.
        /// </summary>
        private string arbeitsstatus;
        private DateTime? aufnahme;
        private short? jahr;
        private string kehrbuch;
        private string kunde;
        /// <summary>
        /// Filled from LETZTEKEHRUNG or, on list rows, from KEHRDATUM; the KEHRDATUM and
        /// OBJSTATUSID cases test it, so their outcome depends on which columns came earlier in the
        /// row.
        /// </summary>
        private DateTime? letztekehrung;
        /// <summary>
        /// The seven last-appointment dates are loaded and set independently; nothing else in this
        /// class reads them.
        /// </summary>
        private DateTime? letztertermin1;
        private DateTime? letztertermin2;
        private DateTime? letzterTermin3;
        private DateTime? letztertermin4;
        private DateTime? letztertermin5;
        private DateTime? letztertermin6;
        private DateTime? letztertermin7;
        /// <summary>
        /// 0 means no due month; AfterLoadedProperties then tries to fill it from outside the row.
        /// </summary>
        private short monat;
        private string objekt;
        /// <summary>
        /// STATUSID always overwrites it; OBJSTATUSID fills it only while it is still null and a
        /// last sweep date is known.
        /// </summary>
        private int? statusid;
        private int? kennfarbe;
        /// <summary>
        /// Seven positions; RecordListe.GetTemplateIndex reads positions 1..6 by substring and
        /// single positions by index, so it relies on strings of at least seven characters.
        /// </summary>
        private string terminstatus;
        /// <summary>
        /// Set by SetManuellFaellig; when not null it overrides the computed list colour index.
        /// </summary>
        private int? tempIndex;
        public RecordObjektBase()
        {
            // Starting statusid and monat empty lets OBJSTATUSID and AfterLoadedProperties tell
            // that no column has set them yet.
            statusid = null;
            monat = 0;
        }

        /// <summary>
        /// RecordListe.GetTemplateIndex returns this value directly whenever it is set, before any
        /// computed rule.
        /// </summary>
        protected int? TempIndex { get { return tempIndex; } }

        public DateTime? Aufnahme 
        {
            get { return aufnahme; }
            set
            {
                // Equal values are skipped; otherwise the field changes only when Changed, given
                // property name, new value and DbType, returns true. The other tracked setters
                // follow the same pattern.
                if (!MhFunctions.IsEqual(aufnahme, value))
                    if (Changed("Aufnahme", value, DbType.DateTime, true))
                        aufnahme = value;
            }
        }

        /// <summary>
        /// Set only in the KEHRDATUM case; the Kehrversuchdatum property exposes it to derived
        /// classes read-only.
        /// </summary>
        private DateTime? kehrversuchdatum = null;
        protected DateTime? Kehrversuchdatum { get { return kehrversuchdatum; } }

        /// <summary>
        /// Counts the months in Arbeitsstatus with a state of at least '2' (total) and of at least
        /// '4' (done). Example: "000240003000" gives "1/3". Returns null when there is no status.
        /// </summary>
        public string AnzahlVon
        {
            get
            {
                // Null or empty status gives null, not "0/0".
                if (string.IsNullOrEmpty(arbeitsstatus))
                    return null;
                int anzhl = 0;
                int tot = 0;
                foreach (char chr in arbeitsstatus)
                {
                    // Characters compare by code value, so letters also count as at least '2' and
                    // '4'.
                    if (chr >= '2')
                        tot++;
                    if (chr >= '4')
                        anzhl++;
                }
                return anzhl.ToString() + "/" + tot.ToString();
            }
        }

        public string AdresseEnh
        {
            // A null AnzahlVon concatenates as empty, leaving a leading space before the address.
            get { return AnzahlVon + " " + this.StrAdresse; }
        }

        public string Kehrbuch
        {
            get { return kehrbuch; }
            set
            {
                if (!MhFunctions.IsEqual(kehrbuch, value))
                    if (Changed("Kehrbuch", value, DbType.String, true))
                        kehrbuch = value;
            }
        }

        /// <summary>
        /// Only the OBJSTATUSID case of LoadProperty sets it, and only to true.
        /// </summary>
        private bool kehrversuch = false;

        [XmlIgnore]
        public bool Kehrversuch { get { return kehrversuch; } }

        /// <summary>
        /// Read-only; only the TERMINID column sets it.
        /// </summary>
        private int? terminId = null;
        public int? TerminId { get { return terminId; } }

        public string Objekt
        {
            get { return objekt; }
            set
            {
                if (!MhFunctions.IsEqual(objekt, value))
                    if (Changed("Objekt", value, DbType.String,true))
                        objekt = value;
            }
        }

        public string Kunde
        {
            get { return kunde; }
            set
            {
                // Equality check and Changed are joined with &&, which short-circuits the same way
                // as the nested ifs in the other setters.
                if (!MhFunctions.IsEqual(kunde, value) && Changed("Kunde", value, DbType.String,true))
                    kunde = value;
            }
        }

        public short? Jahr
        {
            get { return jahr; }
            // Unlike the other setters, this goes through SetPropValue, which returns the value to
            // store.
            set { jahr = SetPropValue("Jahr", jahr, value,true); }
        }

        public string Arbeitsstatus
        {
            get { return arbeitsstatus; }
            set
            {
                if (!MhFunctions.IsEqual(arbeitsstatus, value) && Changed("Arbeitsstatus", value, DbType.String,true))
                    arbeitsstatus = value;
            }
        }

        public string Terminstatus
        {
            get { return terminstatus; }
            set
            {
                if (!MhFunctions.IsEqual(terminstatus, value) && Changed("Terminstatus", value, DbType.String,true))
                    terminstatus = value;
            }
        }

        public DateTime? Letztekehrung
        {
            get
            {
                return letztekehrung;
            }
            // The setter is the tracked path; LoadProperty can also set the field from KEHRDATUM
            // or clear it again.
            set
            {
                if (!MhFunctions.IsEqual(letztekehrung, value) && Changed("Letztekehrung", value, DbType.DateTime,true))
                    letztekehrung = value;
            }
        }

        public DateTime? Letztertermin1
        {
            get { return letztertermin1; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin1, value) && Changed("Letztertermin1", value, DbType.DateTime,true))
                    letztertermin1 = value;
            }
        }

        public DateTime? Letztertermin2
        {
            get { return letztertermin2; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin2, value) && Changed("Letztertermin2", value, DbType.DateTime,true))
                    letztertermin2 = value;
            }
        }

        public DateTime? Letztertermin3
        {
            get { return letzterTermin3; }
            set
            {
                if (!MhFunctions.IsEqual(letzterTermin3, value) && Changed("Letztertermin3", value, DbType.DateTime,true))
                    letzterTermin3 = value;
            }
        }

        public DateTime? Letztertermin4
        {
            get { return letztertermin4; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin4, value) && Changed("Letztertermin4", value, DbType.DateTime,true))
                    letztertermin4 = value;
            }
        }

        public DateTime? Letztertermin5
        {
            get { return letztertermin5; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin5, value) && Changed("Letztertermin5", value, DbType.DateTime, true))
                    letztertermin5 = value;
            }
        }

        public DateTime? Letztertermin6
        {
            get { return letztertermin6; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin6, value) && Changed("Letztertermin6", value, DbType.DateTime,true))
                    letztertermin6 = value;
            }
        }

        public DateTime? Letztertermin7
        {
            get { return letztertermin7; }
            set
            {
                if (!MhFunctions.IsEqual(letztertermin7, value) && Changed("Letztertermin7", value, DbType.DateTime,true))
                    letztertermin7 = value;
            }
        }

        /// <summary>
        /// Set from KEHRDATUM while loading, then cleared again when the date moves to
        /// Kehrversuchdatum.
        /// </summary>
        public DateTime? Kehrdatum { get; set; }

        /// <summary>
        /// Read-only; only the PARTEIID column sets it.
        /// </summary>
        private int? parteiid = null;
        public int? Parteiid
        {
            get { return parteiid; }
        }

        public bool IstSubTermin { get; set; }

        public short Monat
        {
            get { return monat; }
            set
            {
                // Loading through MONAT or AfterLoadedProperties writes the field directly and
                // skips this tracking.
                if (!MhFunctions.IsEqual(monat, value))
                    if (Changed("Monat", value,DbType.Int16, true))
                        monat = value;
            }
        }

        public int? Kennfarbe
        {
            get { return kennfarbe; }
            set
            {
                if (!MhFunctions.IsEqual(kennfarbe, value))
                    if (Changed("Kennfarbe", value, DbType.Int32,false))
                        kennfarbe = value;
            }
        }

        /// <summary>
        /// GetTemplateIndex compares this with the UnitTypeDefs BEARBSTATUS values; it can come
        /// from STATUSID or OBJSTATUSID.
        /// </summary>
        public int? Statusid
        {
            get { return statusid; }
            set
            {
                if (!MhFunctions.IsEqual(statusid, value))
                    if (Changed("Statusid", value,DbType.Int32,false))
                        statusid = value;
            }
        }

        public void SetManuellFaellig(int? templateIndex)
        {
            // Passing null removes the manual index, so the computed colour index applies again.
            tempIndex = templateIndex;
        }

        /// <summary>
        /// Matches the upper-case column name; each known case writes its field directly, without
        /// change tracking, and returns true, while other names go to the base loader.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            short? value;

            switch (propName)
            {
                case "KEHRBUCH":
                    // A null KEHRBUCH becomes an empty string and text is trimmed, whereas OBJEKT
                    // and NUMMER are read with GetString as they are.
                    kehrbuch = reader.IsDBNull(index) ? "" : reader.GetString(index).Trim();
                    return true;
                case "OBJEKT":
                    {
                        objekt = reader.GetString(index);
                        return true;
                    }
                // NUMMER fills the same field as OBJEKT, so whichever column is read last wins.
                case "NUMMER":
                    objekt = reader.GetString(index);
                    return true;
                case "KUNDE":
                    kunde = reader.ReadStringValue(index, null);
                    return true;
                case "PARTEIID":
                    parteiid = reader.ReadIntValue(index);
                    return true;
                case "JAHR":
                    jahr = reader.ReadShortValue(index);
                    return true;
                case "TERMINID":
                    terminId = reader.ReadIntValue(index);
                    return true;
                case "LETZTEKEHRUNG":
                    letztekehrung = reader.TryGetDateTime(index);
                    return true;
                case "KEHRDATUM":
                    // Only for appointment-list rows that have a date and no last-sweep date yet.
                    // A sweep date more than 14 days before the list date is discarded and does
                    // not count as the last sweep.
                    if (letztekehrung == null && this is IRecTerminListe && (this as IRecTerminListe).Datum != null)
                    {
                        letztekehrung = reader.TryGetDateTime(index); //passt wenn schon ausgefuehrt
                        DateTime? vdate = (this as IRecTerminListe).Datum;
                        if (vdate != null)
                        {
                            // Example: a sweep 20 days before the list date is dropped, one 10
                            // days before is kept.
                            if (letztekehrung < vdate.Value.AddDays(-14))
                                letztekehrung = null;
                        }
                    }
                    // Kehrdatum gets the column value in every case, even when letztekehrung was
                    // not taken from it.
                    Kehrdatum = reader.TryGetDateTime(index);
                    // Status 103 depends on STATUSID having been read earlier in the row;
                    // otherwise the date stays in Kehrdatum.
                    if (Statusid == UnitTypeDefs.BEARBSTATUS_NZ) { //kehrversuch
                        // Moves the date so that the attempt is not reported as Kehrdatum;
                        // letztekehrung may still hold the same date from the list case above.
                        kehrversuchdatum = Kehrdatum;
                        Kehrdatum = null;
                    }
                    return true;
                case "OBJSTATUSID":
                    value = reader.ReadShortValue(index);
                    //Kennfarbe wird hier nicht gelesen. Wird von Mobile nicht genutzt.
                    if (statusid == null && letztekehrung != null)
                        statusid = value;
                    if (value == UnitTypeDefs.BEARBSTATUS_NZ) //kehrversuch
                    {
                        // A failed attempt counts only if the last sweep is less than 10 days old.
                        if (Letztekehrung!=null && Letztekehrung.Value.AddDays(10)>DateTime.Today)
                            kehrversuch = true;
                    }
                    return true;
                case "MONAT":
                    // Reads with 0 as the fallback; a month left at 0 makes AfterLoadedProperties
                    // look it up.
                    monat = reader.ReadShortValue(index, 0);
                    return true;
                case "STATUSID":
                    // Overwrites any value OBJSTATUSID set earlier in the row.
                    statusid = reader.ReadIntValue(index);
                    return true;
                case "KENNFARBE":
                    kennfarbe = reader.ReadIntValue(index);
                    return true;
                case "ARBEITSSTATUS":
                    // A null column becomes twelve '0' characters, one per month; Faelligkeit
                    // treats that string as "nothing due".
                    arbeitsstatus = reader.IsDBNull(index) ? "000000000000" : reader.GetString(index);
                    return true;
                case "TERMINSTATUS":
                    // A null column becomes seven '0' characters, one per appointment type, so the
                    // Substring and index calls in GetTemplateIndex do not fail.
                    terminstatus = reader.IsDBNull(index) ? "0000000" : reader.GetString(index);
                    return true;
                case "LETZTERTERMIN1":
                    letztertermin1 = reader.TryGetDateTime(index);
                    return true;
                case "LETZTERTERMIN2":
                    letztertermin2 = reader.TryGetDateTime(index);
                    return true;
                case "LETZTERTERMIN3":
                    letzterTermin3 = reader.TryGetDateTime(index);
                    return true;
                case "LETZTERTERMIN4":
                    letztertermin4 = reader.TryGetDateTime(index);
                    return true;
                case "LETZTERTERMIN5":
                    letztertermin5 = reader.TryGetDateTime(index);
                    return true;
                case "LETZTERTERMIN6":
                    letztertermin6 = reader.TryGetDateTime(index);
                    return true;
                case "LETZTERTERMIN7":
                    letztertermin7 = reader.TryGetDateTime(index);
                    return true;
                case "AUFNAHME":
                    aufnahme = reader.TryGetDateTime(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        /// <summary>
        /// Empty or null arguments leave the current value unchanged. The fields are written
        /// directly, bypassing change tracking.
        /// </summary>
        public void RefreshArbeitsstatus(string arbStatus, string termStatus)
        {
            if (!string.IsNullOrEmpty(arbStatus))
                arbeitsstatus = arbStatus;
            if (!string.IsNullOrEmpty(termStatus))
                terminstatus = termStatus;
        }

        /// <summary>
        /// Receives the reader but does not read from it; only the external lookup is used.
        /// </summary>
        protected override void AfterLoadedProperties(IDataReader reader)
        {
            // A month already loaded from MONAT is kept; only 0 triggers the lookup.
            if (monat == 0)
            {
                // GetValueOrDefault leaves monat at 0 when the lookup returns null.
                monat = ((short?)GetExternalObject("Monat")).GetValueOrDefault();
            }
        }

        public override object GetName()
        {
            // Uses the inherited Titelname as the display name.
            return Titelname;
        }

        public string GetObjekt()
        {
            return Objekt;
        }

        public string GetAdresse()
        {
            return StrAdresse;
        }

        /// <summary>
        /// Does nothing here; being virtual, derived classes can give it a body.
        /// </summary>
        public virtual void SetDatum(DateTime datum) { }
    }
}
