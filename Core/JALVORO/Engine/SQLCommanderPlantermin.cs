/*
 * Turns a Plantermin change record into SQL commands, with separate paths for desktop and mobile
 * users. CreateSQLCommand does nothing for the None state and sends desktop deletes to the generic
 * SQLCommander handling. It builds a stored-procedure call for every other desktop change. Mobile
 * changes go to the base class after TAGESLISTE is renamed to TERMIN in the record data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;
using JALVORO.Engine;

namespace JALVORO.Engine;

/// <summary>
/// Diese Klasse handelt alle Updates von Planterminen ab.
/// </summary>
internal class SQLCommanderPlantermin : SQLCommander
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public SQLCommanderPlantermin(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        : base(record, devInfo, mobileOptions, dbSchema)
    {
    }

    /// <summary>
    /// Returns true when the change was handled or needed no command, and false only when the
    /// desktop XML could not be parsed; the None case adds nothing to SqlCommands.
    /// </summary>
    protected override bool CreateSQLCommand(UpdateStates updState, string data, int? key, IList<SqlParameterData>? substitutions)
    {
        switch (updState)
        {
            case UpdateStates.None:
                return true;
            // A desktop delete uses the generic base handling instead of the insert/update procedure.
            case UpdateStates.Delete when DevInfo.DbLoader.DieserAnwender.IsMobile == false:
                return base.CreateSQLCommand(updState, data, key, substitutions);
        }

        // Desktop inserts and updates both reach this branch and build the same
        // INSERTUPDATE_PLANTERMIN call, so the update state itself is not passed on to the
        // procedure.
        if (DevInfo.DbLoader.DieserAnwender.IsMobile == false)
        {
            StringBuilder insPlantermin = new StringBuilder();

            // Create parser to read the data.
            XmlDataRecord parser = new XmlDataRecord(CurrentTable, (short?)null, data);

            // Check validity
            if (parser.XmlOk)
            {
                // Insert command.
                insPlantermin.AppendLine("EXECUTE PROCEDURE INSERTUPDATE_PLANTERMIN (");
                // The arguments are positional, so this order must match the procedure's parameter
                // list; the key is written into the text as a literal, while every other value is
                // a named placeholder.
                insPlantermin.AppendLine(parser.GetCommandParamName("REFERENZID") + ",");
                insPlantermin.AppendLine(key + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("DATUM") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("OBJEKT") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("HK") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("MITARBEITER") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("MONAT") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("STERN") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("BEZEICHNUNG") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("TEXT") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("ZEIT") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("VONZEIT") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("BISZEIT") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("ERLEDIGTID") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("JAHR") + ",");
                insPlantermin.AppendLine(parser.GetCommandParamName("DRINGLICHKEIT") + ")");

                SqlCommand sqlCommand = new SqlCommand(insPlantermin.ToString());
                // The placeholders are filled from the same parser that produced their names, and
                // the finished command is then appended to SqlCommands.
                LoadCommandParams(parser, sqlCommand);
                SqlCommands.Add(sqlCommand);

                return true;
            }

            // Unparseable XML yields false and leaves SqlCommands unchanged.
            return false;
        }
        // Replace works on the whole data string, so every TAGESLISTE occurrence, including any
        // inside field values, becomes TERMIN before the base class reads it.
        return base.CreateSQLCommand(updState, data.Replace("TAGESLISTE", "TERMIN"), key, substitutions);
    }
}
