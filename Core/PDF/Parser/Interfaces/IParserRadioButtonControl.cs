namespace PDF.Parser.Interfaces
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using LorleVel;

    /// <summary>
    /// ParserRadioButtonControl.
    /// </summary>
    public interface IParserRadioButtonControl : IParserControl, IParserField, INamedItem
    {
        /// <summary>
        /// Names of radio button options that are shown but cannot be chosen; being observable lets
        /// the control react when entries are added or removed.
        /// </summary>
        ObservableCollection<string> DisabledRbs { get; set; }

        /// <summary>
        /// Get a collection of strings.
        /// </summary>
        /// <returns>String collection of the radiobutton.</returns>
        IList<string> GetItems();
    }
}
