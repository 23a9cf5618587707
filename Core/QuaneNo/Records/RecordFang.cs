/*
 * Extends ERauchfang with location parts and user name parts read from extra columns, and turns
 * them into display text for selection lists. Key, name and short text all return Bezeichnung.
 * ToString adds location and name only when Parteiid has a value. CeZeichenVorh is derived from
 * Cezeichen when that column loads.
 */
using System;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordFang:ERauchfang, IRecKennung, ISelectable, IRecObjekt, IRecId, IRecBase, IRec
    {
        private bool ceZeichenVorh;
        private short? lfdNr;
        private string stiege;
        private string geschoss;
        private string wgsnr;



        public bool CeZeichenVorh
        {
            get { return ceZeichenVorh; }
            set { 
                if(!ceZeichenVorh.IsEqual(value) && Changed("CeZeichenVorh", value, System.Data.DbType.Boolean))
                {
                    ceZeichenVorh = value;

                }
            }
        }

        public short? LfdNr => lfdNr;

        public string Stiege => stiege;

        public string Geschoss => geschoss;

        public string Wgsnr => wgsnr;

        public string BenVorname => benVorname;

        public string BenTitel => benTitel;

        public string BenName1 => benName1;

        /// <summary>
        /// Null parts become empty in the interpolation and outer spaces are trimmed, so a missing
        /// title leaves no leading space.
        /// </summary>
        public string BenTitelname => $"{BenTitel} {BenVorname} {BenName1}".Trim();

        /// <summary>
        /// Joins the parts with slashes and skips empty leading levels: Stiege 2, Geschoss 3, Wgsnr
        /// 14 gives 2/3/14; without Stiege it gives 3/14; with neither it gives 14.
        /// </summary>
        public string StiegeGeschossTuer
        {
            get
            {
                var g = string.IsNullOrEmpty(Stiege) ? Geschoss : Stiege + "/" + Geschoss;
                return string.IsNullOrEmpty(g) ? Wgsnr : g + "/" + Wgsnr;
            }
        }
        public override object GetKey()
        {
            return Bezeichnung;
        }

        public override object GetName()
        {
            return Bezeichnung;
        }

        public int RecId()
        {
            // Returns -1 when Id is null.
            return Id ?? -1;
        }

        public string Kurz()
        {
           return Bezeichnung;
        }

        public string Lang()
        {

            return Typbezeichnung;
        }

        public string benVorname ;
        public string benTitel ;
        public string benName1 ;

        public override string ToString()
        {
            // With Parteiid set, the result looks like Bezeichnung (2/3/14:title first last);
            // otherwise it is just Bezeichnung.
            if(Parteiid.HasValue) return $"{Bezeichnung} ({StiegeGeschossTuer}:{BenTitelname})";

            return Bezeichnung;
        }

        public string ToDetailString()
        {
            return ToString()+ $" {Typbezeichnung} {Fabrikat} {Fangtype}";
        }

        public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "CEZEICHEN":
                    // The base class loads Cezeichen first, and the flag is then set when that
                    // text is non-empty, so these two lines must stay in this order.
                    base.LoadProperty(reader, propName, index);
                    ceZeichenVorh = !string.IsNullOrEmpty(Cezeichen);
                    return true;
                case "LFDNR":
                    lfdNr = reader.ReadShortValue(index);
                    return true;
                case "STIEGE":
                    // Location and name columns keep null for database nulls instead of becoming
                    // empty strings.
                    stiege = reader.ReadStringValue(index, null);
                    return true;
                case "GESCHOSS":
                    geschoss = reader.ReadStringValue(index, null);
                    return true;
                case "WGSNR":
                    wgsnr = reader.ReadStringValue(index, null);
                    return true;
                case "BENVORNAME":
                    benVorname = reader.ReadStringValue(index, null);
                    return true;
                case "BENTITEL":
                    benTitel = reader.ReadStringValue(index, null);
                    return true;
                case "BENNAME1":
                    benName1 = reader.ReadStringValue(index, null);
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);
            }
        }

        public string Anzeige => ToString();
    }
}
