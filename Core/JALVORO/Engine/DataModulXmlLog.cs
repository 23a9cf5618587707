/*
 * Persists lists of status entries as XML text in the XMLLOG table of the blob database and reads
 * them back. StoreXmlLog serializes a whole list into one row stamped with today's date;
 * LoadXmlLog selects the rows in a date range, deserializes each row as a List<StatusEntry> and
 * merges all entries into the caller's list. Both open their own connection and transaction from
 * BlobParams, record exceptions in the shared error list and return false instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Config;

namespace JALVORO.Engine
{
    public class DataModulXmlLog : DataModulBase
    {
        readonly TableCollection tableDefinition = new TablesBlobdata();

        public DataModulXmlLog(DbController cont) : base(cont)
        {
        }



        public bool StoreXmlLog(IList entries)
        {
            try
            {
                // An empty list writes no row and counts as success.
                if (entries.Count == 0) return true;
                string xml;
                using (MemoryStream stm = new MemoryStream())
                {
                    // The serializer is built for the list's runtime type, while LoadXmlLog reads
                    // rows back as List<StatusEntry>, so a stored list must serialize in that
                    // shape to be loadable.
                    XmlSerializer ser = new XmlSerializer(entries.GetType());
                    using (StreamWriter writer = new StreamWriter(stm))
                    {
                        ser.Serialize(writer, entries);
                        stm.Seek(0, SeekOrigin.Begin);
                        using (StreamReader rdr = new StreamReader(stm))
                        {
                            xml = rdr.ReadToEnd();
                        }
                    }
                }
                SqlCommand cmdLog = new SqlCommand("INSERT INTO XMLLOG (Datum, XML) VALUES (@Datum, @Xml)");
                // Only the date part is stored, so several calls on one day give several rows with
                // the same Datum.
                cmdLog.Parameters.Add(new SqlParameterData("Datum", DbType.DateTime, DateTime.Now.Date));
                cmdLog.Parameters.Add(new SqlParameterData("Xml", DbType.String, xml));
                using (IDataConnection dataConnection = DbConn.OpenDataConnection(((IBeldadexConfiguration)DevInfo.Config).BlobParams))
                {
                    if (dataConnection is null) return false;
                    using (IDataTransaction trans = dataConnection.GetDataTransaction())
                    {
                        return trans.ExecuteCommand(cmdLog);
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                return false;
            }
        }

        public bool LoadXmlLog(List<StatusEntry> entries, System.DateTime vonDatum, System.DateTime bisDatum)
        {
            try
            {
                // The list is cleared before anything is loaded, so after a failure it may hold
                // only the entries read so far.
                entries.Clear();
                RecordList<RecordFields> logs = new RecordList<RecordFields>();
                string xml;
                var tabDef = tableDefinition.GetTableDescription("XMLLOG");
                tabDef.GetParameterByName("@Vondatum").Value = vonDatum;
                // Extends the upper bound by 23 h 50 min, so a bisDatum at midnight takes in rows
                // dated up to 23:50 of that day.
                tabDef.GetParameterByName("@Bisdatum").Value = bisDatum.AddMinutes(23 * 60 + 50);
                using (IDataConnection dataConnection = DbConn.OpenDataConnection(((IBeldadexConfiguration)DevInfo.Config).BlobParams))
                {
                    using (IDataTransaction trans = dataConnection.GetDataTransaction())
                    {
                        trans.Fill(tabDef, logs);
                    }
                }
                foreach (RecordFields record in logs)
                {
                    xml = (record.GetValue("XML")).ToString();
                    List<StatusEntry> msgs = new List<StatusEntry>();
                    using (MemoryStream stm = new MemoryStream())
                    {
                        using (StreamWriter writer = new StreamWriter(stm))
                        {
                            writer.Write(xml);
                            // Flushing pushes the buffered text into the stream before it is
                            // rewound and read.
                            writer.Flush();
                            stm.Seek(0, SeekOrigin.Begin);
                            using (StreamReader rdr = new StreamReader(stm))
                            {
                                XmlSerializer ser = new XmlSerializer(msgs.GetType());
                                msgs = (List<StatusEntry>)ser.Deserialize(rdr);
                            }
                        }
                        foreach (StatusEntry item in msgs)
                        {
                            item.Stored = true;
                            entries.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
                return false;
            }
            return true;
        }
    }
}
