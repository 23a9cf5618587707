/*
 * Holds a PDF as bytes together with a list of RecordEpenDaten. LoadProperty fills only Pdf, null
 * for a null column, and never sets Epen.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    [Serializable]
    public class RecordEpenPdf : MeldaVex.DBConnection.RecordId
    {
       

        public byte[] Pdf { get; set; }

        public RecordList<RecordEpenDaten> Epen { get; set; }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "PDF":
                    Pdf = (reader.IsDBNull(index) ? null : reader.GetValue(index)) as byte[];
                    return true;
                
                default:
                    return base.LoadProperty(reader, propName, index);

            }
        }
    }
}
