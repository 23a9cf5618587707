/*
 * Holds one blob row: the payload in Data, a second byte array in Steuer, and an object key, date,
 * type, name and extension. Each setter writes its field only when IsEqual sees a difference and
 * Changed returns true. LoadProperty assigns the fields directly, so loading a row does not pass
 * through Changed. SaveToFile and SaveToFileName write Data to disk.
 */
using System;
using System.Data;
using System.IO;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    [Serializable]
    public class RecordBlobDaten:RecordId
    {
        private string objekt;
        private DateTime? datum;
        private int? blobtyp;
        private string name;
        private string extension;
        private byte[] data;
        private byte[] steuer;

        public string Objekt
        {
            get { return objekt; }
            set {
                // Every setter here follows this pattern: nothing happens when the value is
                // unchanged, and the field is updated only after Changed has accepted the new
                // value with its name and DbType.
                if (!objekt.IsEqual(value) && Changed("Objekt", value, DbType.String))
                {
                    objekt = value;

                }
            }
        }

        public DateTime? Datum
        {
            get { return datum; }
            set {
                if (!datum.IsEqual(value) && Changed("Datum", value, DbType.DateTime))
                {
                    datum = value;

                }
            }
        }

        public int? Blobtyp
        {
            get { return blobtyp; }
            set {
                if (!blobtyp.IsEqual(value) && Changed("Blobtyp", value, DbType.Int32))
                {
                    blobtyp = value;

                }
            }
        }

        public string Name
        {
            get { return name; }
            set {
                if (!name.IsEqual(value) && Changed("Name", value, DbType.String))
                {
                    name = value;

                }
            }
        }

        public string Extension
        {
            get { return extension; }
            set {
                if (!extension.IsEqual(value) && Changed("Extension", value, DbType.String))
                {
                    extension = value;

                }
            }
        }

        public byte[] Data
        {
            get { return data; }
            set {
                if (!data.IsEqual(value) && Changed("Data", value, DbType.Byte))
                {
                    data = value;

                }
            }
        }

        public byte[] Steuer
        {
            get { return steuer; }
            set { if (!steuer.IsEqual(value) && Changed("Steuer", value, DbType.Byte))
                {
                    steuer = value;

                }
            }
        }

        public string Filename { get; set; }


        /// <summary>
        /// Writes Data to a file called Name inside path, overwriting any existing file, and
        /// returns without writing when Data is null or path is empty. For example, path C:\out and
        /// Name plan.pdf give C:\out\plan.pdf.
        /// </summary>
        public void SaveToFile(string path)
        {
            if (Data == null || string.IsNullOrEmpty(path)) return;
            File.WriteAllBytes(Path.Combine(path, Name), Data);
        }

        /// <summary>
        /// Works like SaveToFile but takes the full target path instead of combining a folder with
        /// Name.
        /// </summary>
        public void SaveToFileName(string filename)
        {
            if (Data == null || string.IsNullOrEmpty(filename)) return;
            File.WriteAllBytes(filename, Data);
        }

        /// <summary>
        /// Matches upper-case column names exactly, returns true when this class handled the
        /// column, and passes every other column to the base class.
        /// </summary>
        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            switch (propName)
            {
                case "OBJEKT":
                    // A null text column becomes an empty string rather than null.
                    objekt = reader.ReadStringValue(index, "");
                    return true;
                case "DATUM":
                    datum = reader.TryGetDateTime(index);
                    return true;
                case "BLOBTYP":
                    blobtyp = reader.ReadIntValue(index);
                    return true;
                case "NAME":
                    name = reader.ReadStringValue(index, "");
                    return true;
                case "EXTENSION":
                    extension = reader.ReadStringValue(index, "");
                    return true;
                case "DATA":
                    // A null column, or a value that is not a byte array, leaves Data null.
                    data = (reader.IsDBNull(index) ? null : reader.GetValue(index)) as byte[];
                    return true;
                case "STEUER":
                    steuer = (reader.IsDBNull(index) ? null : reader.GetValue(index)) as byte[];
                    return true;
                default:
                    return  base.LoadProperty(reader, propName, index);
                   
            }
        }


    }
}
