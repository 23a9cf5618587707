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
    }
}
