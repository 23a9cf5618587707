namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// ParserFileInfoType.
    /// </summary>
    public enum ParserFileInfoType
    {
        /// <summary>
        /// PDF.
        /// </summary>
        PDF,

        /// <summary>
        /// FORMULAR.
        /// </summary>
        FORMULAR,

        /// <summary>
        /// SC.
        /// </summary>
        SC,
    }
}
