/*
 * Turns one customer-object row of a list into display values: a search string, the current
 * month's work state, the offset to the first month in state '1'..'3', and a colour index for the
 * row. It adds a list date, a completion id and an employee to RecordObjektBase, reading them from
 * the same data reader and passing all other columns to the base loader. GetTemplateIndex combines
 * the state strings, Monat, Statusid, the last-sweep date and the current time, so the same row
 * can get a different index on a later day.
 */
using System;
using System.Data;
using QuaneNo.Entities;
using LorleVel;
using System.Globalization;
using System.Linq;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    //alle Monate wenn !=0
    //Index 0..11 -- 0..der Monat alle, wenn != 0 !
    public class RecordListe : RecordObjektBase, IRecTerminListe
    {
        /// <summary>
        /// List date read from DATUM; RecordObjektBase.LoadProperty checks it through
        /// IRecTerminListe when KEHRDATUM arrives, so it only affects that column if DATUM was read
        /// earlier in the row.
        /// </summary>
        private DateTime? datum;
        private int? erledigtid;
        /// <summary>
        /// Records the list type of the most recent GetTemplateIndex call.
        /// </summary>
        protected int ListenTerminTyp;
        private string mitarbeiter;
        /// <summary>
        /// Abbreviated month name in the current culture, set by the Faelligkeit getter; a later
        /// read that finds no month in state '1'..'3' leaves the old name in place.
        /// </summary>
        private string naechstesKehrmonat;

        public string Suchfeld
        {
            get
            { 
                // Null fields concatenate as empty and Trim removes only whitespace, so a row with
                // all six fields null yields ";;;;;".
                return (Suchname + ";" + StrAdresse + ";" + Name2 + ";" +  Name3 + ";" + Objekt + ";" + Kehrbuch).Trim();
            }
        }

        public int? Erledigtid
        {
            get { return erledigtid; }
            set { erledigtid = SetPropValue("Erledigtid", erledigtid, value, true); }
        }

        public string Mitarbeiter
        {
            get { return mitarbeiter; }
            set { mitarbeiter = SetPropValue("Mitarbeiter", mitarbeiter, value, true); }
        }

        public char MonatsStatus
        {
            get 
            { 
                if (Arbeitsstatus == null)
                    return '0';
                // Monat is 1-based: Monat 3 reads position 2 of Arbeitsstatus.
                if (Monat <= 0)
                    return '0';
                return Arbeitsstatus[Monat-1]; 
            }
        }

        public short? Faelligkeit
        {
            get 
            {
                if (Arbeitsstatus == null)
                    return null;
                if (Arbeitsstatus.Equals("000000000000"))
                    return null;
                if (Monat > 0)
                {
                    // Scans from January, not from Monat, so the first state '1'..'3' in an
                    // earlier month gives a negative result.
                    for (int i = 0; i < 12; i++)
                    {
                        if (Arbeitsstatus[i] > '0' && Arbeitsstatus[i] < '4')
                        {
                            // Getter side effect: NaechstesKehrmonat is filled only after
                            // Faelligkeit has been read.
                            naechstesKehrmonat = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(i + 1);
                            // Offset from Monat: with Monat 5, a hit at index 6 gives 2 and a hit
                            // at index 2 gives -2.
                            return (short)(i - Monat + 1);
                        }
                    }
                    // 20 means a status exists but no month is in state '1'..'3'; GetTemplateIndex
                    // tests for exactly this value.
                    return 20;
                }
                return null; 
            }
        }
        
        public string NaechstesKehrmonat { get { return naechstesKehrmonat; } }

        public DateTime? Datum
        {
            get
            {
                return datum;
            }
            set
            {
               datum = SetPropValue("Datum", datum, value, true);
            }
        }

        /// <summary>
        /// Reads the three list columns into fields without change tracking and passes every other
        /// column name to the base loader.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "DATUM":
                    datum = reader.TryGetDateTime(index);
                    return true;
                case "ERLEDIGTID":
                    erledigtid = reader.ReadIntValue(index);
                    return true;
                case "MITARBEITER":
                    mitarbeiter = reader.ReadStringValue(index, "");
                    return true;
            }
            return base.LoadProperty(reader, propName, index);
        }

        /// <summary>
        /// Returns the colour index of a list row. Types 0 and 1 use the monthly state and the
        /// recent sweep status; higher types use the Terminstatus characters. A manual index always
        /// wins.
        /// </summary>
        public virtual int GetTemplateIndex(int ttyp)
        {
            // Type 0 is the only type for which einsatz is true; it changes how an earlier month
            // in state '1'..'3' is rated below.
            bool einsatz = ttyp == 0;
            ListenTerminTyp = ttyp;
            if (TempIndex != null)
                return TempIndex.Value;

            if (ttyp <= 1)
            { // sonst
                // Sweep statuses 100..103 count only for 14 days after the last sweep.
                if (Letztekehrung != null && Letztekehrung.Value.AddDays(14) > DateTime.Now)
                {
                    if (Statusid == UnitTypeDefs.BEARBSTATUS_NZ) return 5;
                    if (Statusid == UnitTypeDefs.BEARBSTATUS_KV) return 8;
                    if (Statusid == UnitTypeDefs.BEARBSTATUS_KK) return 8;
                    if (Statusid == UnitTypeDefs.BEARBSTATUS_OK && MonatsStatus == '2') return 6;
                }
                if (MonatsStatus == '5') return 9; 
                if (MonatsStatus == '4') return 7; //beauftragt
                if (MonatsStatus == '3') return 6; //abgesagt
                if (MonatsStatus == '2') return 4;
                // When MonatsStatus is '0', the current month's character is '0', so Faelligkeit
                // cannot be 0 here; only null, 20, positive or negative offsets occur.
                if (MonatsStatus == '0')
                {
                    if (Faelligkeit == null)
                        return 2;
                    if (Faelligkeit == 20)
                        return 9;
                    if (Faelligkeit > 0)
                    {
                        if (Letztekehrung != null && Statusid == UnitTypeDefs.BEARBSTATUS_OK && Letztekehrung.Value.AddDays(7) > DateTime.Now)
                            return 9;
                    
                        return 3;
                    }
                    else
                    { //juengere Monate
                        // Earlier months count as due only outside deployment lists (type 0).
                        if (!einsatz && Faelligkeit < 0)
                            return 3;
                    }
                } 
                //juengere Monate
                if (Letztekehrung != null && Statusid == UnitTypeDefs.BEARBSTATUS_OK)
                {
                    if (Letztekehrung.Value.AddDays(7) > DateTime.Now)
                        return 9;

                    if (einsatz && Faelligkeit < 0 && Statusid == UnitTypeDefs.BEARBSTATUS_OK) //beauftragt war
                        if (Letztekehrung.Value.AddDays(14) > DateTime.Now)
                            return 9;
                }
                return 4;
            }

            if (ttyp == 9)
            {
                if (TempIndex != null)
                    return TempIndex.Value;
            }

            // Types past the end of LI_TYPEN get index 0.
            if (ttyp >= UnitTypeDefs.LI_TYPEN.Count())
                return 0;

            // Types 0 and 1 never reach this point, so oindex here is always ttyp - 1, which is at
            // least 1.
            int oindex = (ttyp < 2) ? 0 : ttyp - 1;
            if (oindex == 1) //alle
            {
                // Checks positions 1..6, skipping position 0, and returns the value for the lowest
                // state found.
                string s6 = Terminstatus.Substring(1, 6);
                if (s6.Contains('1')) return 4;
                if (s6.Contains('2')) return 4;
                if (s6.Contains('3')) return 5;
                if (s6.Contains('4')) return 6;
                if (s6.Contains('5')) return 9;
                return 3;
            }
            // Reached for type 10.
            if (oindex == 9) //HVA-beauftragt + HVA-nichtausfuehrbar
            {
                // Positions 1 and 3..5 only.
                string s6 = Terminstatus.Substring(1, 1) + Terminstatus.Substring(3, 3);
                if (s6.Contains('1')) return 4;
                if (s6.Contains('2')) return 4;
                if (s6.Contains('3')) return 5;
                if (s6.Contains('4')) return 6;
                if (s6.Contains('5')) return 9;
                return 3;
            }
            // Covers types 3..7; a character outside '0'..'5' falls through to 2.
            if (oindex < 7) //HuBe, HuHe,KM, BeKo, HAU
            {
                // oindex 2..6 reads positions 1..5.
                char status = Terminstatus[oindex - 1];
                if (status == '0') return 3;
                if (status == '1') return 4;
                if (status == '2') return 4;
                if (status == '3') return 5;
                if (status == '4') return 6;
                if (status == '5') return 9;
            }

            // Default for types 8 and 9 that pass the LI_TYPEN check, and for unmatched status
            // characters.
            return 2;
        }
    }
}
