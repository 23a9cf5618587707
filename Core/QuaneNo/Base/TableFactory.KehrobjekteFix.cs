/*
 * Builds the description of the KEHROBJEKTE table that the rest of TableFactory hands out: one
 * SELECT, one INSERT, an UPDATE and a DELETE, plus a typed parameter for every placeholder those
 * statements use. The method is static and returns a new TableDescription on each call, so callers
 * never share one instance. The UPDATE and DELETE texts end with an open "WHERE ", which is not
 * valid SQL on its own, so whoever runs them has to append the row condition first. The INSERT
 * column list, its VALUES placeholders, the UPDATE SET pairs and the Parameters entries all name
 * the same fields, so a column that is added, renamed or dropped has to change in all four places
 * together.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		/// <summary>
		/// Returns a new TableDescription each time it is called, built entirely from constant text
		/// and constant parameter definitions, and it reads no state and takes no arguments. A
		/// caller that changes the returned object, for example by adding parameters or completing
		/// the WHERE text, changes only its own copy. The next call starts again from these
		/// definitions.
		/// </summary>
		public static TableDescription GetTableKehrobjekteFix()
		{
			// The constructor gets the mixed-case name "Kehrobjekte", while every SQL string uses
			// the upper-case table name KEHROBJEKTE. SELECT * returns the columns in the table's
			// own order, not in the order of the INSERT list, so reading a result by position
			// depends on the table definition and reading by name does not. In Parameters, each
			// placeholder is paired with a DbType, and for strings an optional third argument
			// gives a length. For example, "@Plz" is String with 6, "@Iban" is String with 34, and
			// "@Selektion" is String with 1024. Freitext, Text, Vereinbarung, Kehrplantext and
			// Mitarbeiternotiz are strings given no length at all. Numeric fields use Int16,
			// Int32, Single or Double, and the date fields use DateTime. A type or length changed
			// here should match the column it feeds, and ParameterCreated is set to true only
			// after this list has been filled in by the initializer.
			return new TableDescription("Kehrobjekte")
			{
				SqlSelect = @"SELECT  * 
							FROM KEHROBJEKTE",
				SqlInsert = @"INSERT INTO KEHROBJEKTE (
							NUMMER, OBJEKT, KUNDE, ID, BEWOHNER, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, MITARBEITER2, MITARBEITER3, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, ROUTE2, ROUTE3, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, KTMAIL, HK, AKTIVIERT, JAHR, OBJEKTART, INTERNEBEZEICHNUNG, PERADRESSE, KEHRKUNDE, VONZEIT, BISZEIT, SAMMELNR, TITELNAME, NAME1, NAME2, NAME3, VORNAME, TITEL, ANREDE, ADRESSEID, VORWAHL, TEL1, TEL2, TEL3, SMSINDEX, EMAIL, EMAIL2, EMAILPERMISSION, BLZ, KTONR, IBAN, FAX, STRASSE, HNR, HNRTXT, ADRESSE, GEBIET, ORTID, PLZ, ORT, STAAT, ORTGEMEINDENR, BEZIRK, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, KENNFARBE, FBJAHR, FBART, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, INSKETCHCHIM, BEARBEITUNGDATUM, BEARBEITUNGKZ)
							VALUES (
							@Nummer, @Objekt, @Kunde, @Id, @Bewohner, @Preisklasse, @Bearbeitung, @Aliquot, @Firma, @Modus, @Kehrbuch, @Mitarbeiter, @Mitarbeiter2, @Mitarbeiter3, @Wegzeit, @Pauschalbetrag, @Abrechnen, @Suchcode, @Freitext, @Baujahr, @Geohoehe, @Objekttyp, @Besitzer, @Objgeb, @Kehrkarte, @Text, @Aufnahme, @Jahresabschluss, @Route, @Route2, @Route3, @Quittierung, @Gemeindenr, @Drucktermine, @Feuerbeschau, @Messung, @Vereinbarung, @Druckkehrtermine, @Ktmail, @Hk, @Aktiviert, @Jahr, @Objektart, @Internebezeichnung, @Peradresse, @Kehrkunde, @Vonzeit, @Biszeit, @Sammelnr, @Titelname, @Name1, @Name2, @Name3, @Vorname, @Titel, @Anrede, @Adresseid, @Vorwahl, @Tel1, @Tel2, @Tel3, @Smsindex, @Email, @Email2, @Emailpermission, @Blz, @Ktonr, @Iban, @Fax, @Strasse, @Hnr, @Hnrtxt, @Adresse, @Gebiet, @Ortid, @Plz, @Ort, @Staat, @Ortgemeindenr, @Bezirk, @Selektion, @Letztertermin1, @Letztertermin2, @Letztertermin3, @Letztertermin4, @Letztertermin5, @Letztertermin6, @Letztertermin7, @Kennfarbe, @Fbjahr, @Fbart, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Bestelldatum, @Bestellung1, @Bestellung2, @Bestellung3, @Bestellung4, @Subdir, @Subdircreated, @Kehrplanankunde, @Terminanmerkung, @Kehrplantext, @Wunschtag, @Mitarbeiternotiz, @Insketchchim, @Bearbeitungdatum, @Bearbeitungkz)",
				SqlUpdate = @"UPDATE KEHROBJEKTE SET
							NUMMER=@Nummer, OBJEKT=@Objekt, KUNDE=@Kunde, ID=@Id, BEWOHNER=@Bewohner, PREISKLASSE=@Preisklasse, BEARBEITUNG=@Bearbeitung, ALIQUOT=@Aliquot, FIRMA=@Firma, MODUS=@Modus, KEHRBUCH=@Kehrbuch, MITARBEITER=@Mitarbeiter, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, WEGZEIT=@Wegzeit, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, SUCHCODE=@Suchcode, FREITEXT=@Freitext, BAUJAHR=@Baujahr, GEOHOEHE=@Geohoehe, OBJEKTTYP=@Objekttyp, BESITZER=@Besitzer, OBJGEB=@Objgeb, KEHRKARTE=@Kehrkarte, TEXT=@Text, AUFNAHME=@Aufnahme, JAHRESABSCHLUSS=@Jahresabschluss, ROUTE=@Route, ROUTE2=@Route2, ROUTE3=@Route3, QUITTIERUNG=@Quittierung, GEMEINDENR=@Gemeindenr, DRUCKTERMINE=@Drucktermine, FEUERBESCHAU=@Feuerbeschau, MESSUNG=@Messung, VEREINBARUNG=@Vereinbarung, DRUCKKEHRTERMINE=@Druckkehrtermine, KTMAIL=@Ktmail, HK=@Hk, AKTIVIERT=@Aktiviert, JAHR=@Jahr, OBJEKTART=@Objektart, INTERNEBEZEICHNUNG=@Internebezeichnung, PERADRESSE=@Peradresse, KEHRKUNDE=@Kehrkunde, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, SAMMELNR=@Sammelnr, TITELNAME=@Titelname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, VORNAME=@Vorname, TITEL=@Titel, ANREDE=@Anrede, ADRESSEID=@Adresseid, VORWAHL=@Vorwahl, TEL1=@Tel1, TEL2=@Tel2, TEL3=@Tel3, SMSINDEX=@Smsindex, EMAIL=@Email, EMAIL2=@Email2, EMAILPERMISSION=@Emailpermission, BLZ=@Blz, KTONR=@Ktonr, IBAN=@Iban, FAX=@Fax, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, ADRESSE=@Adresse, GEBIET=@Gebiet, ORTID=@Ortid, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, ORTGEMEINDENR=@Ortgemeindenr, BEZIRK=@Bezirk, SELEKTION=@Selektion, LETZTERTERMIN1=@Letztertermin1, LETZTERTERMIN2=@Letztertermin2, LETZTERTERMIN3=@Letztertermin3, LETZTERTERMIN4=@Letztertermin4, LETZTERTERMIN5=@Letztertermin5, LETZTERTERMIN6=@Letztertermin6, LETZTERTERMIN7=@Letztertermin7, KENNFARBE=@Kennfarbe, FBJAHR=@Fbjahr, FBART=@Fbart, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, BESTELLDATUM=@Bestelldatum, BESTELLUNG1=@Bestellung1, BESTELLUNG2=@Bestellung2, BESTELLUNG3=@Bestellung3, BESTELLUNG4=@Bestellung4, SUBDIR=@Subdir, SUBDIRCREATED=@Subdircreated, KEHRPLANANKUNDE=@Kehrplanankunde, TERMINANMERKUNG=@Terminanmerkung, KEHRPLANTEXT=@Kehrplantext, WUNSCHTAG=@Wunschtag, MITARBEITERNOTIZ=@Mitarbeiternotiz, INSKETCHCHIM=@Insketchchim, BEARBEITUNGDATUM=@Bearbeitungdatum, BEARBEITUNGKZ=@Bearbeitungkz
							WHERE ",
				SqlDelete = "DELETE FROM KEHROBJEKTE WHERE ",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData("@Nummer", DbType.String, 10),
					new SqlParameterData("@Objekt", DbType.String, 10),
					new SqlParameterData("@Kunde", DbType.String, 10),
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Bewohner", DbType.Int32),
					new SqlParameterData("@Preisklasse", DbType.Int16),
					new SqlParameterData("@Bearbeitung", DbType.DateTime),
					new SqlParameterData("@Aliquot", DbType.String, 1),
					new SqlParameterData("@Firma", DbType.Int16),
					new SqlParameterData("@Modus", DbType.Int16),
					new SqlParameterData("@Kehrbuch", DbType.String, 10),
					new SqlParameterData("@Mitarbeiter", DbType.String, 1),
					new SqlParameterData("@Mitarbeiter2", DbType.String, 1),
					new SqlParameterData("@Mitarbeiter3", DbType.String, 1),
					new SqlParameterData("@Wegzeit", DbType.Single),
					new SqlParameterData("@Pauschalbetrag", DbType.Double),
					new SqlParameterData("@Abrechnen", DbType.String, 1),
					new SqlParameterData("@Suchcode", DbType.String, 40),
					new SqlParameterData("@Freitext", DbType.String),
					new SqlParameterData("@Baujahr", DbType.Int32),
					new SqlParameterData("@Geohoehe", DbType.Int16),
					new SqlParameterData("@Objekttyp", DbType.String, 255),
					new SqlParameterData("@Besitzer", DbType.Int32),
					new SqlParameterData("@Objgeb", DbType.Single),
					new SqlParameterData("@Kehrkarte", DbType.String, 1),
					new SqlParameterData("@Text", DbType.String),
					new SqlParameterData("@Aufnahme", DbType.DateTime),
					new SqlParameterData("@Jahresabschluss", DbType.String, 1),
					new SqlParameterData("@Route", DbType.Int32),
					new SqlParameterData("@Route2", DbType.Int32),
					new SqlParameterData("@Route3", DbType.Int32),
					new SqlParameterData("@Quittierung", DbType.String, 1),
					new SqlParameterData("@Gemeindenr", DbType.Int32),
					new SqlParameterData("@Drucktermine", DbType.String, 1),
					new SqlParameterData("@Feuerbeschau", DbType.DateTime),
					new SqlParameterData("@Messung", DbType.DateTime),
					new SqlParameterData("@Vereinbarung", DbType.String),
					new SqlParameterData("@Druckkehrtermine", DbType.String, 1),
					new SqlParameterData("@Ktmail", DbType.String, 1),
					new SqlParameterData("@Hk", DbType.Int16),
					new SqlParameterData("@Aktiviert", DbType.String, 1),
					new SqlParameterData("@Jahr", DbType.Int16),
					new SqlParameterData("@Objektart", DbType.String, 40),
					new SqlParameterData("@Internebezeichnung", DbType.String, 255),
					new SqlParameterData("@Peradresse", DbType.String, 1),
					new SqlParameterData("@Kehrkunde", DbType.String, 1),
					new SqlParameterData("@Vonzeit", DbType.Int16),
					new SqlParameterData("@Biszeit", DbType.Int16),
					new SqlParameterData("@Sammelnr", DbType.String, 10),
					new SqlParameterData("@Titelname", DbType.String, 254),
					new SqlParameterData("@Name1", DbType.String, 40),
					new SqlParameterData("@Name2", DbType.String, 80),
					new SqlParameterData("@Name3", DbType.String, 255),
					new SqlParameterData("@Vorname", DbType.String, 40),
					new SqlParameterData("@Titel", DbType.String, 40),
					new SqlParameterData("@Anrede", DbType.String, 255),
					new SqlParameterData("@Adresseid", DbType.Int32),
					new SqlParameterData("@Vorwahl", DbType.String, 20),
					new SqlParameterData("@Tel1", DbType.String, 80),
					new SqlParameterData("@Tel2", DbType.String, 80),
					new SqlParameterData("@Tel3", DbType.String, 80),
					new SqlParameterData("@Smsindex", DbType.Int16),
					new SqlParameterData("@Email", DbType.String, 80),
					new SqlParameterData("@Email2", DbType.String, 80),
					new SqlParameterData("@Emailpermission", DbType.Int16),
					new SqlParameterData("@Blz", DbType.Int32),
					new SqlParameterData("@Ktonr", DbType.String, 15),
					new SqlParameterData("@Iban", DbType.String, 34),
					new SqlParameterData("@Fax", DbType.String, 80),
					new SqlParameterData("@Strasse", DbType.String, 40),
					new SqlParameterData("@Hnr", DbType.Int16),
					new SqlParameterData("@Hnrtxt", DbType.String, 40),
					new SqlParameterData("@Adresse", DbType.String, 255),
					new SqlParameterData("@Gebiet", DbType.String, 255),
					new SqlParameterData("@Ortid", DbType.Int32),
					new SqlParameterData("@Plz", DbType.String, 6),
					new SqlParameterData("@Ort", DbType.String, 40),
					new SqlParameterData("@Staat", DbType.String, 3),
					new SqlParameterData("@Ortgemeindenr", DbType.Int32),
					new SqlParameterData("@Bezirk", DbType.String, 40),
					new SqlParameterData("@Selektion", DbType.String, 1024),
					new SqlParameterData("@Letztertermin1", DbType.DateTime),
					new SqlParameterData("@Letztertermin2", DbType.DateTime),
					new SqlParameterData("@Letztertermin3", DbType.DateTime),
					new SqlParameterData("@Letztertermin4", DbType.DateTime),
					new SqlParameterData("@Letztertermin5", DbType.DateTime),
					new SqlParameterData("@Letztertermin6", DbType.DateTime),
					new SqlParameterData("@Letztertermin7", DbType.DateTime),
					new SqlParameterData("@Kennfarbe", DbType.Int32),
					new SqlParameterData("@Fbjahr", DbType.Int16),
					new SqlParameterData("@Fbart", DbType.String, 1),
					new SqlParameterData("@Frei1", DbType.String, 255),
					new SqlParameterData("@Frei2", DbType.String, 255),
					new SqlParameterData("@Frei3", DbType.String, 255),
					new SqlParameterData("@Frei4", DbType.String, 255),
					new SqlParameterData("@Frei5", DbType.String, 255),
					new SqlParameterData("@Frei6", DbType.String, 255),
					new SqlParameterData("@Frei7", DbType.String, 255),
					new SqlParameterData("@Frei8", DbType.String, 255),
					new SqlParameterData("@Frei9", DbType.String, 255),
					new SqlParameterData("@Frei10", DbType.String, 255),
					new SqlParameterData("@Frei11", DbType.String, 255),
					new SqlParameterData("@Frei12", DbType.String, 255),
					new SqlParameterData("@Frei13", DbType.String, 255),
					new SqlParameterData("@Frei14", DbType.String, 255),
					new SqlParameterData("@Frei15", DbType.String, 255),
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
					new SqlParameterData("@Bestelldatum", DbType.DateTime),
					new SqlParameterData("@Bestellung1", DbType.String, 255),
					new SqlParameterData("@Bestellung2", DbType.String, 255),
					new SqlParameterData("@Bestellung3", DbType.String, 255),
					new SqlParameterData("@Bestellung4", DbType.String, 255),
					new SqlParameterData("@Subdir", DbType.String, 20),
					new SqlParameterData("@Subdircreated", DbType.String, 1),
					new SqlParameterData("@Kehrplanankunde", DbType.String, 1),
					new SqlParameterData("@Terminanmerkung", DbType.String, 255),
					new SqlParameterData("@Kehrplantext", DbType.String),
					new SqlParameterData("@Wunschtag", DbType.Int16),
					new SqlParameterData("@Mitarbeiternotiz", DbType.String),
					new SqlParameterData("@Insketchchim", DbType.String, 1),
					new SqlParameterData("@Bearbeitungdatum", DbType.DateTime),
					new SqlParameterData("@Bearbeitungkz", DbType.String, 2)
				},
				ParameterCreated = true
			};
		}
	}
}
