/*
 * Registers named SQL descriptions for blob-bearing tables (XML log, data files, e-pen pages and
 * their PDFs, and a Befund archive lookup) in a TableCollection, where callers later fetch them by
 * name. Each entry gets its select and condition texts, whichever insert, update and delete
 * statements it supports, and a typed parameter list. Entries differ in which statements they
 * define, so a caller must not assume every entry supports every operation.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace JALVORO.Engine;

internal class TablesBlobdata : TableCollection
{
    #region consts.

    public const string SQL_INSERTXMLLOG = "INSERT INTO XMLLOG (Datum, XML) VALUES (@Datum, @Xml)";

    #endregion

    #region c'tor

    public TablesBlobdata()
    {
        // XMLLOG defines select, a date-range condition and insert only, with no update or delete;
        // both range bounds are inclusive, so with Vondatum on day 1 and Bisdatum on day 3, rows
        // stamped exactly at either bound are returned.
        var xmlLog = this.AddNewItem("XMLLOG");
        xmlLog.SqlSelect = "SELECT ID, Datum, Xml FROM XMLLOG";
        xmlLog.SqlCondition = "WHERE Datum>=@Vondatum AND Datum<=@Bisdatum";
        xmlLog.SqlInsert = "INSERT INTO XMLLOG (Datum, Xml) VALUES (@Datum, @Xml)";
        xmlLog.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
        xmlLog.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
        xmlLog.Parameters.Add(new SqlParameterData("@Vondatum", DbType.DateTime));
        xmlLog.Parameters.Add(new SqlParameterData("@Bisdatum", DbType.DateTime));
        xmlLog.Parameters.Add(new SqlParameterData("@Xml", DbType.String));

        // DATEN has full insert, update and delete keyed by ID; the insert lists ID explicitly, so
        // the caller supplies the key rather than the database.
        var rezDaten = this.AddNewItem("DATEN");
        rezDaten.SqlSelect = "SELECT ID, Objekt, Datum, Blobtyp, Name, Extension, Data, Steuer FROM DATEN";
        rezDaten.SqlCondition = "WHERE ID=@Id";
        rezDaten.SqlUpdate = "UPDATE DATEN SET Objekt=@Objekt, Datum=@Datum, Blobtyp=@Blobtyp, Name=@Name, Extension=@Extension, Data=@Data, Steuer=@Steuer WHERE ID=@Id";
        rezDaten.SqlInsert = @"INSERT INTO DATEN (ID, Objekt, Datum, Blobtyp, Name, Extension, Data, Steuer)
                             VALUES (@Id, @Objekt, @Datum, @Blobtyp, @Name, @Extension, @Data, @Steuer)";
        rezDaten.SqlDelete = "DELETE FROM Daten WHERE ID=@Id";
        rezDaten.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
        // The lengths cap Objekt and Extension at 10 characters and Name at 255, while Data and
        // Steuer are bound as binary blobs.
        rezDaten.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
        rezDaten.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
        rezDaten.Parameters.Add(new SqlParameterData("@Blobtyp", DbType.Int32));
        rezDaten.Parameters.Add(new SqlParameterData("@Name", DbType.String, 255));
        rezDaten.Parameters.Add(new SqlParameterData("@Extension", DbType.String, 10));
        rezDaten.Parameters.Add(new SqlParameterData("@Data", DbType.Binary));
        rezDaten.Parameters.Add(new SqlParameterData("@Steuer", DbType.Binary));

        // BEFUND_ARCHIVID is read-only and carries its ID filter inside the select text itself, so
        // no separate SqlCondition is set.
        var archivId = this.AddNewItem("BEFUND_ARCHIVID");
        archivId.SqlSelect = "SELECT ArchivId, Dateiname FROM Befund WHERE Id=@Id";
        archivId.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));

        // The select aliases Daten_Epen_ID as ID, so readers find the page key under ID like in
        // the other entries.
        var datenEpen = this.AddNewItem("EPEN");
        datenEpen.SqlSelect = @"SELECT Daten_Epen_ID ID, Daten_Epen_PDF_ID, Page_ID, Objekt_NR, Seite_Datum, Seite_Nr,
                                    Merge_Hash, XML, PNG, Objekt, TerminID, Datum, Status  
                             FROM DATEN_EPEN";
        // Here @Id is compared with the PDF id, so one select returns every page of a PDF, whereas
        // in the update and delete below @Id targets a single page row.
        datenEpen.SqlCondition = "WHERE Daten_Epen_PDF_ID=@Id";
        datenEpen.SqlUpdate = @"UPDATE DATEN_EPEN 
                           SET Daten_Epen_PDF_ID=@Datenepenpdfid, Page_ID=@Pageid, Objekt_NR=@Objektnr, Seite_Datum=@Seitedatum, Seite_Nr=@Seitenr,
                                    Merge_Hash=@Mergehash, XML=@Xmldata, PNG=@Png, Objekt=@Objekt, TerminID=@Terminid, Datum=@Datum, Status=@Status
                           WHERE Daten_Epen_Id=@Id";
        // Parameter names differ from column names, for example the XML column binds @Xmldata and
        // Page_ID binds @Pageid, so a new column needs matching names in both the statement and
        // the Parameters list.
        datenEpen.SqlInsert = @"INSERT INTO DATEN_EPEN 
                             (Daten_Epen_ID, Daten_Epen_PDF_ID, Page_ID, Objekt_NR, Seite_Datum, Seite_Nr,
                              Merge_Hash, XML, PNG, Objekt, TerminID, Datum, Status)
                      VALUES (@Id, @Datenepenpdfid, @Pageid, @Objektnr, @Seitedatum, @Seitenr,
                               @Mergehash, @Xmldata, @Png, @Objekt, @Terminid, @Datum, @Status)";
        datenEpen.SqlDelete = "DELETE FROM DATEN_EPEN WHERE Daten_Epen_Id=@Id";
        datenEpen.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
        datenEpen.Parameters.Add(new SqlParameterData("@Datenepenpdfid", DbType.Int32));
        datenEpen.Parameters.Add(new SqlParameterData("@Terminid", DbType.Int32));
        datenEpen.Parameters.Add(new SqlParameterData("@Pageid", DbType.String, 32));
        datenEpen.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
        datenEpen.Parameters.Add(new SqlParameterData("@Objektnr", DbType.String, 10));
        datenEpen.Parameters.Add(new SqlParameterData("@Seitedatum", DbType.DateTime));
        datenEpen.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
        datenEpen.Parameters.Add(new SqlParameterData("@Seitenr", DbType.Int32));
        datenEpen.Parameters.Add(new SqlParameterData("@Mergehash", DbType.String, 100));
        datenEpen.Parameters.Add(new SqlParameterData("@Xmldata", DbType.Binary));
        datenEpen.Parameters.Add(new SqlParameterData("@Png", DbType.Binary));
        // Status is bound as a 16-bit integer, unlike the other numeric fields, which are Int32.
        datenEpen.Parameters.Add(new SqlParameterData("@Status", DbType.Int16));

        // EPENPDF stores one PDF blob per Daten_Epen_PDF_ID with full insert, update and delete,
        // and the key again comes from the caller; EPEN rows point at it through the same id.
        var datenEpenPdf = this.AddNewItem("EPENPDF");
        datenEpenPdf.SqlSelect = @"SELECT Daten_Epen_PDF_ID ID, PDF 
                             FROM DATEN_EPEN_PDF";
        datenEpenPdf.SqlCondition = "WHERE Daten_Epen_PDF_ID=@Id";
        datenEpenPdf.SqlInsert = "INSERT INTO DATEN_EPEN_PDF (DATEN_EPEN_PDF_ID, PDF) VALUES (@Id, @Pdf)";
        datenEpenPdf.SqlUpdate = "UPDATE DATEN_EPEN_PDF SET PDF=@Pdf WHERE DATEN_EPEN_PDF_ID=@Id";
        datenEpenPdf.SqlDelete = "DELETE FROM DATEN_EPEN_PDF WHERE DATEN_EPEN_PDF_ID=@Id";
        datenEpenPdf.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
        datenEpenPdf.Parameters.Add(new SqlParameterData("@Pdf", DbType.Binary));

    }

    #endregion
}
