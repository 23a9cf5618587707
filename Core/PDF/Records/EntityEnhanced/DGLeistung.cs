/*
 * Holds a record with Bezeichnung, Tarif, Kehrung and an Objekt link, read column by column from a
 * data reader, and joins the non-blank values into a display line. Loading writes the fields
 * directly, and the setters pass changes through SetPropValue.
 */
using MeldaVex.DBConnection;
using LorleVel;
using System.Data;
using System;

namespace PDF.Records.EntityEnhanced
{
    public class DGLeistung : RecordId, ILeistung, IRecObjekt, IEntityBase
    {
        private string bezeichnung;
        public string Bezeichnung { get { return bezeichnung; }
            set
            {
                bezeichnung = SetPropValue(nameof(Bezeichnung), bezeichnung, value);
            }
        }

        private string tarif;
        public string Tarif {
            get { return tarif; }
            set {
                tarif = SetPropValue(nameof(Tarif), tarif, value);
            }
        }

        private string kehrung;
        public string Kehrung {
            get { return kehrung; }
            set {
                kehrung = SetPropValue(nameof(Kehrung), kehrung, value);
            }
        }

        /// <summary>
        /// Returns true for the columns this class handles and passes every other column to the
        /// base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (CheckPrefix(propName))
            {
                case "OBJEKT":
                    objekt = reader.ReadStringValue(index);
                    return true;
                case "BEZEICHNUNG":
                    bezeichnung = reader.ReadStringValue(index);
                    return true;
                case "TARIF":
                    tarif = reader.ReadStringValue(index);
                    return true;
                case "KEHRUNG":
                    var s = reader.ReadStringValue(index);
                    // Recodes the loaded text character by character, case-sensitively: F becomes
                    // '-', T becomes 'X' and S becomes 'J', so "FTS" is stored as "-XJ". A null
                    // value stays null. Values set later through the Kehrung property are stored
                    // without this recoding.
                    kehrung = s == null ? null : s.Replace('F','-').Replace('T','X').Replace('S','J');
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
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
        /// Order is Bezeichnung, Kehrung, Tarif, so "Abc", "-XJ" and "T1" give "Abc | -XJ | T1".
        /// </summary>
        public string Anzeige
        {

            get
            {

                var ret = "";
                if(!String.IsNullOrWhiteSpace(Bezeichnung)){ret += Bezeichnung; }
                if(!String.IsNullOrWhiteSpace(Kehrung)){ret = ret + " | " + Kehrung; }
                if(!String.IsNullOrWhiteSpace(Tarif)){ret = ret + " | " + Tarif; }

                return ret;

            }

        }

    }
}
