namespace PDF.Parser.Interfaces
{
    using System.Collections.Generic;
    using LorleVel;

    /// <summary>
    /// IParserTableControl.
    /// </summary>
    public interface IParserTableControl : IParserControl, IParserField, INamedItem
    {
        /// <summary>
        /// Draw Table.
        /// </summary>
        /// <param name="list">Draw List.</param>
        void DrawTable(List<DataItem> list);

        /// <summary>
        /// Draw Column.
        /// </summary>
        /// <param name="list">Data Item List.</param>
        void DrawColumn(List<DataItem> list);
    }
}
