using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ScriptEngine;
using LorleVel;

namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// Helper class to store the results from a save pdf event
    /// </summary>
    public class StoreFormEventArgs
    {
        public string ErrorMessage { get; set; }
        public ParserSucess Sucess { get; set; }
    }

    /// <summary>
    /// Helper class to store the results from a save pdf event
    /// </summary>
    public class SavePdfEventArgs
    {
        public SavePdfEventArgs(ParserFileInfo destinationInfo)
        {
            this.ParserFileInfo = destinationInfo;
        }
        /// <summary>
        /// Additional information for saving the pdf
        /// </summary>
        public ParserFileInfo ParserFileInfo { get; }
    }
    /// <summary>
    /// Helper class for navigation
    /// </summary>
    public class DoNextEventArgs
    {
        public DoNextEventArgs(int currentTabIndex)
        {
            this.TabIndex = currentTabIndex;
            // Starts unprocessed; a handler sets Processed to signal that navigation was handled.
            this.Processed = false;
        }
        /// <summary>
        /// The current Tab Index
        /// </summary>
        public int TabIndex { get; }
        /// <summary>
        /// =True processing is done
        /// </summary>
        public bool Processed { get; set; } 
    }
    
    /// <summary>
    /// An class for storing destination information for ParserObject
    /// </summary>
    public class ParserDestination : IParserDestination
    {
        public ParserDestination(string destFile)
        {
            DestinationFile = destFile;
        }
        public string DestinationFile { get; set; }
        public System.IO.Stream PdfStream { get; set; }
        public IRec StoredPdf { get; set; }
        public bool FlattenPdf { get; set; }
        public bool UsesJavaScript { get; set; }
    }
    
    /// <summary>
    /// Parameter Class for parsing external added fields (overwrite the current ones)
    /// </summary>
    [Serializable]
    public class ParserParameter
    {
        /// <summary>
        /// Stays null when built by name only; only the three-argument constructor sets the
        /// reference table and name.
        /// </summary>
        [XmlElement("Value")]
        public object Value;

        [XmlElement(Type = typeof(string), ElementName = "ReferenceTable")]
        public string FromTable;

        [XmlElement(Type = typeof(string), ElementName = "ReferenceName")]
        public string NameInOtherTable;

        [XmlElement(Type = typeof(string), ElementName = "Name")]
        public string Name;

        public ParserParameter(string name) 
        {
            Name = name;
        }
        /// <summary>
        /// Needed for XML serialization.
        /// </summary>
        public ParserParameter()
        {

        }
        public ParserParameter(string fromTable, string nameInOtherTable, string name)
        {
            this.FromTable = fromTable;
            this.NameInOtherTable = nameInOtherTable;
            this.Name = name;
        }
    }

    /// <summary>
    /// Helper Class for parsing values in mapping dictionaries
    /// </summary>
    public class ParserRecord
    {
        /// <summary>
        /// Parses "a.b.Field*n" or "a.b.Field*Pv/p"; all dot parts, with the record suffix removed
        /// from the last, become Properties and the last is the field name.
        /// </summary>
        public ParserRecord(string function, int currentPage)
        {

            string[] splt = function.Split(new char[] { '.' });
            String[] record = splt[splt.Length - 1].Split(new char[] { '*' });
            // Strips the "*" suffix from the last segment so the field name holds no record
            // number.
            splt[splt.Length - 1] = (splt[splt.Length - 1].Split(new char[] { '*' }))[0];

            this.FieldName = splt[splt.Length - 1];

            foreach (var str in splt)
            {
                Properties.Add(str);
            }
            if (record.Length == 2)
            {
                try
                {
                    // A plain number is one-based: "Field*3" gives record 2.
                    this.RecordNo = Convert.ToInt32(record[1]) - 1;
                }
                catch
                {
                    // Page form "Pv/p": v is a one-based offset and p records per page, so "P2/5"
                    // on page 3 gives 3*5+1 = 16.
                    if (record[1].Trim().ToUpper().StartsWith("P"))
                    {
                        int seitenTrenner = record[1].Trim().IndexOf("/", StringComparison.Ordinal);
                        int vonSeite = Convert.ToInt32(record[1].Trim().Substring(1, seitenTrenner - 1))-1;
                        int proSeite = Convert.ToInt32(record[1].Trim().Substring(seitenTrenner + 1));
                        this.RecordNo= (currentPage * proSeite) + vonSeite;
                    }
                }
            }

            // No suffix, or a suffix that cannot be parsed, falls back to the first record.
            if (!this.RecordNo.HasValue)
            {
                this.RecordNo = 0;
            }

        }

        public List<string> Properties = new List<string>();
        public string FieldName;
        public int? RecordNo;

      
    }
}
