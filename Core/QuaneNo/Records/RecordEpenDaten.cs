/*
 * Holds one row linked to a PDF record through DatenEpenPdfId, with page fields, a merge hash, XML
 * text and a PNG image. The properties are plain auto-properties with no change tracking.
 * LoadProperty fills them by column name and hands unknown columns to the base class.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    [Serializable]
    public class RecordEpenDaten : MeldaVex.DBConnection.RecordId
    {
        public int? DatenEpenPdfId { get; set; }

        public string PageId { get; set; }

        public string ObjektNr { get; set; }

        public DateTime? SeiteDatum { get; set; }

        public short? SeiteNr { get; set; }

        public string MergeHash { get; set; }

        public string XmlData { get; set; }

        public byte[] Png { get; set; }

        public string Objekt { get; set; }
        public int? TerminId { get; set; }
        public DateTime? Datum { get; set; }
        public short? Status { get; set; }


        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "OBJEKT":
                    Objekt = reader.ReadStringValue(index, "");
                    return true;
                // Here the column names differ from the property names: OBJEKT_NR feeds ObjektNr,
                // and SEITE_DATUM, MERGE_HASH and DATEN_EPEN_PDF_ID feed their own properties the
                // same way.
                case "OBJEKT_NR":
                    ObjektNr = reader.ReadStringValue(index, "");
                    return true;
                case "DATUM":
                   Datum = reader.TryGetDateTime(index);
                    return true;
                case "SEITE_DATUM":
                    SeiteDatum = reader.TryGetDateTime(index);
                    return true;
                
                case "MERGE_HASH":
                    MergeHash = reader.ReadStringValue(index, "");
                    return true;
                
                case "DATEN_EPEN_PDF_ID":
                    DatenEpenPdfId = reader.ReadIntValue(index);
                    return true;
                case "TERMINID":
                    TerminId = reader.ReadIntValue(index);
                    return true;
                case "STATUS":
                    Status = reader.ReadShortValue(index);
                    return true;
                case "PAGE_ID":
                    PageId = reader.ReadStringValue(index, "");
                    return true;
                case "XML":
                    // Unlike the other text columns, a null XML column gives null instead of an
                    // empty string, so missing XML stays distinguishable from empty XML.
                    XmlData = reader.ReadStringValue(index, null);
                    return true;
                case "PNG":
                    // A null column, or a value that is not a byte array, leaves Png null.
                    Png = (reader.IsDBNull(index) ? null : reader.GetValue(index)) as byte[];
                    return true;
                default:
                    return base.LoadProperty(reader, propName, index);

            }
        }
    }
}
