using System.Collections.Generic;
using System.Text;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;

namespace JALVORO.Engine;

/// <summary>
/// Class for handling changes in the table object_jahr_rech on the server.
/// </summary>
internal class SQLCommanderObjektJahrRech : SQLCommander
{
    /// <summary>
    /// Constructor.
    /// </summary>
    private SQLCommanderObjektJahrRech(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        : base(record, devInfo, mobileOptions, dbSchema)
    {
    }

    /// <summary>
    /// Creates a new instance of SQLCommanderObjektJahrRech.
    /// </summary>
    public static new SQLCommanderObjektJahrRech NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
    {
        // Always build through this factory, because Initialize must run after construction.
        var result = new SQLCommanderObjektJahrRech(record, devInfo, mobileOptions, dbSchema);
        result.Initialize(record);
        return result;
    }

    /// <summary>
    /// Update internal!
    /// Create the update string SQL which can be used to update different table accessing by the iBS.mobile device.
    /// Some updates must be changed x versions of the mobile. Towards the end of a phase it is assumed 
    /// that we will have to support multiple iBS.Mobile versions for some time. For this we need a mechanism 
    /// to handle this by changing the updates on the server. For this reason we have the version number of the 
    /// client passed to the generation of the updates.
    /// </summary>
    protected override bool CreateSQLCommand(UpdateStates updState, string data, int? key, IList<SqlParameterData>? substitutions)
    {
        // Für Objekt_Jahr_Rech auf der mobilen App wollen wir nur update. Alle Inserts müssen in updates
        // umgewandelt werden.
        if (DevInfo.DbLoader.DieserAnwender.IsMobile && updState == UpdateStates.Insert)
        {
            // On mobile clients every insert becomes an update, so a row for the object and year
            // must already exist or nothing changes.
            return base.CreateSQLCommand(UpdateStates.Update, data, key, substitutions);
        }

        return base.CreateSQLCommand(updState, data, key, substitutions);
    }

    /// <summary>
    /// Gets the table name depending on the type of devices accessing the changes.
    /// Normal devices need support for new field Arbeitsstatus on the old table OBJEKT.
    /// The mobile accesses the table OBJEKT and since the table OBJEKT by iBS.mobil can hold 2 records
    /// on for deletion and one for update (This interface has been designed like this on service level).
    /// This ist the main reason for handling the differences for non mobile OBJEKT and OBJEKT_JAHR
    /// </summary>
    protected override string GetTableName(XmlDataRecord parser)
    {
        // Desktop changes go to OBJEKT_JAHR_RECH, while mobile changes go to OBJEKT.
        return !DevInfo.DbLoader.DieserAnwender.IsMobile ? "OBJEKT_JAHR_RECH" : "OBJEKT";
    }

    /// <summary>
    /// Defines the condition part of the sql statement to be used.
    /// </summary>
    protected override void DefineCondition(StringBuilder str, int? key, XmlDataRecord parser)
    {
        // Desktop rows are matched by key. Mobile rows are matched by object number and year,
        // which is a different column from the ID used in SQLCommanderObjektJahr.
        if (DevInfo.DbLoader.DieserAnwender.IsMobile == false)
        {
            str.AppendLine("WHERE ID = " + key);
        }
        else
        {
            str.AppendLine("WHERE NUMMER = " + parser.GetCommandParamName("OBJEKT"));
            str.AppendLine("AND JAHR = " + parser.GetCommandParamName("JAHR"));
        }
    }

    /// <summary>
    /// Überprüft ob die jeweiligen Datenfelder geupdatet werden dürfen, zum Beispiel darf das Primärschlüsselfeld
    /// durch eine Änderung nicht mitgeupdated werden.
    /// </summary>
    protected override bool IsUpdateable(SqlParameterData dataPair)
    {
        // JAHR is part of the mobile row identity, so it is never changed by an update.
        if (dataPair.Name.Equals("JAHR"))
        {
            return false;
        }

        // In der mobilen App ist Objektid der Primärschlüssel, deshalb darf 
        // Objektid nicht mit aktualisiert werden.
        if (DevInfo.DbLoader.DieserAnwender.IsMobile && dataPair.Name.Equals("ID"))
        {
            return false;
        }

        return base.IsUpdateable(dataPair);
    }
}
