/*
 * Holds one completed appointment row with its date, Termintyp, Bezeichnung and Objekt link, read
 * from a data reader. It builds a display line of date and Bezeichnung.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class DGTerminErledigt : RecordId, IRecObjekt, IEntityBase
    {
        private DateTime? datum;
        /// <summary>
        /// Exposed as Date but reported to SetPropValue as "Datum", matching the DATUM column.
        /// </summary>
        public DateTime? Date { get { return datum; }
            set
            {
                datum = SetPropValue("Datum", datum, value);
            }
        }

        private short? termintyp;
        public short? Termintyp
        {
            get
            {
                return termintyp;
            }
            set
            {
                termintyp = SetPropValue(nameof(Termintyp), termintyp, value);
            }
        }

        private string bezeichnung;
        public string Bezeichnung { get { return bezeichnung; }
            set
            {
                bezeichnung = SetPropValue(nameof(Bezeichnung), bezeichnung, value);
            }
        }

        private string objekt;
        public string Objekt { get { return objekt; }
            set
            {
                objekt = SetPropValue(nameof(Objekt), objekt, value);
            }
        }

        /// <summary>
        /// A null Date turns into an empty string and is skipped; otherwise the date is printed
        /// with DateTime.ToString's current-culture format. Bezeichnung is checked with
        /// IsNullOrEmpty, so a whitespace-only value is still appended.
        /// </summary>
        public string Anzeige
        {

            get
            {

                string ret = "";
                if(!string.IsNullOrEmpty(Date.ToString())){ ret += Date.ToString(); }
                if(!string.IsNullOrEmpty(Bezeichnung)){ret = ret + " | " + Bezeichnung; }

                return ret;

            }

        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    objekt = reader.ReadStringValue(index);
                    return true;
                case "DATUM":
                    // DATUM and TERMINTYP are nullable, so DBNull becomes null before the typed
                    // getter is called.
                    datum = reader.IsDBNull(index) ? null : reader.GetDateTime(index);
                    return true;
                case "BEZEICHNUNG":
                    bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "TERMINTYP":
                    termintyp = reader.IsDBNull(index) ? null : reader.GetInt16(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }
    }
}
