namespace PDF.Parser.Interfaces
{
    using System;
    using LorleVel;

    /// <summary>
    /// IParserTextControl.
    /// </summary>
    public interface IParserTextControl : IParserControl, IParserField, INamedItem
    {
        /// <summary>
        /// Unit text that goes with the value of the text field.
        /// </summary>
        string Unit { get; set; }

        /// <summary>
        /// Display Error Message.
        /// </summary>
        /// <param name="e">Exception.</param>
        void ValidationError(Exception e);
    }
}
