/*
 * Defines the SQL and parameters for three queries used by the appointment sync: staff members,
 * appointments with their sync state, and appointments marked deleted for a calendar. Two further
 * statements record a sync state and update LastSync. They are plain text whose placeholders are
 * replaced by string substitution rather than bound.
 */
using System;
using QuaneNo.Base;
using QuaneNo.Records;
using MeldaVex.DBConnection;

namespace GOOGLESync.Engine
{
  class TablesTerminSync : TableCollection
  {
    #region Template

    /// <summary>
    /// Its three placeholders are replaced with text by DataModulTermine before it runs.
    /// </summary>
    public const string SQL_APPLY_GOOGLESYNC = "EXECUTE PROCEDURE APPLYGOOGLESYNC (@Calendarid, @Terminid, @State)";
    public const string SQL_APPLY_SYNC = "UPDATE GoogleCalendar SET LastSync=@Lastsync WHERE Id=@Calendarid";
    #endregion

    public TablesTerminSync() : base()
    {
      ///Tabelle mitarbeiter
      TableDescription tableMitarbeiter = AddNewItem("MITARBEITER");
      tableMitarbeiter.AutoLoad = true;
      // Name is built by the database function u_Str2Name from title, first name and surname.
      tableMitarbeiter.SqlSelect = @"SELECT M.ID, Bezeichnung, u_Str2Name(P.Titel, P.Vorname, P.NAME1) Name
                  FROM Mitarbeiter M
                  JOIN Person P ON M.Person = P.ID";
      tableMitarbeiter.PrimaryKey = "ID";
      tableMitarbeiter.SqlOrder = "ORDER BY Bezeichnung";
      tableMitarbeiter.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
      tableMitarbeiter.Parameters.Add(new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 1));

      ///Termintabelle
      // Setze die TableDescription

      TableDescription tableTermin = AddNewItem("TERMINE");
      tableTermin.AutoLoad = true;
      tableTermin.Tablename = "TERMIN";
      // The GOOGLESYNC join is limited to @Calendarid, so STATE is the appointment's state for
      // that calendar only, and it is null when that calendar has no entry.
      tableTermin.SqlSelect = @"SELECT T.ID, T.Datum, T.Objekt, T.HK, T.Mitarbeiter, T.Termintyp, T.Bezeichnung, T.Text, T.Zeit, T.VonZeit, T.BisZeit, T.ParteiId, T.ErledigtID, 
                 W.LfdNr, W.WgsNr, W.Stiege, W.Geschoss, 
                 P.Titel, P.Vorname, P.Name1,
                 C.STATE,
                 TT.Kategorie TextTermintyp,
                 Pe.Id PersonID, Pe.Vorname, Pe.Name1, Pe.Name2, Pe.Anrede, Pe.Titel, Pe.Name2, A.Strasse, Pe.Hnr, Pe.Hnrtxt, Ort.PLZ, Ort.Ort
                 FROM Termin T
                 LEFT JOIN GOOGLESYNC C ON T.ID=C.TerminID AND C.GoogleID=@Calendarid
                 LEFT JOIN Objekt O ON T.Objekt=O.Nummer
                 LEFT JOIN Person Pe ON O.Bewohner=Pe.ID
                 LEFT JOIN Adresse A ON Pe.Adresse=A.ID
                 LEFT JOIN Ort ON A.Ort=Ort.ID
                 LEFT JOIN Termintypen TT ON T.Termintyp=TT.ID
                 LEFT JOIN Partei W ON W.ID=T.ParteiID
                 LEFT JOIN Person P ON W.Person=P.ID";
      // Selects one staff member's appointments from @Datum up to, but not including, 365 days
      // later. Appointments with a sync state of 0 or less, or of 256 or more, are skipped, while
      // rows with no sync entry are kept.
      tableTermin.SqlCondition = "WHERE T.Mitarbeiter=@Mitarbeiter AND T.Datum>=@Datum  AND T.Datum<@Datum+365  AND (C.STATE IS NULL OR (C.State>0 AND C.State<256))";
      tableTermin.SqlOrder = "ORDER BY T.Datum";
      tableTermin.PrimaryKey = "ID";
      // Objekt and Termintyp are not updated; only the date, staff member, texts and times change.
      tableTermin.SqlUpdate = @"UPDATE Termin SET Datum=@Datum, Mitarbeiter=@Mitarbeiter, Bezeichnung=@Bezeichnung, Text=@Text,
                             Zeit=@Zeit, VonZeit=@Vonzeit, BisZeit=@Biszeit
                             WHERE ID=@Id";
      tableTermin.SqlInsert = @"INSERT INTO Termin(ID, Objekt, Datum, Bezeichnung, Mitarbeiter, Termintyp, Text, Monat)
                                     VALUES (GEN_ID(G$ID, 1), @Objekt, @Datum, @Bezeichnung, @Mitarbeiter, @Termintyp, @Text, @Monat)";
      tableTermin.SqlDelete = "DELETE FROM Termin WHERE ID=@Id";

      tableTermin.TableId = 1073;
      // Person fields start at column 22 counted from 0: ID is 0, TextTermintyp is 21 and PersonID
      // is 22.
      tableTermin.AddSubTable(new TableDescription("PERSON") { AutoGenerateChangeSql = true, RecordType = typeof(RecPerson), FirstFieldIndex = 22, FieldPrefix = "PERSON" });

      tableTermin.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
      tableTermin.Parameters.Add(new SqlParameterData("@Calendarid", System.Data.DbType.Int32));
      tableTermin.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10));
      tableTermin.Parameters.Add(new SqlParameterData("@Datum", System.Data.DbType.DateTime));
      tableTermin.Parameters.Add(new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 255));
      tableTermin.Parameters.Add(new SqlParameterData("@Mitarbeiter", System.Data.DbType.String, 1));
      tableTermin.Parameters.Add(new SqlParameterData("@Termintyp", System.Data.DbType.Int16));
      tableTermin.Parameters.Add(new SqlParameterData("@Vonzeit", System.Data.DbType.Int16));
      tableTermin.Parameters.Add(new SqlParameterData("@Biszeit", System.Data.DbType.Int16));
      tableTermin.Parameters.Add(new SqlParameterData("@Zeit", System.Data.DbType.Int16));
      tableTermin.Parameters.Add(new SqlParameterData("@Text", System.Data.DbType.String, 255));
      tableTermin.Parameters.Add(new SqlParameterData("@Monat", System.Data.DbType.Int16));


      ///Gelöschte Termine
      TableDescription deletedTermine = AddNewItem("DELETEDTERMINE");
      deletedTermine.AutoLoad = true;
      deletedTermine.Tablename = "GOOGLESYNC";
      deletedTermine.SqlSelect = "Select TerminID ID FROM GoogleSync";
      // Only sync rows with state 4 for the given calendar are listed, each returning the
      // appointment id as ID.
      deletedTermine.SqlCondition = "WHERE State=4 and GoogleID = @Calendarid";
      deletedTermine.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
      deletedTermine.Parameters.Add(new SqlParameterData("@Calendarid", System.Data.DbType.Int32));
    }
  }
}
