/*
 * Turns one XML-encoded service-line change into at most one SQL command. Updates add nothing, and
 * deletes remove the sweep book row by key. Inserts and DoKeHrung call a stored procedure with a
 * positional argument list. Once the XML parses, CheckFieldSizes first sets fixed sizes on unsized
 * string values. The procedure is then picked from the update state and the database version, and
 * the employee argument may be rewritten into a literal placed by month. The finished command text
 * and the parsed record go to LoadCommandParams before the command is added, and NewInstance is
 * the only way to create and initialize an instance.
 */
#nullable disable
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    /// <summary>
    /// Derives from SQLCommanderKehrbuch, replaces CreateSQLCommand and adds the field size check.
    /// </summary>
    internal class SQLCommanderLeistung : SQLCommanderKehrbuch
    {
        /// <summary>
        /// Private, so NewInstance is the only way to get an instance. All arguments go unchanged
        /// to the base constructor.
        /// </summary>
        private SQLCommanderLeistung(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
          : base(record, devInfo, mobileOptions, dbSchema)
        {
        }

        public static SQLCommanderLeistung NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            var sqlCommanderLeistung = new SQLCommanderLeistung(record, devInfo, mobileOptions, dbSchema);
            // Initialize runs before the instance is returned, with the same record that was
            // passed to the constructor.
            sqlCommanderLeistung.Initialize(record);
            return sqlCommanderLeistung;
        }

        protected override bool CreateSQLCommand(
          UpdateStates updState,
          string data,
          int? key,
          IList<SqlParameterData> substitutions)
        {
            // Handles updates, deletes, inserts and DoKeHrung the same way as SQLCommanderKehrung,
            // but calls the service-line procedures instead.
            if (updState == UpdateStates.Update)
                return true;
            if (updState == UpdateStates.Delete)
            {
                // The key is appended to the text as it is. For example, key 7 gives DELETE FROM
                // Kehrbuch WHERE KBID=7.
                var sqlCommand = new SqlCommand("DELETE FROM Kehrbuch WHERE KBID=" + key);
                SqlCommands.Add(sqlCommand);
                return true;
            }
            var stringBuilder = new StringBuilder();
            var xmlDataRecord = new XmlDataRecord(CurrentTable, null, data);
            if (xmlDataRecord.XmlOk)
            {
                // This runs before any argument is written, so the sizes it sets are already in
                // the parsed value list when the record later goes to LoadCommandParams.
                CheckFieldSizes(xmlDataRecord);
                // INSERT_TELEISTUNG, which takes two extra arguments, is used only from database
                // version 22107 onwards and only when the record has both TERMINID and MONAT.
                bool useTeLeistung = DevInfo.DbLoader.DbVersion.DbVersion >= 22107 && xmlDataRecord.Contains("TERMINID") && xmlDataRecord.Contains("MONAT");
                // DoKeHrung calls CHANGE_LEISTUNG with the same first 30 arguments as
                // INSERT_LEISTUNG. Any other state writes no procedure line, but the argument list
                // below is still appended.
                if (updState == UpdateStates.DoKeHrung)
                    stringBuilder.AppendLine("EXECUTE PROCEDURE CHANGE_LEISTUNG (");
                else if (updState == UpdateStates.Insert)
                    stringBuilder.AppendLine(useTeLeistung ? "EXECUTE PROCEDURE INSERT_TELEISTUNG (" : "EXECUTE PROCEDURE INSERT_LEISTUNG (");
                string mitarbeiterParam = xmlDataRecord.GetCommandParamName("MITARBEITER");
                // A three-character parameter name is treated as a quoted single character. For a
                // month from 1 to 12, it is replaced by a quoted 12-space literal with that
                // character at the month's position. For other months, or if parsing fails, the
                // parameter name is kept.
                if (mitarbeiterParam?.Length == 3)
                {
                    try
                    {
                        // Index 1 is the character between the two quotes. For example, a value of
                        // 'K' with its quotes gives K.
                        char mitarbeiter = mitarbeiterParam[1];
                        // A missing or non-numeric MONAT value throws here, and the empty catch
                        // below keeps the original parameter name.
                        int monat = int.Parse(xmlDataRecord.GetValue("MONAT").ToString());
                        // For example, MONAT 3 puts the character in the third of the twelve
                        // spaces, while MONAT 0 or 13 leaves mitarbeiterParam as it was.
                        if (monat is >= 1 and <= 12)
                            mitarbeiterParam = "'            '".ChangeChar(mitarbeiter, monat);
                    }
                    catch
                    {
                    }
                }
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("OBJEKT") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("RAUCHFANG") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("FEUERSTAETTE") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KUNDE") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("PARTEIID") + ",");
                stringBuilder.AppendLine("'J',");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("JAHRESMODUS") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("JAHRNEXT") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRUNGPLAN") + ",");
                // The key fills the tenth argument, after KEHRUNGPLAN, just as in the sweep book
                // insert.
                stringBuilder.AppendLine(key.ToString() + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TARIF") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("JAHR") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("STK") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("GM") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("ZUSCHLAG") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("GEBZUSCHLAG") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("PAUSCHALE") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRUNG") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRINFO") + ",");
                // The employee value, rewritten or not, is the twentieth argument, between
                // KEHRINFO and PLANTAG.
                stringBuilder.AppendLine(mitarbeiterParam + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("PLANTAG") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRTAG") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("VERSUCHE") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("LFDNR") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("ERSCHWERNIS") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("BRENNSTOFF") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TEXT") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("RECHNUNGSTEXT") + ",");
                stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("BEZEICHNUNG") + ",");
                // The procedure's argument list ends with EXTRA, or, for INSERT_TELEISTUNG, with
                // EXTRA, MONAT and TERMINID.
                if (useTeLeistung && updState == UpdateStates.Insert)
                {
                    // Reached only for an insert with useTeLeistung, which gives 32 arguments.
                    // CHANGE_LEISTUNG keeps the 30-argument form even when useTeLeistung is true.
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("EXTRA") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("MONAT") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TERMINID") + ")");
                }
                else
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("EXTRA") + ")");
                // The text is complete at this point, so LoadCommandParams sees the whole argument
                // list.
                var sqlCommand = new SqlCommand(stringBuilder.ToString());
                LoadCommandParams(xmlDataRecord, sqlCommand);
                SqlCommands.Add(sqlCommand);
                // True means one command was added to SqlCommands.
                return true;
            }
            // When the XML cannot be parsed, no command is added and the result is false.
            return false;
        }

        /// <summary>
        /// Gives a fixed length to string parameters whose size is still 0, so these fields are not
        /// sent with size 0. Other fields are left unchanged.
        /// </summary>
        private void CheckFieldSizes(XmlDataRecord parser)
        {
            // Only string values whose size is still 0 are visited. A TARIF already sized 15 keeps
            // 15, while an unsized TARIF becomes 20.
            foreach (SqlParameterData sqlParameterData in parser.Valuelist.Where(p => p.DataTyp == DbType.String && p.Size == 0))
            {
                // Names are compared exactly and with case, so a field named text in lower case is
                // not resized. Names not listed here keep size 0.
                if (sqlParameterData.Name == "TEXT")
                    sqlParameterData.Size = 255;
                else if (sqlParameterData.Name == "RECHNUNGSTEXT")
                    sqlParameterData.Size = 255;
                else if (sqlParameterData.Name == "TARIF")
                    sqlParameterData.Size = 20;
                else if (sqlParameterData.Name == "BEZEICHNUNG")
                    sqlParameterData.Size = 80;
                else if (sqlParameterData.Name == "PLANTAG")
                    sqlParameterData.Size = 60;
                else if (sqlParameterData.Name == "KEHRTAG")
                    sqlParameterData.Size = 60;
            }
        }
    }
}
