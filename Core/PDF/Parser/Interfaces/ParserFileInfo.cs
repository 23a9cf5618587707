using LorleVel;
using System.Collections.Generic;

namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// An class with information regarding of the created output pdf
    /// </summary>
    public class ParserFileInfo
    {
        /// <summary>
        /// Despite the name, holds one of three kinds: formular, existing file or marked.
        /// </summary>
        public ParserFileInfoType IsFormular { get; set; }

        /// <summary>
        /// Destination rules to store the pdf
        /// </summary>
        public IParserDestination Destination { get; set; }

        /// <summary>
        /// Additional information from table
        /// </summary>
        public Dictionary<string,object> Properties { get; set; }

        /// <summary>
        /// Parser Sucess CANCELLED == ABORTED
        /// </summary>
        public ParserSucess Success { get; set; }

        /// <summary>
        /// Error info during parsing if exists
        /// </summary>
        public string ErrorInfo { get; set; }

        /// <summary>
        /// Name of the formular that was filled
        /// only valid if IsFormular true
        /// </summary>
        public string FormularName { get; set; }

        /// <summary>
        /// The filename in the formulars database
        /// </summary>
        public string OpenPDFFileName { get; set; }

        /// <summary>
        /// The used object while parsing
        /// </summary>
        public IBefundParams MasterRec { get; set; }
    }

    /// <summary>
    /// Flags if the output is a formular or an exisiting file
    /// </summary>
    public enum ParserFileInfoType
    {
        /// <summary>
        /// The order fixes the underlying numbers (0, 1, 2); reordering changes stored or compared
        /// values.
        /// </summary>
        IsFormular, IsExistingFile, Marked,
        // the names the parsers and views use for the same kinds
        Form = IsFormular, FORMULAR = IsFormular, PDF = IsExistingFile
    }
}
