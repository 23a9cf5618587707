/*
 * Adds a Bezeichnung string to RecPerson and fills it from the BEZEICHNUNG column, passing every
 * other column on to the base loader.
 */
using System.Text;
using System.Data;

namespace QuaneNo.Records
{
    public class RecordMitarbeiter : RecPerson
    {
        private string bezeichnung;

        public string Bezeichnung 
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            if (propName == "BEZEICHNUNG")
            {
                // Read with GetString, with no fallback default.
                bezeichnung = reader.GetString(index);
                return true;
            }
            return base.LoadProperty(reader, propName, index);
        }
    }
}
