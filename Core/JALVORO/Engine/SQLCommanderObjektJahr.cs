using System;
using System.Collections.Generic;
using System.Text;
using LorleVel;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;
using JALVORO.Engine;

namespace JALVORO.Engine;

/// <summary>
/// Class for handling a change in the table object_jahr on the server.
/// </summary>
internal class SQLCommanderObjektJahr : SQLCommander
{
    /// <summary>
    /// Instance of the changed object.
    /// </summary>
    private Tuple<int, short?, string, string>? changedObjekt;

    /// <summary>
    /// Constructor.
    /// </summary>
    private SQLCommanderObjektJahr(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        : base(record, devInfo, mobileOptions, dbSchema)
    {
    }

    /// <summary>
    /// Gets the changedObjekt.
    /// </summary>
    public Tuple<int, short?, string, string>? ChangedObjekt { get { return this.changedObjekt; } }

    /// <summary>
    /// Creates a new instance of SQLCommanderObjektJahr.
    /// </summary>
    public static new SQLCommanderObjektJahr NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
    {
        // Always build through this factory, because Initialize must run after construction.
        var result = new SQLCommanderObjektJahr(record, devInfo, mobileOptions, dbSchema);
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
        // Table 50 on a mobile client has its inserts turned into updates, since the row is
        // expected to exist already.
        if (this.CurrentTable.TableId == 50)
        {
            if (this.DevInfo.DbLoader.DieserAnwender.IsMobile && updState == UpdateStates.Insert)
            {
                return base.CreateSQLCommand(UpdateStates.Update, data, key, substitutions);
            }
        }
        return base.CreateSQLCommand(updState, data, key, substitutions);
    }

    /// <summary>
    /// Records the object id, year and both status values of a table 50 change so callers can read
    /// them through ChangedObjekt. It always returns true, so a parse failure never blocks the
    /// update.
    /// </summary>
    protected override bool InternalHandleFields(XmlDataRecord parser, int? key)
    {
        try
        {
            if (parser.TableId != 50)
            {
                return true;
            }

            string? arbeitstatus = null;
            string? terminstatus = null;
            int objektId = 0;
            foreach (var item in parser.Valuelist)
            {
                if (item.Name.Equals("OBJEKTID"))
                {
                    // A missing or non-numeric OBJEKTID throws here and is swallowed by the catch,
                    // leaving changedObjekt unset.
                    objektId = int.Parse(item.Value!.ToString()!);
                }

                if (item.Name.Equals("ARBEITSSTATUS"))
                {
                    arbeitstatus = (string?)item.Value;
                }

                if (item.Name.Equals("TERMINSTATUS"))
                {
                    terminstatus = (string?)item.Value;
                }
            }


            // An id of zero or less means no usable OBJEKTID, so no changed object is recorded.
            if (objektId > 0)
            {
                this.changedObjekt = new Tuple<int, short?, string?, string?>(objektId, parser.Jahr, arbeitstatus, terminstatus);
            }
            return true;
        }
        catch
        {
            // Any failure while reading the fields is ignored on purpose, and the update still
            // goes ahead.
            return true;
        }
    }

    /// <summary>
    /// Gets the table name depending on the type of devices accessing the changes.
    /// Normal devices need support for new field Arbeitsstatus on the old table OBJEKT.
    /// The mobile accesses the table OBJEKT and since the table OBJEKT by iBS.mobile can hold 2 records
    /// on for deletion and one for update (This interface has been designed like this on service level).
    /// This ist the main reason for handling the differences for non mobile OBJEKT and OBJEKT_JAHR
    /// </summary>
    protected override string GetTableName(XmlDataRecord parser)
    {
        // Desktop changes go to OBJEKT_JAHR, while mobile changes go to OBJEKT.
        return !this.DevInfo.DbLoader.DieserAnwender.IsMobile ? "OBJEKT_JAHR" : "OBJEKT";
    }


    /// <summary>
    /// Defines the condition part of the sql statement to be used.
    /// </summary>
    protected override void DefineCondition(StringBuilder str, int? key, XmlDataRecord parser)
    {
        // The key identifies the row for desktop clients and for table 48. Other mobile rows are
        // found by object id and year together.
        if (DevInfo.DbLoader.DieserAnwender.IsMobile == false || parser.TableId == 48)
        {
            str.AppendLine("WHERE ID = " + key);
        }
        else
        {
            str.AppendLine("WHERE ID = " + parser.GetCommandParamName("OBJEKTID"));
            str.AppendLine("AND JAHR = " + parser.GetCommandParamName("JAHR"));
        }
    }

    /// <summary>
    /// Überprüft ob die jeweiligen Datenfelder geupdatet werden dürfen, zum Beispiel darf das Primärschlüsselfeld
    /// durch eine Änderung nicht mitgeupdated werden.
    /// </summary>
    protected override bool IsUpdateable(SqlParameterData dataPair)
    {
        // JAHR is part of the row identity, so it is never changed by an update.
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
