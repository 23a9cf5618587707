/*
 * Holds a record of Name, Geschoss, WgsNr and an Objekt link, filled column by column from a data
 * reader. It offers a " | "-joined display line built from the first three.
 */
using MeldaVex.DBConnection;
using LorleVel;
using System.Data;

namespace PDF.Records.EntityEnhanced
{
    public class DGPartei : RecordId, IPartei, IRecObjekt, IEntityBase
    {
        private string name;
        public string Name { get { return name; }
            set
            {
                name = SetPropValue(nameof(Name), name, value);
            }
        }

        private string geschoss;
        public string Geschoss { get { return geschoss; }
            set
            {
                geschoss = SetPropValue(nameof(Geschoss), geschoss, value);
            }
        }

        private string wgsnr;
        public string WgsNr { get { return wgsnr; }
            set
            {
                wgsnr = SetPropValue(nameof(WgsNr), wgsnr, value);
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
        /// Skips blank parts, so Name "N", empty Geschoss and WgsNr "3" give "N | 3".
        /// </summary>
        public string Anzeige
        {

            get
            {

                string ret = "";
                if(!string.IsNullOrWhiteSpace(Name)){ ret += Name; }
                if(!string.IsNullOrWhiteSpace(Geschoss)){ret = ret + " | " + Geschoss; }
                if(!string.IsNullOrWhiteSpace(WgsNr)){ret = ret + " | " + WgsNr; }

                return ret;

            }

        }

        /// <summary>
        /// Returns true when the column is one of the four own fields, all read as strings. Any
        /// other column is left to the base class, whose result is returned.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    objekt = reader.ReadStringValue(index);
                    return true;
                case "GESCHOSS":
                    geschoss = reader.ReadStringValue(index);
                    return true;
                case "WGSNR":
                    wgsnr = reader.ReadStringValue(index);
                    return true;
                case "NAME":
                    name = reader.ReadStringValue(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

    }
}
