/*
 * Turns one XML-encoded change of a sweep book record into at most one SQL command, chosen by the
 * update state. NewInstance runs the private constructor and then the inherited Initialize with
 * the same record, so callers only ever get an initialized object. CreateSQLCommand overrides the
 * base hook. Deletes use only the key. Inserts, DoKeHrung and Check first parse the XML, write the
 * procedure's arguments by position, and then hand the parsed record and the command to
 * LoadCommandParams. The month argument chosen from MobOpt and MobOpt itself end both the
 * DoKeHrung call and the insert call.
 */
#nullable disable
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    /// <summary>
    /// Derives from SQLCommander and replaces only how a single change becomes a command.
    /// </summary>
    internal class SQLCommanderKehrung : SQLCommander
    {
        /// <summary>
        /// Private, so NewInstance is the only way to get an instance. All arguments go unchanged
        /// to the base constructor.
        /// </summary>
        private SQLCommanderKehrung(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
          : base(record, devInfo, mobileOptions, dbSchema)
        {
        }

        public static SQLCommanderKehrung NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            var sqlCommanderKehrung = new SQLCommanderKehrung(record, devInfo, mobileOptions, dbSchema);
            // Initialize runs after construction and before the object is handed out, and it gets
            // the same record that was passed to the constructor.
            sqlCommanderKehrung.Initialize(record);
            return sqlCommanderKehrung;
        }

        /// <summary>
        /// Updates are accepted and ignored. A delete removes the sweep book row by KBID. Insert,
        /// DoKeHrung and Check each call a stored procedure.
        /// </summary>
        protected override bool CreateSQLCommand(
          UpdateStates updState,
          string data,
          int? key,
          IList<SqlParameterData> substitutions)
        {
            // An update counts as success but leaves SqlCommands unchanged.
            if (updState == UpdateStates.Update)
                return true;
            if (updState == UpdateStates.Delete)
            {
                // This runs without parsing the XML, so the delete depends only on the key.
                var sqlCommand = new SqlCommand("DELETE FROM Kehrbuch WHERE KBID=" + key);
                SqlCommands.Add(sqlCommand);
                return true;
            }
            var stringBuilder = new StringBuilder();
            // CurrentTable tells the parser which table the XML belongs to. GetCommandParamName
            // below then gives the text to place for each named field.
            var xmlDataRecord = new XmlDataRecord(CurrentTable, null, data);
            // When the XML cannot be parsed, the result is false and no command is added.
            if (xmlDataRecord.XmlOk)
            {
                // KEHRMONAT is used only when the record has that field and neither of the two low
                // bits of MobOpt is set. For example, MobOpt 4 uses KEHRMONAT, while MobOpt 5 uses
                // MONAT.
                string monatParam = xmlDataRecord.Contains("KEHRMONAT") && (MobOpt & 3) == 0
                  ? xmlDataRecord.GetCommandParamName("KEHRMONAT")
                  : xmlDataRecord.GetCommandParamName("MONAT");
                // KEHRUNG_EINTRAGEN takes nine arguments by position: the key, TERMINID, DATUM,
                // MITARBEITER, the chosen month, KEHRSYMBOL, INFOSYMBOL, STATUSID and MobOpt. The
                // lines below must stay in this order.
                if (updState == UpdateStates.DoKeHrung)
                {
                    stringBuilder.AppendLine("EXECUTE PROCEDURE KEHRUNG_EINTRAGEN (");
                    // The key and MobOpt are written straight into the statement text. The other
                    // values are passed as named parameters from the XML.
                    stringBuilder.AppendLine(key.ToString() + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TERMINID") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("DATUM") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("MITARBEITER") + ",");
                    stringBuilder.AppendLine(monatParam + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRSYMBOL") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("INFOSYMBOL") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("STATUSID") + ",");
                    stringBuilder.AppendLine(MobOpt.ToString() + ")");
                }
                else if (updState == UpdateStates.Insert)
                {
                    // INSERT_KEHRLEISTUNG takes 37 positional arguments. The key is the tenth,
                    // after KEHRUNGPLAN, and the last eight match the DoKeHrung call, including
                    // the month choice and MobOpt.
                    stringBuilder.AppendLine("EXECUTE PROCEDURE INSERT_KEHRLEISTUNG (");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("OBJEKT") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("RAUCHFANG") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("FEUERSTAETTE") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KUNDE") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("PARTEIID") + ",");
                    // The activation flag is always 'J' for inserted service lines.
                    stringBuilder.AppendLine("'J',");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("JAHRESMODUS") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("JAHRNEXT") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRUNGPLAN") + ",");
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
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("PLANTAG") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRTAG") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("VERSUCHE") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("LFDNR") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("ERSCHWERNIS") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("BRENNSTOFF") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TEXT") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("RECHNUNGSTEXT") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("BEZEICHNUNG") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("EXTRA") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TERMINID") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("DATUM") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("MITARBEITER") + ",");
                    stringBuilder.AppendLine(monatParam + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("KEHRSYMBOL") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("INFOSYMBOL") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("STATUSID") + ",");
                    stringBuilder.AppendLine(MobOpt.ToString() + ")");
                }
                else if (updState == UpdateStates.Check)
                {
                    // CHECK_KEHRUNG_EINGETRAGEN takes four arguments: the key, then OBJEKT, TARIF
                    // and JAHR from the record.
                    stringBuilder.AppendLine("EXECUTE PROCEDURE CHECK_KEHRUNG_EINGETRAGEN (");
                    stringBuilder.AppendLine(key.ToString() + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("OBJEKT") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("TARIF") + ",");
                    stringBuilder.AppendLine(xmlDataRecord.GetCommandParamName("JAHR") + ")");
                }
                // Any state other than the three handled here gives a statement with no text.
                var sqlCommand = new SqlCommand(stringBuilder.ToString());
                // Parameters are loaded only after the full text is built, so every placeholder
                // written above is already in the command text when the parsed record is applied
                // to it.
                LoadCommandParams(xmlDataRecord, sqlCommand);
                SqlCommands.Add(sqlCommand);
                // True here means a command was added, even when its text is empty.
                return true;
            }
            return false;
        }
    }
}
