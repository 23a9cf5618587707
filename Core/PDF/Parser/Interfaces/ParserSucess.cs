namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// ParserSucess.
    /// </summary>
    public enum ParserSucess
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Open.
        /// </summary>
        Open,

        /// <summary>
        /// Progress.
        /// </summary>
        Progress,

        /// <summary>
        /// Created.
        /// </summary>
        Created,

        /// <summary>
        /// Error.
        /// </summary>
        Error,

        /// <summary>
        /// NoRecord.
        /// </summary>
        NoRecord,

        /// <summary>
        /// Moved Back.
        /// </summary>
        MovedBack,

        /// <summary>
        /// Pdf Created.
        /// </summary>
        PdfCreated,

        /// <summary>
        /// Saving the filled document failed; Failed: writing the values to the database failed.
        /// </summary>
        SaveError,
        Failed,
        OK_Big,

        // the names the parsers, data modules and views use for the outcomes above
        Save = Created, OK = Created, IsFormular = Created, DatabaseError = NoRecord,
        Saved = PdfCreated, PdfWritten = PdfCreated, SUCCESS_MOVE_DONT_SET = PdfCreated,
        FileWritten = MovedBack, SUCCESS_MOVE = MovedBack,
    }
}
