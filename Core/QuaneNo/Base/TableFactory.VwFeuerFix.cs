/*
 * Builds the database description for the VW_FEUER table as one TableDescription object, assembled
 * inside a single object initializer and handed back to the caller. The select text reads every
 * column. The insert and update texts name their columns one by one, each bound to a named
 * placeholder. The Parameters collection gives each placeholder a DbType and, for most strings, a
 * maximum length, so the SQL texts and the parameter list have to be kept in step by hand. A
 * column added or removed must be changed in the INSERT column list, the VALUES list, the UPDATE
 * SET list and the Parameters entries together.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		//----------------------------------------------------------------------------------

		public static TableDescription GetTableVwFeuerFix()
		{
			// The description is built in one initializer. Parameters is filled through a
			// collection initializer, which adds to the collection the object already holds
			// instead of assigning a new one. The INSERT writes ID from @Id like any other column,
			// and the UPDATE also sets ID=@Id. The UPDATE and DELETE texts end at an open "WHERE "
			// with no condition of their own, so neither is a complete statement as stored.
			// Parameter entries follow the column order of the INSERT; string entries without a
			// length, such as @Notiz, carry no size limit in this list.
			TableDescription res = new("VwFeuer")
			{
				SqlSelect = @"SELECT  * 
							FROM VW_FEUER",
				SqlInsert = @"INSERT INTO VW_FEUER (
							OBJEKT, BEZEICHNUNG, ID, ANLAGENSTATUS, HDBBETRIEB, ANLNR, INSTALLATIONSFIRMA, AENDERUNGID, TYPBEZEICHNUNG, BEZ1, BEZ2, BEZ3, RAUCHFANG, PARTEIID, BETRIEB, NOTIZ, FAV, W_BAUJAHR, RUECKBRANDSICH, WASSERGEHALT, LUFTQUERSCHNITT, GERAETETYP, V_BAUJAHR, V_DURCHSATZ, T_NUMMER, T_BAUJAHR, T_GEFAESSE, T_VOLUMEN, T_TEMPWAECHTER, T_TAGESBEHAELTER, VB_INNENLICHTE, VB_ROHRGESAMT, VB_ROHRLAENGEWAAGRECHT, VB_BOGEN, T_BEHAELTERART, T_LAGERUNG, RAUCHGASUEBERW, W_LAGE, BESCHICKUNG, LUFTZUFUHR, WARMWASSER, HEIZUNG, VB_WAERMEDAEMMUNG, VB_PRUEFOEFFNUNG, VB_WAERMEERF, VB_PRUEFERF, ABSPERR, V_TYPE, W_TYPE, W_BAUART, NENNLEISTUNG_MIN, NENNLEISTUNG_MAX, NENNBELASTUNG_MIN, NENNBELASTUNG_MAX, DIMENSIONIERUNG, AUFSTELLUNG, LASTAUSGLEICH, V_DUESENGROESSE, V_DUESENWINKEL, WAERMEDAEMMUNG, WAERMESANIERT, REGELUNG_AUTO, KONDENSATABLAUF, REGELUNG_MAN, TEMPERATURGEFUEHRT, SOMMERWASSER, PRUEFBAR, PRUEFPFLICHT, BESCHICKUNGSART, ABZUG, LUFTVERBUND, VB_EINBAUTEN, VB_ANSCHLUSSHOEHE, RAUMGROESSE, BRENNSTOFF, KESSELART, BRENNERART, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, FREI16, FREI17, FREI18, FREI19, FREI20, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, ANLAGENNUMMER, DUESENFABR, EIGENPRUEFUNG, STRAHLUNG, V_DUESE, VB_ABGASSTUTZEN, VB_BAUART, VB_TYPE, VB_BAUSTOFF, KOORDINATEN1, KOORDINATEN2, KOORDINATEN3, KESSELHERSTELLER, BRENNERHERSTELLER, VBFIXVERLEGT, ALTANLAGE, STRINGFELD, OLDID, BRENNSTOFFART, BRENNSTOFFTYP, BRENNERTYP, CEZEICHEN, HERSTELLERNR, NAECHSTEPRUEFUNG, RRDURCHMESSER, RRLAENGE, VBFEUCHTEEMPF, VBDRUCKKLASSE, T_BAUSTOFF, AW_BEZEICHNUNG, AW_BAUSTOFF, AW_GROESSE, LT_BEZEICHNUNG, LT_BAUSTOFF, FD_BEZEICHNUNG, FD_FABRIKAT, HDBDATUM, HDBSTATUS, HDBERRMESS, BRENNSTOFFKENNUNG, BRENNSTOFFTEXT, BRENNSTOFFANZAHLKEHRUNGEN, BRENNSTOFFID, BRENNSTOFFBRENNSTOFFART, BRENNSTOFFKOEFFIZIENTEN, STOCKWERK, STOCKWERKID, EIGENTUEMERID, VERBRENNUNGSLUFT, KESAHERSTELLERID, KESATYPID, GUID, VBGUID, BEARBEITUNGDATUM, BEARBEITUNGKZ)
							VALUES (
							@Objekt, @Bezeichnung, @Id, @Anlagenstatus, @Hdbbetrieb, @Anlnr, @Installationsfirma, @Aenderungid, @Typbezeichnung, @Bez1, @Bez2, @Bez3, @Rauchfang, @Parteiid, @Betrieb, @Notiz, @Fav, @W_baujahr, @Rueckbrandsich, @Wassergehalt, @Luftquerschnitt, @Geraetetyp, @V_baujahr, @V_durchsatz, @T_nummer, @T_baujahr, @T_gefaesse, @T_volumen, @T_tempwaechter, @T_tagesbehaelter, @Vb_innenlichte, @Vb_rohrgesamt, @Vb_rohrlaengewaagrecht, @Vb_bogen, @T_behaelterart, @T_lagerung, @Rauchgasueberw, @W_lage, @Beschickung, @Luftzufuhr, @Warmwasser, @Heizung, @Vb_waermedaemmung, @Vb_pruefoeffnung, @Vb_waermeerf, @Vb_prueferf, @Absperr, @V_type, @W_type, @W_bauart, @Nennleistung_min, @Nennleistung_max, @Nennbelastung_min, @Nennbelastung_max, @Dimensionierung, @Aufstellung, @Lastausgleich, @V_duesengroesse, @V_duesenwinkel, @Waermedaemmung, @Waermesaniert, @Regelung_auto, @Kondensatablauf, @Regelung_man, @Temperaturgefuehrt, @Sommerwasser, @Pruefbar, @Pruefpflicht, @Beschickungsart, @Abzug, @Luftverbund, @Vb_einbauten, @Vb_anschlusshoehe, @Raumgroesse, @Brennstoff, @Kesselart, @Brennerart, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Frei16, @Frei17, @Frei18, @Frei19, @Frei20, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Anlagennummer, @Duesenfabr, @Eigenpruefung, @Strahlung, @V_duese, @Vb_abgasstutzen, @Vb_bauart, @Vb_type, @Vb_baustoff, @Koordinaten1, @Koordinaten2, @Koordinaten3, @Kesselhersteller, @Brennerhersteller, @Vbfixverlegt, @Altanlage, @Stringfeld, @Oldid, @Brennstoffart, @Brennstofftyp, @Brennertyp, @Cezeichen, @Herstellernr, @Naechstepruefung, @Rrdurchmesser, @Rrlaenge, @Vbfeuchteempf, @Vbdruckklasse, @T_baustoff, @Aw_bezeichnung, @Aw_baustoff, @Aw_groesse, @Lt_bezeichnung, @Lt_baustoff, @Fd_bezeichnung, @Fd_fabrikat, @Hdbdatum, @Hdbstatus, @Hdberrmess, @Brennstoffkennung, @Brennstofftext, @Brennstoffanzahlkehrungen, @Brennstoffid, @Brennstoffbrennstoffart, @Brennstoffkoeffizienten, @Stockwerk, @Stockwerkid, @Eigentuemerid, @Verbrennungsluft, @Kesaherstellerid, @Kesatypid, @Guid, @Vbguid, @Bearbeitungdatum, @Bearbeitungkz)",
				SqlUpdate = @"UPDATE VW_FEUER SET
							OBJEKT=@Objekt, BEZEICHNUNG=@Bezeichnung, ID=@Id, ANLAGENSTATUS=@Anlagenstatus, HDBBETRIEB=@Hdbbetrieb, ANLNR=@Anlnr, INSTALLATIONSFIRMA=@Installationsfirma, AENDERUNGID=@Aenderungid, TYPBEZEICHNUNG=@Typbezeichnung, BEZ1=@Bez1, BEZ2=@Bez2, BEZ3=@Bez3, RAUCHFANG=@Rauchfang, PARTEIID=@Parteiid, BETRIEB=@Betrieb, NOTIZ=@Notiz, FAV=@Fav, W_BAUJAHR=@W_baujahr, RUECKBRANDSICH=@Rueckbrandsich, WASSERGEHALT=@Wassergehalt, LUFTQUERSCHNITT=@Luftquerschnitt, GERAETETYP=@Geraetetyp, V_BAUJAHR=@V_baujahr, V_DURCHSATZ=@V_durchsatz, T_NUMMER=@T_nummer, T_BAUJAHR=@T_baujahr, T_GEFAESSE=@T_gefaesse, T_VOLUMEN=@T_volumen, T_TEMPWAECHTER=@T_tempwaechter, T_TAGESBEHAELTER=@T_tagesbehaelter, VB_INNENLICHTE=@Vb_innenlichte, VB_ROHRGESAMT=@Vb_rohrgesamt, VB_ROHRLAENGEWAAGRECHT=@Vb_rohrlaengewaagrecht, VB_BOGEN=@Vb_bogen, T_BEHAELTERART=@T_behaelterart, T_LAGERUNG=@T_lagerung, RAUCHGASUEBERW=@Rauchgasueberw, W_LAGE=@W_lage, BESCHICKUNG=@Beschickung, LUFTZUFUHR=@Luftzufuhr, WARMWASSER=@Warmwasser, HEIZUNG=@Heizung, VB_WAERMEDAEMMUNG=@Vb_waermedaemmung, VB_PRUEFOEFFNUNG=@Vb_pruefoeffnung, VB_WAERMEERF=@Vb_waermeerf, VB_PRUEFERF=@Vb_prueferf, ABSPERR=@Absperr, V_TYPE=@V_type, W_TYPE=@W_type, W_BAUART=@W_bauart, NENNLEISTUNG_MIN=@Nennleistung_min, NENNLEISTUNG_MAX=@Nennleistung_max, NENNBELASTUNG_MIN=@Nennbelastung_min, NENNBELASTUNG_MAX=@Nennbelastung_max, DIMENSIONIERUNG=@Dimensionierung, AUFSTELLUNG=@Aufstellung, LASTAUSGLEICH=@Lastausgleich, V_DUESENGROESSE=@V_duesengroesse, V_DUESENWINKEL=@V_duesenwinkel, WAERMEDAEMMUNG=@Waermedaemmung, WAERMESANIERT=@Waermesaniert, REGELUNG_AUTO=@Regelung_auto, KONDENSATABLAUF=@Kondensatablauf, REGELUNG_MAN=@Regelung_man, TEMPERATURGEFUEHRT=@Temperaturgefuehrt, SOMMERWASSER=@Sommerwasser, PRUEFBAR=@Pruefbar, PRUEFPFLICHT=@Pruefpflicht, BESCHICKUNGSART=@Beschickungsart, ABZUG=@Abzug, LUFTVERBUND=@Luftverbund, VB_EINBAUTEN=@Vb_einbauten, VB_ANSCHLUSSHOEHE=@Vb_anschlusshoehe, RAUMGROESSE=@Raumgroesse, BRENNSTOFF=@Brennstoff, KESSELART=@Kesselart, BRENNERART=@Brennerart, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, FREI16=@Frei16, FREI17=@Frei17, FREI18=@Frei18, FREI19=@Frei19, FREI20=@Frei20, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, ANLAGENNUMMER=@Anlagennummer, DUESENFABR=@Duesenfabr, EIGENPRUEFUNG=@Eigenpruefung, STRAHLUNG=@Strahlung, V_DUESE=@V_duese, VB_ABGASSTUTZEN=@Vb_abgasstutzen, VB_BAUART=@Vb_bauart, VB_TYPE=@Vb_type, VB_BAUSTOFF=@Vb_baustoff, KOORDINATEN1=@Koordinaten1, KOORDINATEN2=@Koordinaten2, KOORDINATEN3=@Koordinaten3, KESSELHERSTELLER=@Kesselhersteller, BRENNERHERSTELLER=@Brennerhersteller, VBFIXVERLEGT=@Vbfixverlegt, ALTANLAGE=@Altanlage, STRINGFELD=@Stringfeld, OLDID=@Oldid, BRENNSTOFFART=@Brennstoffart, BRENNSTOFFTYP=@Brennstofftyp, BRENNERTYP=@Brennertyp, CEZEICHEN=@Cezeichen, HERSTELLERNR=@Herstellernr, NAECHSTEPRUEFUNG=@Naechstepruefung, RRDURCHMESSER=@Rrdurchmesser, RRLAENGE=@Rrlaenge, VBFEUCHTEEMPF=@Vbfeuchteempf, VBDRUCKKLASSE=@Vbdruckklasse, T_BAUSTOFF=@T_baustoff, AW_BEZEICHNUNG=@Aw_bezeichnung, AW_BAUSTOFF=@Aw_baustoff, AW_GROESSE=@Aw_groesse, LT_BEZEICHNUNG=@Lt_bezeichnung, LT_BAUSTOFF=@Lt_baustoff, FD_BEZEICHNUNG=@Fd_bezeichnung, FD_FABRIKAT=@Fd_fabrikat, HDBDATUM=@Hdbdatum, HDBSTATUS=@Hdbstatus, HDBERRMESS=@Hdberrmess, BRENNSTOFFKENNUNG=@Brennstoffkennung, BRENNSTOFFTEXT=@Brennstofftext, BRENNSTOFFANZAHLKEHRUNGEN=@Brennstoffanzahlkehrungen, BRENNSTOFFID=@Brennstoffid, BRENNSTOFFBRENNSTOFFART=@Brennstoffbrennstoffart, BRENNSTOFFKOEFFIZIENTEN=@Brennstoffkoeffizienten, STOCKWERK=@Stockwerk, STOCKWERKID=@Stockwerkid, EIGENTUEMERID=@Eigentuemerid, VERBRENNUNGSLUFT=@Verbrennungsluft, KESAHERSTELLERID=@Kesaherstellerid, KESATYPID=@Kesatypid, GUID=@Guid, VBGUID=@Vbguid, BEARBEITUNGDATUM=@Bearbeitungdatum, BEARBEITUNGKZ=@Bearbeitungkz
							WHERE ",
				SqlDelete = @"DELETE FROM VW_FEUER WHERE ",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
					new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 10),
					new SqlParameterData("@Id", System.Data.DbType.Int32),
					new SqlParameterData("@Anlagenstatus", System.Data.DbType.String, 1),
					new SqlParameterData("@Hdbbetrieb", System.Data.DbType.String, 3),
					new SqlParameterData("@Anlnr", System.Data.DbType.String, 20),
					new SqlParameterData("@Installationsfirma", System.Data.DbType.Int32),
					new SqlParameterData("@Aenderungid", System.Data.DbType.Int32),
					new SqlParameterData("@Typbezeichnung", System.Data.DbType.String, 255),
					new SqlParameterData("@Bez1", System.Data.DbType.String, 255),
					new SqlParameterData("@Bez2", System.Data.DbType.String, 255),
					new SqlParameterData("@Bez3", System.Data.DbType.String, 255),
					new SqlParameterData("@Rauchfang", System.Data.DbType.String, 10),
					new SqlParameterData("@Parteiid", System.Data.DbType.Int32),
					new SqlParameterData("@Betrieb", System.Data.DbType.Int16),
					new SqlParameterData("@Notiz", System.Data.DbType.String),
					new SqlParameterData("@Fav", System.Data.DbType.String, 1),
					new SqlParameterData("@W_baujahr", System.Data.DbType.Int16),
					new SqlParameterData("@Rueckbrandsich", System.Data.DbType.String),
					new SqlParameterData("@Wassergehalt", System.Data.DbType.Single),
					new SqlParameterData("@Luftquerschnitt", System.Data.DbType.Single),
					new SqlParameterData("@Geraetetyp", System.Data.DbType.String, 10),
					new SqlParameterData("@V_baujahr", System.Data.DbType.Int16),
					new SqlParameterData("@V_durchsatz", System.Data.DbType.Single),
					new SqlParameterData("@T_nummer", System.Data.DbType.String, 255),
					new SqlParameterData("@T_baujahr", System.Data.DbType.Int16),
					new SqlParameterData("@T_gefaesse", System.Data.DbType.Int16),
					new SqlParameterData("@T_volumen", System.Data.DbType.Single),
					new SqlParameterData("@T_tempwaechter", System.Data.DbType.String, 1),
					new SqlParameterData("@T_tagesbehaelter", System.Data.DbType.String, 1),
					new SqlParameterData("@Vb_innenlichte", System.Data.DbType.Single),
					new SqlParameterData("@Vb_rohrgesamt", System.Data.DbType.Single),
					new SqlParameterData("@Vb_rohrlaengewaagrecht", System.Data.DbType.Single),
					new SqlParameterData("@Vb_bogen", System.Data.DbType.String, 255),
					new SqlParameterData("@T_behaelterart", System.Data.DbType.String, 255),
					new SqlParameterData("@T_lagerung", System.Data.DbType.String, 255),
					new SqlParameterData("@Rauchgasueberw", System.Data.DbType.String, 255),
					new SqlParameterData("@W_lage", System.Data.DbType.String, 255),
					new SqlParameterData("@Beschickung", System.Data.DbType.String, 255),
					new SqlParameterData("@Luftzufuhr", System.Data.DbType.String, 4),
					new SqlParameterData("@Warmwasser", System.Data.DbType.String, 1),
					new SqlParameterData("@Heizung", System.Data.DbType.String, 1),
					new SqlParameterData("@Vb_waermedaemmung", System.Data.DbType.String, 1),
					new SqlParameterData("@Vb_pruefoeffnung", System.Data.DbType.String, 1),
					new SqlParameterData("@Vb_waermeerf", System.Data.DbType.String, 1),
					new SqlParameterData("@Vb_prueferf", System.Data.DbType.String, 1),
					new SqlParameterData("@Absperr", System.Data.DbType.String, 1),
					new SqlParameterData("@V_type", System.Data.DbType.String, 40),
					new SqlParameterData("@W_type", System.Data.DbType.String, 40),
					new SqlParameterData("@W_bauart", System.Data.DbType.String, 10),
					new SqlParameterData("@Nennleistung_min", System.Data.DbType.Single),
					new SqlParameterData("@Nennleistung_max", System.Data.DbType.Single),
					new SqlParameterData("@Nennbelastung_min", System.Data.DbType.Single),
					new SqlParameterData("@Nennbelastung_max", System.Data.DbType.Single),
					new SqlParameterData("@Dimensionierung", System.Data.DbType.String, 10),
					new SqlParameterData("@Aufstellung", System.Data.DbType.String, 10),
					new SqlParameterData("@Lastausgleich", System.Data.DbType.String, 1),
					new SqlParameterData("@V_duesengroesse", System.Data.DbType.Single),
					new SqlParameterData("@V_duesenwinkel", System.Data.DbType.Single),
					new SqlParameterData("@Waermedaemmung", System.Data.DbType.String, 1),
					new SqlParameterData("@Waermesaniert", System.Data.DbType.String, 1),
					new SqlParameterData("@Regelung_auto", System.Data.DbType.String, 1),
					new SqlParameterData("@Kondensatablauf", System.Data.DbType.String, 1),
					new SqlParameterData("@Regelung_man", System.Data.DbType.String, 1),
					new SqlParameterData("@Temperaturgefuehrt", System.Data.DbType.String, 1),
					new SqlParameterData("@Sommerwasser", System.Data.DbType.String, 1),
					new SqlParameterData("@Pruefbar", System.Data.DbType.String, 1),
					new SqlParameterData("@Pruefpflicht", System.Data.DbType.String, 1),
					new SqlParameterData("@Beschickungsart", System.Data.DbType.String, 1),
					new SqlParameterData("@Abzug", System.Data.DbType.String, 1),
					new SqlParameterData("@Luftverbund", System.Data.DbType.String, 10),
					new SqlParameterData("@Vb_einbauten", System.Data.DbType.String, 255),
					new SqlParameterData("@Vb_anschlusshoehe", System.Data.DbType.Single),
					new SqlParameterData("@Raumgroesse", System.Data.DbType.Single),
					new SqlParameterData("@Brennstoff", System.Data.DbType.String, 255),
					new SqlParameterData("@Kesselart", System.Data.DbType.String, 255),
					new SqlParameterData("@Brennerart", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei1", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei2", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei3", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei4", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei5", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei6", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei7", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei8", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei9", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei10", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei11", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei12", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei13", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei14", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei15", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei16", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei17", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei18", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei19", System.Data.DbType.String, 255),
					new SqlParameterData("@Frei20", System.Data.DbType.String, 255),
					new SqlParameterData("@Z01", System.Data.DbType.Single),
					new SqlParameterData("@Z02", System.Data.DbType.Single),
					new SqlParameterData("@Z03", System.Data.DbType.Single),
					new SqlParameterData("@Z04", System.Data.DbType.Single),
					new SqlParameterData("@Z05", System.Data.DbType.Single),
					new SqlParameterData("@Z06", System.Data.DbType.Single),
					new SqlParameterData("@Z07", System.Data.DbType.Single),
					new SqlParameterData("@Z08", System.Data.DbType.Single),
					new SqlParameterData("@Z09", System.Data.DbType.Single),
					new SqlParameterData("@Z10", System.Data.DbType.Single),
					new SqlParameterData("@Z11", System.Data.DbType.Single),
					new SqlParameterData("@Z12", System.Data.DbType.Single),
					new SqlParameterData("@Z13", System.Data.DbType.Single),
					new SqlParameterData("@Z14", System.Data.DbType.Single),
					new SqlParameterData("@Z15", System.Data.DbType.Single),
					new SqlParameterData("@B01", System.Data.DbType.String, 1),
					new SqlParameterData("@B02", System.Data.DbType.String, 1),
					new SqlParameterData("@B03", System.Data.DbType.String, 1),
					new SqlParameterData("@B04", System.Data.DbType.String, 1),
					new SqlParameterData("@B05", System.Data.DbType.String, 1),
					new SqlParameterData("@B06", System.Data.DbType.String, 1),
					new SqlParameterData("@B07", System.Data.DbType.String, 1),
					new SqlParameterData("@B08", System.Data.DbType.String, 1),
					new SqlParameterData("@B09", System.Data.DbType.String, 1),
					new SqlParameterData("@B10", System.Data.DbType.String, 1),
					new SqlParameterData("@B11", System.Data.DbType.String, 1),
					new SqlParameterData("@B12", System.Data.DbType.String, 1),
					new SqlParameterData("@B13", System.Data.DbType.String, 1),
					new SqlParameterData("@B14", System.Data.DbType.String, 1),
					new SqlParameterData("@B15", System.Data.DbType.String, 1),
					new SqlParameterData("@Anlagennummer", System.Data.DbType.String, 15),
					new SqlParameterData("@Duesenfabr", System.Data.DbType.String, 255),
					new SqlParameterData("@Eigenpruefung", System.Data.DbType.String, 1),
					new SqlParameterData("@Strahlung", System.Data.DbType.Single),
					new SqlParameterData("@V_duese", System.Data.DbType.String, 40),
					new SqlParameterData("@Vb_abgasstutzen", System.Data.DbType.Single),
					new SqlParameterData("@Vb_bauart", System.Data.DbType.String, 255),
					new SqlParameterData("@Vb_type", System.Data.DbType.String, 255),
					new SqlParameterData("@Vb_baustoff", System.Data.DbType.String, 255),
					new SqlParameterData("@Koordinaten1", System.Data.DbType.Int16),
					new SqlParameterData("@Koordinaten2", System.Data.DbType.Int16),
					new SqlParameterData("@Koordinaten3", System.Data.DbType.Int16),
					new SqlParameterData("@Kesselhersteller", System.Data.DbType.String, 255),
					new SqlParameterData("@Brennerhersteller", System.Data.DbType.String, 255),
					new SqlParameterData("@Vbfixverlegt", System.Data.DbType.String, 1),
					new SqlParameterData("@Sortfeuer", System.Data.DbType.String, 0),
					new SqlParameterData("@Altanlage", System.Data.DbType.String, 1),
					new SqlParameterData("@Stringfeld", System.Data.DbType.String),
					new SqlParameterData("@Oldid", System.Data.DbType.Int32),
					new SqlParameterData("@Brennstoffart", System.Data.DbType.String, 1),
					new SqlParameterData("@Brennstofftyp", System.Data.DbType.String, 2),
					new SqlParameterData("@Brennertyp", System.Data.DbType.String, 1),
					new SqlParameterData("@Cezeichen", System.Data.DbType.String, 40),
					new SqlParameterData("@Herstellernr", System.Data.DbType.String, 40),
					new SqlParameterData("@Aggregatszustand", System.Data.DbType.String, 4),
					new SqlParameterData("@Brennwert", System.Data.DbType.String, 0),
					new SqlParameterData("@Naechstepruefung", System.Data.DbType.DateTime),
					new SqlParameterData("@Rrdurchmesser", System.Data.DbType.Single),
					new SqlParameterData("@Rrlaenge", System.Data.DbType.Single),
					new SqlParameterData("@Vbfeuchteempf", System.Data.DbType.String, 1),
					new SqlParameterData("@Vbdruckklasse", System.Data.DbType.String, 2),
					new SqlParameterData("@T_baustoff", System.Data.DbType.String, 255),
					new SqlParameterData("@Aw_bezeichnung", System.Data.DbType.String, 255),
					new SqlParameterData("@Aw_baustoff", System.Data.DbType.String, 255),
					new SqlParameterData("@Aw_groesse", System.Data.DbType.Single),
					new SqlParameterData("@Lt_bezeichnung", System.Data.DbType.String, 255),
					new SqlParameterData("@Lt_baustoff", System.Data.DbType.String, 255),
					new SqlParameterData("@Fd_bezeichnung", System.Data.DbType.String, 255),
					new SqlParameterData("@Fd_fabrikat", System.Data.DbType.String, 255),
					new SqlParameterData("@Hdbdatum", System.Data.DbType.DateTime),
					new SqlParameterData("@Hdbstatus", System.Data.DbType.String, 1),
					new SqlParameterData("@Hdberrmess", System.Data.DbType.String, 255),
					new SqlParameterData("@Brennstoffkennung", System.Data.DbType.String, 2),
					new SqlParameterData("@Brennstofftext", System.Data.DbType.String, 40),
					new SqlParameterData("@Brennstoffanzahlkehrungen", System.Data.DbType.Int16),
					new SqlParameterData("@Brennstoffid", System.Data.DbType.Int32),
					new SqlParameterData("@Brennstoffbrennstoffart", System.Data.DbType.String, 1),
					new SqlParameterData("@Brennstoffkoeffizienten", System.Data.DbType.String),
					new SqlParameterData("@Stockwerk", System.Data.DbType.Int16),
					new SqlParameterData("@Stockwerkid", System.Data.DbType.Int32),
					new SqlParameterData("@Eigentuemerid", System.Data.DbType.Int32),
					new SqlParameterData("@Verbrennungsluft", System.Data.DbType.String, 255),
					new SqlParameterData("@Kesaherstellerid", System.Data.DbType.Int32),
					new SqlParameterData("@Kesatypid", System.Data.DbType.Int32),
					new SqlParameterData("@Guid", System.Data.DbType.String, 38),
					new SqlParameterData("@Vbguid", System.Data.DbType.String, 38),
					new SqlParameterData("@Bearbeitungdatum", System.Data.DbType.DateTime),
					new SqlParameterData("@Bearbeitungkz", System.Data.DbType.String, 2),
				},
				ParameterCreated = true
			};
			// Each call builds and returns a fresh TableDescription; nothing here caches it, so
			// changes a caller makes to the returned object do not carry over to the next call.
			return res;
		}

		//----------------------------------------------------------------------------------

	}
}
