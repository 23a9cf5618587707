/*
 * Builds the description of the JAHRESOBJEKTE table. It gives the SELECT, INSERT, UPDATE and
 * DELETE statements and one typed parameter per written column. The statements and the parameter
 * list share one naming rule: column NAME is bound by placeholder @Name. So the 198 columns, the
 * 198 placeholders in each write statement and the 198 Add calls must be kept in step by hand.
 * UPDATE and DELETE stop at a bare WHERE, and nothing in this method completes them. Each call
 * constructs a new description and keeps no state between calls.
 */
using System;
using System.Data;

using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
        /// <summary>
        /// Nothing is cached here. Every call allocates a new TableDescription and new parameter
        /// objects, so setting properties on one returned instance leaves the next call's result
        /// untouched.
        /// </summary>
        public static TableDescription GetTableJahresobjekteFix()
        {
            // The constructor argument is the mixed-case name, while every SQL string below spells
            // the table JAHRESOBJEKTE on its own. Renaming the table means editing the constructor
            // argument and all four statements separately.
            TableDescription tab = new TableDescription("Jahresobjekte");

            // There is no WHERE and no ORDER BY, so this returns every row in whatever order the
            // database chooses. SELECT * takes its column set from the table at query time, not
            // from the 198-name list below. A column added to the table therefore appears in reads
            // without being written by the INSERT or UPDATE. The $@ prefix makes this an
            // interpolated verbatim string, so any literal brace added later must be doubled. The
            // line break and tabs inside it are just SQL whitespace.
            tab.SqlSelect = "SELECT " + $@" * 
							FROM JAHRESOBJEKTE";

            // Columns and VALUES placeholders pair by position: the 4th column ID takes the 4th
            // placeholder @Id, and the 198th column BEARBEITUNGKZ takes @Bearbeitungkz.
            // Placeholders are the column names with only the first letter upper case, keeping
            // digits and underscores (OJ_ID → @Oj_id, GWZ1 → @Gwz1). ID, OJ_ID and AID are listed
            // explicitly, so their values come from the caller's parameters. Adding a column means
            // touching four places: this column list, this VALUES list, the SET list below and a
            // Parameters.Add call.
            tab.SqlInsert = "INSERT INTO JAHRESOBJEKTE (" + $@"
							NUMMER, OBJEKT, KUNDE, ID, OJ_ID, AID, BEWOHNER, PREISKLASSE, BEARBEITUNG, ALIQUOT, FIRMA, MODUS, KEHRBUCH, MITARBEITER, MITARBEITER2, MITARBEITER3, WEGZEIT, PAUSCHALBETRAG, ABRECHNEN, SUCHCODE, FREITEXT, JAHRESTEXT, BAUJAHR, GEOHOEHE, OBJEKTTYP, BESITZER, OBJGEB, KEHRKARTE, TEXT, AUFNAHME, JAHRESABSCHLUSS, ROUTE, ROUTE2, ROUTE3, QUITTIERUNG, GEMEINDENR, DRUCKTERMINE, FEUERBESCHAU, MESSUNG, VEREINBARUNG, DRUCKKEHRTERMINE, KTMAIL, HK, AKTIVIERT, JAHR, SAMMELNR, OBJEKTART, INTERNEBEZEICHNUNG, PERADRESSE, KEHRKUNDE, VONZEIT, BISZEIT, GWZ1, GWZ2, GWZ3, STRINGFELD, KEHRBUCHTEXT, VONMONAT, ABRMONAT, ABRMONATMAX, OBJGEBMONAT, TITELNAME, NAME1, NAME2, NAME3, VORNAME, TITEL, ANREDE, ADRESSEID, VORWAHL, TEL1, TEL2, TEL3, WWW, SMSINDEX, EMAIL, EMAIL2, EMAILPERMISSION, BLZ, KTONR, IBAN, FAX, STRASSE, HNR, HNRTXT, ADRESSE, GEBIET, ORTID, PLZ, ORT, STAAT, ORTGEMEINDENR, BEZIRK, FBJAHR, FBART, FBINTERVALL, KENNFARBE, LETZTEKEHRUNG, ARBEITSSTATUS, TERMINSTATUS, TERMINFIXIERUNG, KONTROLLEKEHRUNG, SELEKTION, LETZTERTERMIN1, LETZTERTERMIN2, LETZTERTERMIN3, LETZTERTERMIN4, LETZTERTERMIN5, LETZTERTERMIN6, LETZTERTERMIN7, LASTCHANGED, STATUSID, FREI1, FREI2, FREI3, FREI4, FREI5, FREI6, FREI7, FREI8, FREI9, FREI10, FREI11, FREI12, FREI13, FREI14, FREI15, Z01, Z02, Z03, Z04, Z05, Z06, Z07, Z08, Z09, Z10, Z11, Z12, Z13, Z14, Z15, B01, B02, B03, B04, B05, B06, B07, B08, B09, B10, B11, B12, B13, B14, B15, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4, BETRAG0, BETRAG1, BETRAG2, BETRAG3, BETRAG4, BETRAG5, ANZ0, ANZ1, ANZ2, ANZ3, ANZ4, ANZ5, SUBDIR, SUBDIRCREATED, KEHRPLANANKUNDE, TERMINANMERKUNG, KEHRPLANTEXT, WUNSCHTAG, MITARBEITERNOTIZ, TOUR1, TOUR2, TOUR3, TOUR4, TOUR5, TOUR6, KEHRGANG, TOURFOLGE, SORT1, SORT2, SORT3, SORT4, SORT5, SORT6, INSKETCHCHIM, BEARBEITUNGDATUM, BEARBEITUNGKZ)
							VALUES (
							@Nummer, @Objekt, @Kunde, @Id, @Oj_id, @Aid, @Bewohner, @Preisklasse, @Bearbeitung, @Aliquot, @Firma, @Modus, @Kehrbuch, @Mitarbeiter, @Mitarbeiter2, @Mitarbeiter3, @Wegzeit, @Pauschalbetrag, @Abrechnen, @Suchcode, @Freitext, @Jahrestext, @Baujahr, @Geohoehe, @Objekttyp, @Besitzer, @Objgeb, @Kehrkarte, @Text, @Aufnahme, @Jahresabschluss, @Route, @Route2, @Route3, @Quittierung, @Gemeindenr, @Drucktermine, @Feuerbeschau, @Messung, @Vereinbarung, @Druckkehrtermine, @Ktmail, @Hk, @Aktiviert, @Jahr, @Sammelnr, @Objektart, @Internebezeichnung, @Peradresse, @Kehrkunde, @Vonzeit, @Biszeit, @Gwz1, @Gwz2, @Gwz3, @Stringfeld, @Kehrbuchtext, @Vonmonat, @Abrmonat, @Abrmonatmax, @Objgebmonat, @Titelname, @Name1, @Name2, @Name3, @Vorname, @Titel, @Anrede, @Adresseid, @Vorwahl, @Tel1, @Tel2, @Tel3, @Www, @Smsindex, @Email, @Email2, @Emailpermission, @Blz, @Ktonr, @Iban, @Fax, @Strasse, @Hnr, @Hnrtxt, @Adresse, @Gebiet, @Ortid, @Plz, @Ort, @Staat, @Ortgemeindenr, @Bezirk, @Fbjahr, @Fbart, @Fbintervall, @Kennfarbe, @Letztekehrung, @Arbeitsstatus, @Terminstatus, @Terminfixierung, @Kontrollekehrung, @Selektion, @Letztertermin1, @Letztertermin2, @Letztertermin3, @Letztertermin4, @Letztertermin5, @Letztertermin6, @Letztertermin7, @Lastchanged, @Statusid, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Frei6, @Frei7, @Frei8, @Frei9, @Frei10, @Frei11, @Frei12, @Frei13, @Frei14, @Frei15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Bestelldatum, @Bestellung1, @Bestellung2, @Bestellung3, @Bestellung4, @Betrag0, @Betrag1, @Betrag2, @Betrag3, @Betrag4, @Betrag5, @Anz0, @Anz1, @Anz2, @Anz3, @Anz4, @Anz5, @Subdir, @Subdircreated, @Kehrplanankunde, @Terminanmerkung, @Kehrplantext, @Wunschtag, @Mitarbeiternotiz, @Tour1, @Tour2, @Tour3, @Tour4, @Tour5, @Tour6, @Kehrgang, @Tourfolge, @Sort1, @Sort2, @Sort3, @Sort4, @Sort5, @Sort6, @Insketchchim, @Bearbeitungdatum, @Bearbeitungkz)";

            // "SET" has no trailing space. The verbatim string opens with a line break, and that
            // break is what keeps SET and NUMMER from merging into one token. Every column is
            // assigned, ID, OJ_ID and AID included, so each update rewrites the whole row from the
            // parameter values. The text ends in "WHERE " with a trailing space, ready for a
            // condition to be appended directly. Until one is appended, it is not a complete
            // statement.
            tab.SqlUpdate = "UPDATE JAHRESOBJEKTE SET" + $@"
							NUMMER=@Nummer, OBJEKT=@Objekt, KUNDE=@Kunde, ID=@Id, OJ_ID=@Oj_id, AID=@Aid, BEWOHNER=@Bewohner, PREISKLASSE=@Preisklasse, BEARBEITUNG=@Bearbeitung, ALIQUOT=@Aliquot, FIRMA=@Firma, MODUS=@Modus, KEHRBUCH=@Kehrbuch, MITARBEITER=@Mitarbeiter, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, WEGZEIT=@Wegzeit, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, SUCHCODE=@Suchcode, FREITEXT=@Freitext, JAHRESTEXT=@Jahrestext, BAUJAHR=@Baujahr, GEOHOEHE=@Geohoehe, OBJEKTTYP=@Objekttyp, BESITZER=@Besitzer, OBJGEB=@Objgeb, KEHRKARTE=@Kehrkarte, TEXT=@Text, AUFNAHME=@Aufnahme, JAHRESABSCHLUSS=@Jahresabschluss, ROUTE=@Route, ROUTE2=@Route2, ROUTE3=@Route3, QUITTIERUNG=@Quittierung, GEMEINDENR=@Gemeindenr, DRUCKTERMINE=@Drucktermine, FEUERBESCHAU=@Feuerbeschau, MESSUNG=@Messung, VEREINBARUNG=@Vereinbarung, DRUCKKEHRTERMINE=@Druckkehrtermine, KTMAIL=@Ktmail, HK=@Hk, AKTIVIERT=@Aktiviert, JAHR=@Jahr, SAMMELNR=@Sammelnr, OBJEKTART=@Objektart, INTERNEBEZEICHNUNG=@Internebezeichnung, PERADRESSE=@Peradresse, KEHRKUNDE=@Kehrkunde, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, STRINGFELD=@Stringfeld, KEHRBUCHTEXT=@Kehrbuchtext, VONMONAT=@Vonmonat, ABRMONAT=@Abrmonat, ABRMONATMAX=@Abrmonatmax, OBJGEBMONAT=@Objgebmonat, TITELNAME=@Titelname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, VORNAME=@Vorname, TITEL=@Titel, ANREDE=@Anrede, ADRESSEID=@Adresseid, VORWAHL=@Vorwahl, TEL1=@Tel1, TEL2=@Tel2, TEL3=@Tel3, WWW=@Www, SMSINDEX=@Smsindex, EMAIL=@Email, EMAIL2=@Email2, EMAILPERMISSION=@Emailpermission, BLZ=@Blz, KTONR=@Ktonr, IBAN=@Iban, FAX=@Fax, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, ADRESSE=@Adresse, GEBIET=@Gebiet, ORTID=@Ortid, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, ORTGEMEINDENR=@Ortgemeindenr, BEZIRK=@Bezirk, FBJAHR=@Fbjahr, FBART=@Fbart, FBINTERVALL=@Fbintervall, KENNFARBE=@Kennfarbe, LETZTEKEHRUNG=@Letztekehrung, ARBEITSSTATUS=@Arbeitsstatus, TERMINSTATUS=@Terminstatus, TERMINFIXIERUNG=@Terminfixierung, KONTROLLEKEHRUNG=@Kontrollekehrung, SELEKTION=@Selektion, LETZTERTERMIN1=@Letztertermin1, LETZTERTERMIN2=@Letztertermin2, LETZTERTERMIN3=@Letztertermin3, LETZTERTERMIN4=@Letztertermin4, LETZTERTERMIN5=@Letztertermin5, LETZTERTERMIN6=@Letztertermin6, LETZTERTERMIN7=@Letztertermin7, LASTCHANGED=@Lastchanged, STATUSID=@Statusid, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, BESTELLDATUM=@Bestelldatum, BESTELLUNG1=@Bestellung1, BESTELLUNG2=@Bestellung2, BESTELLUNG3=@Bestellung3, BESTELLUNG4=@Bestellung4, BETRAG0=@Betrag0, BETRAG1=@Betrag1, BETRAG2=@Betrag2, BETRAG3=@Betrag3, BETRAG4=@Betrag4, BETRAG5=@Betrag5, ANZ0=@Anz0, ANZ1=@Anz1, ANZ2=@Anz2, ANZ3=@Anz3, ANZ4=@Anz4, ANZ5=@Anz5, SUBDIR=@Subdir, SUBDIRCREATED=@Subdircreated, KEHRPLANANKUNDE=@Kehrplanankunde, TERMINANMERKUNG=@Terminanmerkung, KEHRPLANTEXT=@Kehrplantext, WUNSCHTAG=@Wunschtag, MITARBEITERNOTIZ=@Mitarbeiternotiz, TOUR1=@Tour1, TOUR2=@Tour2, TOUR3=@Tour3, TOUR4=@Tour4, TOUR5=@Tour5, TOUR6=@Tour6, KEHRGANG=@Kehrgang, TOURFOLGE=@Tourfolge, SORT1=@Sort1, SORT2=@Sort2, SORT3=@Sort3, SORT4=@Sort4, SORT5=@Sort5, SORT6=@Sort6, INSKETCHCHIM=@Insketchchim, BEARBEITUNGDATUM=@Bearbeitungdatum, BEARBEITUNGKZ=@Bearbeitungkz
							WHERE ";

            // This has the same open-ended shape as the UPDATE. No registered parameter appears in
            // this text. The condition appended after WHERE alone decides which rows are removed.
            tab.SqlDelete = "DELETE FROM JAHRESOBJEKTE WHERE ";

            // The flag goes on the same object that already carries hand-written INSERT, UPDATE
            // and DELETE text, so both are available to whatever consumes this description. How
            // the two are weighed against each other is decided inside TableDescription.
            tab.AutoGenerateChangeSql = true;

            // The 198 Add calls follow exactly the column order of the INSERT list and the SET
            // list. That keeps placeholders and parameters aligned even where parameters are bound
            // by position rather than by name. Each name must be spelled exactly as its
            // placeholder in the SQL text above.
            tab.Parameters.Add(new SqlParameterData("@Nummer", DbType.String, 10));
            tab.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
            tab.Parameters.Add(new SqlParameterData("@Kunde", DbType.String, 10));
            // Id, Oj_id and Aid are Int32, so each value must lie between -2,147,483,648 and
            // 2,147,483,647.
            tab.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Oj_id", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Aid", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Bewohner", DbType.Int32));
            // Int16 parameters such as Preisklasse, Firma and Modus hold only -32,768 to 32,767. A
            // value of 40,000 does not fit the declared type.
            tab.Parameters.Add(new SqlParameterData("@Preisklasse", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Bearbeitung", DbType.DateTime));
            // A third argument of 1 recurs on many string parameters: Aliquot, Abrechnen,
            // Kehrkarte, the three Mitarbeiter entries, B01–B15 and others. Each of these values
            // is a single character.
            tab.Parameters.Add(new SqlParameterData("@Aliquot", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Firma", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Modus", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Kehrbuch", DbType.String, 10));
            tab.Parameters.Add(new SqlParameterData("@Mitarbeiter", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Mitarbeiter2", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Mitarbeiter3", DbType.String, 1));
            // Wegzeit and Objgeb are Single, while Pauschalbetrag is Double. Single keeps about
            // seven significant digits and holds whole numbers exactly only up to 16,777,216. For
            // example, 16,777,217 comes back as 16,777,216, while Double keeps it exactly.
            tab.Parameters.Add(new SqlParameterData("@Wegzeit", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Pauschalbetrag", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Abrechnen", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Suchcode", DbType.String, 40));
            // Freitext, Jahrestext, Text, Vereinbarung, Stringfeld, Kehrbuchtext, Kehrplantext and
            // Mitarbeiternotiz are the only string parameters registered without a third argument.
            // They get whatever the two-argument constructor sets. No numeric or DateTime
            // parameter in this list carries a third argument.
            tab.Parameters.Add(new SqlParameterData("@Freitext", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Jahrestext", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Baujahr", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Geohoehe", DbType.Int16));
            // Objekttyp, Internebezeichnung, Name3, Anrede, Www, Adresse and Gebiet use 255.
            // Titelname uses 254.
            tab.Parameters.Add(new SqlParameterData("@Objekttyp", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Besitzer", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Objgeb", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Kehrkarte", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Text", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Aufnahme", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Jahresabschluss", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Route", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Route2", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Route3", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Quittierung", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Gemeindenr", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Drucktermine", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Feuerbeschau", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Messung", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Vereinbarung", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Druckkehrtermine", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Ktmail", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Hk", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Aktiviert", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Sammelnr", DbType.String, 10));
            tab.Parameters.Add(new SqlParameterData("@Objektart", DbType.String, 40));
            tab.Parameters.Add(new SqlParameterData("@Internebezeichnung", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Peradresse", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Kehrkunde", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Vonzeit", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Biszeit", DbType.Int16));
            // The 83rd column, STRASSE, pairs with this 83rd Add call. Counting down both lists
            // from the top like this is a quick way to find a misaligned entry.
            tab.Parameters.Add(new SqlParameterData("@Gwz1", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Gwz2", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Gwz3", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Stringfeld", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Kehrbuchtext", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Vonmonat", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Abrmonat", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Abrmonatmax", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Objgebmonat", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Titelname", DbType.String, 254));
            tab.Parameters.Add(new SqlParameterData("@Name1", DbType.String, 40));
            tab.Parameters.Add(new SqlParameterData("@Name2", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Name3", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Vorname", DbType.String, 40));
            tab.Parameters.Add(new SqlParameterData("@Titel", DbType.String, 40));
            tab.Parameters.Add(new SqlParameterData("@Anrede", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Adresseid", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Vorwahl", DbType.String, 20));
            tab.Parameters.Add(new SqlParameterData("@Tel1", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Tel2", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Tel3", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Www", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Smsindex", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Email", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Email2", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Emailpermission", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Blz", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Ktonr", DbType.String, 15));
            tab.Parameters.Add(new SqlParameterData("@Iban", DbType.String, 34));
            tab.Parameters.Add(new SqlParameterData("@Fax", DbType.String, 80));
            tab.Parameters.Add(new SqlParameterData("@Strasse", DbType.String, 40));
            // Hnr is numeric (Int16) and Hnrtxt is a separate 40-character string. Both are
            // written on every insert and update.
            tab.Parameters.Add(new SqlParameterData("@Hnr", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Hnrtxt", DbType.String, 40));
            tab.Parameters.Add(new SqlParameterData("@Adresse", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Gebiet", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Ortid", DbType.Int32));
            // Plz is registered as text of length 6, so a value such as "01067" keeps its leading
            // zero, which an integer type would drop.
            tab.Parameters.Add(new SqlParameterData("@Plz", DbType.String, 6));
            tab.Parameters.Add(new SqlParameterData("@Ort", DbType.String, 40));
            tab.Parameters.Add(new SqlParameterData("@Staat", DbType.String, 3));
            tab.Parameters.Add(new SqlParameterData("@Ortgemeindenr", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Bezirk", DbType.String, 40));
            // Fbjahr and Fbintervall are Int16, while Fbart is a single character. All three are
            // written together with the other columns on every insert and update.
            tab.Parameters.Add(new SqlParameterData("@Fbjahr", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Fbart", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Fbintervall", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Kennfarbe", DbType.Int32));
            tab.Parameters.Add(new SqlParameterData("@Letztekehrung", DbType.DateTime));
            // Arbeitsstatus (12) and Terminstatus (7) are fixed-length strings. Terminfixierung
            // and Kontrollekehrung next to them are Int16.
            tab.Parameters.Add(new SqlParameterData("@Arbeitsstatus", DbType.String, 12));
            tab.Parameters.Add(new SqlParameterData("@Terminstatus", DbType.String, 7));
            tab.Parameters.Add(new SqlParameterData("@Terminfixierung", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Kontrollekehrung", DbType.Int16));
            // At 1024, Selektion has the largest fixed length in this list.
            tab.Parameters.Add(new SqlParameterData("@Selektion", DbType.String, 1024));
            // Letztertermin1–7 are seven numbered DateTime slots. They match
            // LETZTERTERMIN1–LETZTERTERMIN7 one to one in both write statements.
            tab.Parameters.Add(new SqlParameterData("@Letztertermin1", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Letztertermin2", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Letztertermin3", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Letztertermin4", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Letztertermin5", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Letztertermin6", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Letztertermin7", DbType.DateTime));
            // Nothing here fills Lastchanged. The caller's value is written on insert and on
            // update like any other column.
            tab.Parameters.Add(new SqlParameterData("@Lastchanged", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Statusid", DbType.Int32));
            // Frei1–Frei15 (255-character strings), Z01–Z15 (Single) and B01–B15 (one character)
            // are parallel groups of fifteen. Z and B use two-digit suffixes, while Frei does not,
            // so @Z01 must not be written @Z1. A sixteenth slot in any group needs its column,
            // placeholder, SET entry and Add call.
            tab.Parameters.Add(new SqlParameterData("@Frei1", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei2", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei3", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei4", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei5", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei6", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei7", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei8", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei9", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei10", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei11", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei12", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei13", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei14", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Frei15", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Z01", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z02", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z03", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z04", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z05", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z06", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z07", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z08", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z09", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z10", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z11", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z12", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z13", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z14", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Z15", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@B01", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B02", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B03", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B04", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B05", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B06", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B07", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B08", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B09", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B10", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B11", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B12", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B13", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B14", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@B15", DbType.String, 1));
            // Bestelldatum is a DateTime, followed by four 255-character Bestellung fields
            // numbered 1–4.
            tab.Parameters.Add(new SqlParameterData("@Bestelldatum", DbType.DateTime));
            tab.Parameters.Add(new SqlParameterData("@Bestellung1", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Bestellung2", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Bestellung3", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Bestellung4", DbType.String, 255));
            // Betrag0–Betrag5 (Double) and Anz0–Anz5 (Single) are numbered from 0, unlike the
            // Frei, Z and B groups. Each group therefore holds six entries, not five.
            tab.Parameters.Add(new SqlParameterData("@Betrag0", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Betrag1", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Betrag2", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Betrag3", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Betrag4", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Betrag5", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Anz0", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Anz1", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Anz2", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Anz3", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Anz4", DbType.Single));
            tab.Parameters.Add(new SqlParameterData("@Anz5", DbType.Single));
            // Subdir is a 20-character string, and Subdircreated next to it is a single character.
            // Both are ordinary written columns.
            tab.Parameters.Add(new SqlParameterData("@Subdir", DbType.String, 20));
            tab.Parameters.Add(new SqlParameterData("@Subdircreated", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Kehrplanankunde", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Terminanmerkung", DbType.String, 255));
            tab.Parameters.Add(new SqlParameterData("@Kehrplantext", DbType.String));
            tab.Parameters.Add(new SqlParameterData("@Wunschtag", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Mitarbeiternotiz", DbType.String));
            // Tour1–Tour6 are Int16, and Sort1–Sort6 below are Double. Each set of six pairs with
            // the TOUR and SORT columns in the same order.
            tab.Parameters.Add(new SqlParameterData("@Tour1", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Tour2", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Tour3", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Tour4", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Tour5", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Tour6", DbType.Int16));
            tab.Parameters.Add(new SqlParameterData("@Kehrgang", DbType.String, 12));
            tab.Parameters.Add(new SqlParameterData("@Tourfolge", DbType.String, 10));
            tab.Parameters.Add(new SqlParameterData("@Sort1", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Sort2", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Sort3", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Sort4", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Sort5", DbType.Double));
            tab.Parameters.Add(new SqlParameterData("@Sort6", DbType.Double));
            // Insketchchim is a single character, and Bearbeitungdatum is a DateTime distinct from
            // the Bearbeitung DateTime near the top of the list.
            tab.Parameters.Add(new SqlParameterData("@Insketchchim", DbType.String, 1));
            tab.Parameters.Add(new SqlParameterData("@Bearbeitungdatum", DbType.DateTime));
            // This is the 198th and last entry, matching the last column and last placeholder of
            // both write statements. A new column appended to the SQL lists should get its Add
            // call after this one to keep the order aligned.
            tab.Parameters.Add(new SqlParameterData("@Bearbeitungkz", DbType.String, 2));

            // The flag is set only after the final Add, so any code that reads it sees the
            // complete list of 198 parameters.
            tab.ParameterCreated = true;

            return tab;
        }
    }
}
