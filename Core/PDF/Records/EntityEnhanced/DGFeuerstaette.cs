/*
 * Holds one record of text fields plus a nullable float, read column by column from a data reader,
 * and builds a one-line display text from it. LoadProperty writes the backing fields directly and
 * passes unmatched columns to the base class. The public setters route later changes through
 * SetPropValue. Anzeige joins the non-blank values with " | ".
 */
using MeldaVex.DBConnection;
using LorleVel;
using System.Data;

namespace PDF.Records.EntityEnhanced
{
    public class DGFeuerstaette : RecordId, IFeuerstaette, IRecObjekt
    {

        /// <summary>
        /// Each setter stores whatever SetPropValue returns for the property name, the current
        /// value and the new one; the other properties here follow the same pattern.
        /// </summary>
        private string bezeichnung;
        public string Bezeichnung { get { return bezeichnung; }
            set
            {
                bezeichnung = SetPropValue(nameof(Bezeichnung), bezeichnung, value);
            }
        }

        private string brennstoffart;
        public string Brennstoffart { get { return brennstoffart; }
            set
            {
                brennstoffart = SetPropValue(nameof(Brennstoffart), brennstoffart, value);
            }
        }

        private string typbezeichnung;
        public string Typbezeichnung { get { return typbezeichnung; }
            set
            {
                typbezeichnung = SetPropValue(nameof(Typbezeichnung), typbezeichnung, value);
            }
        }

        private string kesselhersteller;
        public string Kesselhersteller { get { return kesselhersteller; }
            set
            {
                kesselhersteller = SetPropValue(nameof(Kesselhersteller), kesselhersteller, value);
            }
        }

        private string kesseltyp;
        public string Kesseltyp { get { return kesseltyp; }
            set
            {
                kesseltyp = SetPropValue(nameof(Kesseltyp), kesseltyp, value);
            }
        }

        /// <summary>
        /// Stays null when the column is DBNull, and the display text then leaves it out.
        /// </summary>
        private float? nennleistungmax;
        public float? NennleistungMax { get { return nennleistungmax; }
            set
            {
                nennleistungmax = SetPropValue(nameof(NennleistungMax), nennleistungmax, value);
            }
        }

        /// <summary>
        /// Maps one reader column to a field and returns true when it was handled. The name goes
        /// through CheckPrefix and is matched against upper-case column names. Fields are assigned
        /// directly here, so loading bypasses SetPropValue.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    objekt = reader.ReadStringValue(index);
                    return true;
                case "PARTEIID":
                    parteiid = reader.ReadIntValue(index);
                    return true;
                case "BEZEICHNUNG":
                    bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "BRENNSTOFFART":
                    brennstoffart = reader.ReadStringValue(index);
                    return true;
                case "TYPBEZEICHNUNG":
                    typbezeichnung = reader.ReadStringValue(index);
                    return true;
                case "KESSELHERSTELLER":
                    kesselhersteller = reader.ReadStringValue(index);
                    return true;
                case "KESSELTYP":
                    kesseltyp = reader.ReadStringValue(index);
                    return true;
                case "NENNLEISTUNGMAX":
                    // GetFloat is only called on a non-null column; DBNull becomes null.
                    nennleistungmax = reader.IsDBNull(index) ? null : reader.GetFloat(index);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        private int? parteiid;
        public int? Parteiid { get { return parteiid; }
            set
            {
                // The change is reported under the name "ParteiId".
                parteiid = SetPropValue("ParteiId", parteiid, value);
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
        /// Order is Bezeichnung, Typbezeichnung, Kesselhersteller, Kesseltyp, NennleistungMax,
        /// skipping blank parts. For example, Bezeichnung "A", Kesseltyp "K" and NennleistungMax 24
        /// give "A | K | 24".
        /// </summary>
        public string Anzeige
        {

            get
            {

                string ret = "";
                if(!string.IsNullOrWhiteSpace(Bezeichnung)){ ret = Bezeichnung; }
                if(!string.IsNullOrWhiteSpace(Typbezeichnung)){ret = ret + " | " + Typbezeichnung; }
                if(!string.IsNullOrWhiteSpace(Kesselhersteller)){ret = ret + " | " + Kesselhersteller; }
                if(!string.IsNullOrWhiteSpace(Kesseltyp)){ret = ret + " | " + Kesseltyp; }
                // A null NennleistungMax gives an empty string from ToString, so it is skipped,
                // while 0 is still shown as "0".
                if(!string.IsNullOrWhiteSpace(NennleistungMax.ToString())){ret = ret + " | " + NennleistungMax.ToString(); }

                return ret;

            }

        }

    }
}
