/*
 * Holds a record of Nummer, Titelname, Adresse and Plz, filled from a data reader, and builds a
 * display line from the non-blank values. Its Nummer is also exposed as Objekt, the name the other
 * record classes here use for their link field.
 */
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.Records.EntityEnhanced
{
    public class DGObjekt : RecordId, IRecObjekt, IEntityBase
    {
        public DGObjekt()
        {
            nummer = null;
            plz = null;
        }

        private string nummer;
        public string Nummer
        {
            get { return nummer; }
            set
            {
                nummer = SetPropValue(nameof(Nummer), nummer, value);
            }
        }

        /// <summary>
        /// Read-only; the value changes only by setting Nummer.
        /// </summary>
        public string Objekt{ get { return Nummer; }}
    
        /// <summary>
        /// Joins Nummer, Titelname, Adresse and Plz with " | ", skipping blank parts. For example,
        /// "12", "X", "" and "5000" give "12 | X | 5000".
        /// </summary>
        public string Anzeige
        {

            get
            {

                string ret = "";
                if(!string.IsNullOrWhiteSpace(Nummer)){ ret = Nummer; }
                if(!string.IsNullOrWhiteSpace(Titelname)){ret = ret + " | " + Titelname; }
                if(!string.IsNullOrWhiteSpace(Adresse)){ret = ret + " | " + Adresse; }
                if(!string.IsNullOrWhiteSpace(Plz)){ret = ret + " | " + Plz; }

                return ret;

            }

        }

        private string titelname;
        public string Titelname {
            get { return titelname; }
            set {
                titelname = SetPropValue(nameof(Titelname), titelname, value);
            }
        }

        private string adresse;
        public string Adresse {
            get { return adresse; }
            set {
                adresse = SetPropValue(nameof(Adresse), adresse, value);
            }
        }

        private string plz;
        public string Plz {
            get { return plz; }
            set {
                plz = SetPropValue(nameof(Plz), plz, value);
            }
        }

        /// <summary>
        /// Handles only the four own columns. Everything else, including any OBJEKT column, goes to
        /// the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "NUMMER":
                    nummer = reader.ReadStringValue(index);
                    return true;
                case "TITELNAME":
                    titelname = reader.ReadStringValue(index);
                    return true;
                case "ADRESSE":
                    adresse = reader.ReadStringValue(index);
                    return true;
                case "PLZ":
                    plz = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

    }
}
