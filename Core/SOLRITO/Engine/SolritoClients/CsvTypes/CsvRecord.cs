using System.Collections.Generic;
using System.Globalization;

namespace SOLRITO.Engine.SolritoClients.CsvTypes
{
    /// <summary>One line of a CSV export: values separated by ';', numbers in the export's culture, dates dd.MM.yyyy.</summary>
    public class CsvRecord(CultureInfo culture)
    {
        private readonly List<string> felder = [];

        public CsvRecord Add(object wert)
        {
            string text = wert switch
            {
                null => "",
                DateTime d => d.ToString("dd.MM.yyyy", culture),
                float f => f.ToString("0.##", culture),
                double f => f.ToString("0.##", culture),
                decimal f => f.ToString("0.##", culture),
                _ => wert.ToString(),
            };
            // A separator or line break inside a value would shift the columns.
            felder.Add(text.Replace(';', ',').Replace('\r', ' ').Replace('\n', ' ').Trim());
            return this;
        }

        public override string ToString() => string.Join(";", felder);
    }
}
