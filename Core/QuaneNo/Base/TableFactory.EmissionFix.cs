/*
 * Builds the description of the EMISSION table: the SQL text for reading, inserting, updating and
 * deleting rows, plus a typed parameter list that those statements bind by name. This part of the
 * partial TableFactory class adds one factory method. It keeps no state, so each call returns a
 * fresh description that does not depend on earlier calls. Reads take every column with SELECT *,
 * while writes name each column explicitly. A new database column therefore shows up in reads at
 * once, but is written only after it is added to the INSERT column list, the VALUES list, the
 * UPDATE SET list and Parameters together.
 */
using System;
using MeldaVex.DBConnection;
using System.Data;
using System.Text.Json;

namespace QuaneNo.Base;

public partial class TableFactory
{
    /// <summary>
    /// Creates and returns a new TableDescription on every call, so a caller may modify the
    /// returned object without affecting what later calls return. No SQL is run here; the method
    /// only assembles statement text and parameter metadata for code elsewhere to execute.
    /// </summary>
    public static TableDescription GetTableEmissionFix()
    {
		// The INSERT column list and its VALUES list are matched by position: the fifth column,
		// PRUEFER, takes the fifth value, @Pruefer. Inserting or removing an entry in only one of
		// the two lists shifts every later value into the wrong column. The UPDATE pairs each
		// column with its parameter by name, so its order is free. It both sets ID=@Id and filters
		// on WHERE ID=@Id with the same parameter, so a row's ID is rewritten with its own value
		// and cannot be changed through this statement. DELETE needs only @Id. Parameter names
		// here must match the placeholders spelled in the SQL.
		var t = new TableDescription("Emission")
		{
			SqlSelect = @"SELECT  * 
							FROM EMISSION",
            SqlInsert = @"INSERT INTO EMISSION (
							ID, OBJEKT, FEUERSTAETTE, DATUM, PRUEFER, BELASTUNG, ART, EM_ABGASTEMP, EM_HEIZRAUMTEMP, EM_CO2, EM_RUSSZAHL, EM_STAUBGEHALT, EM_O2, OELFREIHEIT, NOTIZ, EM_H2OTEMP, EM_DRUCK, EM_CO, EM_NOX, EM_COUNVERD, EM_NOUNVERD, OK, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, ANLASS, KESSELDICHT, REGELUNG, HEIZFLAECHE, ZUENDVORGANG, RAUCHGASKLAPPE, EXPLKLAPPE, RUSSBELAG, STROEMUNG, SCHIKANE, BELUEFTUNG, ENTLUEFTUNG, ROST, BRENNSTOFFOK, LRG, PROGRAMM, ZUSATZEINR, MESSGERAET1, MESSGERAET2, MESSGERAET3, VERLUST, VERLUSTMANUELL, VERBRAUCH, STRAHLUNG_JN, O2_BEZUG, RUSS1, RUSS2, RUSS3, EINHEIT, LASTCHANGEID, STRINGFELD, FRIST, TL_ABGASTEMP, TL_HEIZRAUMTEMP, TL_CO2, TL_O2, TL_DRUCK, TL_CO, TL_NOX, TL_COUNVERD, TL_NOUNVERD, TL_VERLUST, TL_H2OTEMP, SICHERHEITOK, VERBINDUNGSSTKOK, ARCHIVID, PDFID, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, HDBDATUM, HDBSTATUS, HDBERRMESS)
							VALUES (
							@Id, @Objekt, @Feuerstaette, @Datum, @Pruefer, @Belastung, @Art, @Em_abgastemp, @Em_heizraumtemp, @Em_co2, @Em_russzahl, @Em_staubgehalt, @Em_o2, @Oelfreiheit, @Notiz, @Em_h2otemp, @Em_druck, @Em_co, @Em_nox, @Em_counverd, @Em_nounverd, @Ok, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Anlass, @Kesseldicht, @Regelung, @Heizflaeche, @Zuendvorgang, @Rauchgasklappe, @Explklappe, @Russbelag, @Stroemung, @Schikane, @Belueftung, @Entlueftung, @Rost, @Brennstoffok, @Lrg, @Programm, @Zusatzeinr, @Messgeraet1, @Messgeraet2, @Messgeraet3, @Verlust, @Verlustmanuell, @Verbrauch, @Strahlung_jn, @O2_bezug, @Russ1, @Russ2, @Russ3, @Einheit, @Lastchangeid, @Stringfeld, @Frist, @Tl_abgastemp, @Tl_heizraumtemp, @Tl_co2, @Tl_o2, @Tl_druck, @Tl_co, @Tl_nox, @Tl_counverd, @Tl_nounverd, @Tl_verlust, @Tl_h2otemp, @Sicherheitok, @Verbindungsstkok, @Archivid, @Pdfid, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Hdbdatum, @Hdbstatus, @Hdberrmess)",
            SqlUpdate = @"UPDATE EMISSION SET
							ID=@Id, OBJEKT=@Objekt, FEUERSTAETTE=@Feuerstaette, DATUM=@Datum, PRUEFER=@Pruefer, BELASTUNG=@Belastung, ART=@Art, EM_ABGASTEMP=@Em_abgastemp, EM_HEIZRAUMTEMP=@Em_heizraumtemp, EM_CO2=@Em_co2, EM_RUSSZAHL=@Em_russzahl, EM_STAUBGEHALT=@Em_staubgehalt, EM_O2=@Em_o2, OELFREIHEIT=@Oelfreiheit, NOTIZ=@Notiz, EM_H2OTEMP=@Em_h2otemp, EM_DRUCK=@Em_druck, EM_CO=@Em_co, EM_NOX=@Em_nox, EM_COUNVERD=@Em_counverd, EM_NOUNVERD=@Em_nounverd, OK=@Ok, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, ANLASS=@Anlass, KESSELDICHT=@Kesseldicht, REGELUNG=@Regelung, HEIZFLAECHE=@Heizflaeche, ZUENDVORGANG=@Zuendvorgang, RAUCHGASKLAPPE=@Rauchgasklappe, EXPLKLAPPE=@Explklappe, RUSSBELAG=@Russbelag, STROEMUNG=@Stroemung, SCHIKANE=@Schikane, BELUEFTUNG=@Belueftung, ENTLUEFTUNG=@Entlueftung, ROST=@Rost, BRENNSTOFFOK=@Brennstoffok, LRG=@Lrg, PROGRAMM=@Programm, ZUSATZEINR=@Zusatzeinr, MESSGERAET1=@Messgeraet1, MESSGERAET2=@Messgeraet2, MESSGERAET3=@Messgeraet3, VERLUST=@Verlust, VERLUSTMANUELL=@Verlustmanuell, VERBRAUCH=@Verbrauch, STRAHLUNG_JN=@Strahlung_jn, O2_BEZUG=@O2_bezug, RUSS1=@Russ1, RUSS2=@Russ2, RUSS3=@Russ3, EINHEIT=@Einheit, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, FRIST=@Frist, TL_ABGASTEMP=@Tl_abgastemp, TL_HEIZRAUMTEMP=@Tl_heizraumtemp, TL_CO2=@Tl_co2, TL_O2=@Tl_o2, TL_DRUCK=@Tl_druck, TL_CO=@Tl_co, TL_NOX=@Tl_nox, TL_COUNVERD=@Tl_counverd, TL_NOUNVERD=@Tl_nounverd, TL_VERLUST=@Tl_verlust, TL_H2OTEMP=@Tl_h2otemp, SICHERHEITOK=@Sicherheitok, VERBINDUNGSSTKOK=@Verbindungsstkok, ARCHIVID=@Archivid, PDFID=@Pdfid, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, HDBDATUM=@Hdbdatum, HDBSTATUS=@Hdbstatus, HDBERRMESS=@Hdberrmess
							WHERE ID=@Id",
            SqlDelete = @"DELETE FROM EMISSION WHERE ID=@Id",
			AutoGenerateChangeSql = true,
            Parameters =
    {
        new SqlParameterData("@Id", DbType.Int32),
        new SqlParameterData("@Objekt", DbType.String, 10),
        new SqlParameterData("@Feuerstaette", DbType.String, 10),
        new SqlParameterData("@Datum", DbType.DateTime),
        new SqlParameterData("@Pruefer", DbType.Int32),
        new SqlParameterData("@Belastung", DbType.Single),
        new SqlParameterData("@Art", DbType.String, 40),
        new SqlParameterData("@Em_abgastemp", DbType.Single),
        new SqlParameterData("@Em_heizraumtemp", DbType.Single),
        new SqlParameterData("@Em_co2", DbType.Single),
        new SqlParameterData("@Em_russzahl", DbType.Int16),
        new SqlParameterData("@Em_staubgehalt", DbType.Single),
        new SqlParameterData("@Em_o2", DbType.Single),
        new SqlParameterData("@Oelfreiheit", DbType.String, 1),
        new SqlParameterData("@Notiz", DbType.String),
        new SqlParameterData("@Em_h2otemp", DbType.Single),
        new SqlParameterData("@Em_druck", DbType.Single),
        new SqlParameterData("@Em_co", DbType.Single),
        new SqlParameterData("@Em_nox", DbType.Single),
        new SqlParameterData("@Em_counverd", DbType.Single),
        new SqlParameterData("@Em_nounverd", DbType.Single),
        new SqlParameterData("@Ok", DbType.String, 1),
        new SqlParameterData("@Frei1", DbType.String, 255),
        new SqlParameterData("@Frei2", DbType.String, 255),
        new SqlParameterData("@Frei3", DbType.String, 255),
        new SqlParameterData("@Frei4", DbType.String, 255),
        new SqlParameterData("@Frei5", DbType.String, 255),
        new SqlParameterData("@Frei6", DbType.String, 255),
        new SqlParameterData("@Frei7", DbType.String, 255),
        new SqlParameterData("@Frei8", DbType.String, 255),
        new SqlParameterData("@Frei9", DbType.String, 255),
        new SqlParameterData("@Anlass", DbType.String, 255),
        new SqlParameterData("@Kesseldicht", DbType.String, 1),
        new SqlParameterData("@Regelung", DbType.String, 1),
        new SqlParameterData("@Heizflaeche", DbType.String, 1),
        new SqlParameterData("@Zuendvorgang", DbType.String, 1),
        new SqlParameterData("@Rauchgasklappe", DbType.String, 1),
        new SqlParameterData("@Explklappe", DbType.String, 1),
        new SqlParameterData("@Russbelag", DbType.String, 1),
        new SqlParameterData("@Stroemung", DbType.String, 1),
        new SqlParameterData("@Schikane", DbType.String, 1),
        new SqlParameterData("@Belueftung", DbType.String, 1),
        new SqlParameterData("@Entlueftung", DbType.String, 1),
        new SqlParameterData("@Rost", DbType.String, 1),
        new SqlParameterData("@Brennstoffok", DbType.String, 1),
        new SqlParameterData("@Lrg", DbType.String, 1),
        new SqlParameterData("@Programm", DbType.String, 1),
        new SqlParameterData("@Zusatzeinr", DbType.String, 1),
        new SqlParameterData("@Messgeraet1", DbType.Int32),
        new SqlParameterData("@Messgeraet2", DbType.Int32),
        new SqlParameterData("@Messgeraet3", DbType.Int32),
        new SqlParameterData("@Verlust", DbType.Single),
        new SqlParameterData("@Verlustmanuell", DbType.String, 1),
        new SqlParameterData("@Verbrauch", DbType.Single),
        new SqlParameterData("@Strahlung_jn", DbType.String, 1),
        new SqlParameterData("@O2_bezug", DbType.Single),
        new SqlParameterData("@Russ1", DbType.Int16),
        new SqlParameterData("@Russ2", DbType.Int16),
        new SqlParameterData("@Russ3", DbType.Int16),
        new SqlParameterData("@Einheit", DbType.Int16),
        new SqlParameterData("@Lastchangeid", DbType.Int32),
        new SqlParameterData("@Stringfeld", DbType.String),
        new SqlParameterData("@Frist", DbType.DateTime),
        new SqlParameterData("@Tl_abgastemp", DbType.Single),
        new SqlParameterData("@Tl_heizraumtemp", DbType.Single),
        new SqlParameterData("@Tl_co2", DbType.Single),
        new SqlParameterData("@Tl_o2", DbType.Single),
        new SqlParameterData("@Tl_druck", DbType.Single),
        new SqlParameterData("@Tl_co", DbType.Single),
        new SqlParameterData("@Tl_nox", DbType.Single),
        new SqlParameterData("@Tl_counverd", DbType.Single),
        new SqlParameterData("@Tl_nounverd", DbType.Single),
        new SqlParameterData("@Tl_verlust", DbType.Single),
        new SqlParameterData("@Tl_h2otemp", DbType.Single),
        new SqlParameterData("@Sicherheitok", DbType.String, 1),
        new SqlParameterData("@Verbindungsstkok", DbType.String, 1),
        new SqlParameterData("@Archivid", DbType.Int16),
        new SqlParameterData("@Pdfid", DbType.Int32),
        new SqlParameterData("@Fs_zug", DbType.Double),
        new SqlParameterData("@B01", DbType.String, 1),
        new SqlParameterData("@B02", DbType.String, 1),
        new SqlParameterData("@B03", DbType.String, 1),
        new SqlParameterData("@B04", DbType.String, 1),
        new SqlParameterData("@B05", DbType.String, 1),
        new SqlParameterData("@B06", DbType.String, 1),
        new SqlParameterData("@B07", DbType.String, 1),
        new SqlParameterData("@B08", DbType.String, 1),
        new SqlParameterData("@B09", DbType.String, 1),
        new SqlParameterData("@B10", DbType.String, 1),
        new SqlParameterData("@B11", DbType.String, 1),
        new SqlParameterData("@B12", DbType.String, 1),
        new SqlParameterData("@B13", DbType.String, 1),
        new SqlParameterData("@B14", DbType.String, 1),
        new SqlParameterData("@B15", DbType.String, 1),
        new SqlParameterData("@Z01", DbType.Single),
        new SqlParameterData("@Z02", DbType.Single),
        new SqlParameterData("@Z03", DbType.Single),
        new SqlParameterData("@Z04", DbType.Single),
        new SqlParameterData("@Z05", DbType.Single),
        new SqlParameterData("@Z06", DbType.Single),
        new SqlParameterData("@Z07", DbType.Single),
        new SqlParameterData("@Z08", DbType.Single),
        new SqlParameterData("@Z09", DbType.Single),
        new SqlParameterData("@Z10", DbType.Single),
        new SqlParameterData("@Z11", DbType.Single),
        new SqlParameterData("@Z12", DbType.Single),
        new SqlParameterData("@Z13", DbType.Single),
        new SqlParameterData("@Z14", DbType.Single),
        new SqlParameterData("@Z15", DbType.Single),
        new SqlParameterData("@Frei10", DbType.String, 255),
        new SqlParameterData("@Frei11", DbType.String, 255),
        new SqlParameterData("@Frei12", DbType.String, 255),
        new SqlParameterData("@Frei13", DbType.String, 255),
        new SqlParameterData("@Frei14", DbType.String, 255),
        new SqlParameterData("@Frei15", DbType.String, 255),
        new SqlParameterData("@Hdbdatum", DbType.DateTime),
        new SqlParameterData("@Hdbstatus", DbType.String, 1),
        new SqlParameterData("@Hdberrmess", DbType.String, 255),
    },
            ParameterCreated = true
        };
		// All properties, including the SQL text, the parameter list and both boolean flags, were
		// assigned in the object initializer above. The object is therefore returned exactly as
		// built, with nothing changed between construction and return.
		return t;
    }
}
