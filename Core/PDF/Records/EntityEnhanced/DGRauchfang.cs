/*
 * Holds a flue's designation, type designation and the property it belongs to, and builds a short
 * display text from them. LoadProperty writes the backing fields straight from a reader row, so
 * loading records no changes, while the public setters pass each new value through SetPropValue
 * under the property name.
 */
using MeldaVex.DBConnection;
using LorleVel;
using System.Data;

namespace PDF.Records.EntityEnhanced
{
    /// <summary>
    /// Display and load record for a flue.
    /// </summary>
    public class DGRauchfang : RecordId, IRauchfang, IRecObjekt, IEntityBase
    {

        private string bezeichnung;
        public string Bezeichnung { get { return bezeichnung; }
            set
            {
                // The value returned by SetPropValue is what gets stored.
                bezeichnung = SetPropValue(nameof(Bezeichnung), bezeichnung, value);
            }
        }

        private string typbezeichnung;
        public string Typbezeichnung { get { return typbezeichnung; }
            set
            {
                typbezeichnung = SetPropValue(nameof(Typbezeichnung), typbezeichnung, value);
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
        /// Designation and type designation, joined with " | ". Blank parts are skipped.
        /// </summary>
        public string Anzeige
        {

            get
            {

                string ret = "";
                if(!string.IsNullOrWhiteSpace(Bezeichnung)){ ret += Bezeichnung; }
                // A blank Bezeichnung with a set Typbezeichnung such as "A1" gives " | A1", with a
                // leading separator.
                if(!string.IsNullOrWhiteSpace(Typbezeichnung)){ret = ret + " | " + Typbezeichnung; }

                return ret;

            }

        }

        /// <summary>
        /// CheckPrefix normalises the column name, and columns not matched here go to the base
        /// loader.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    // Writing the field directly bypasses SetPropValue, so a loaded record is not
                    // reported as changed.
                    objekt = reader.ReadStringValue(index);
                    return true;
                case "BEZEICHNUNG":
                    bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "TYPBEZEICHNUNG":
                    typbezeichnung = reader.ReadStringValue(index);
                    return true;
                default:
                    // Whether the base loader consumed the column decides the result.
                    return base.LoadProperty(reader, propName, index);
            }
        }

    }
}
