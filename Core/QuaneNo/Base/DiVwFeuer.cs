/*
 * Holds a single record as a flat set of public auto-properties, each tagged with DbProperty from
 * MeldaVex.DBConnection, with no methods or logic of its own. The class derives from DiId and adds
 * only data: strings, nullable int, short, float and DateTime values, and three plain bools. Any
 * loading or saving is done by code that inspects these attributes. This class performs no
 * conversion, validation or cross-field checks. Renaming a property, changing its type or changing
 * its attribute alters what that attribute-reading code sees.
 */
namespace QuaneNo.Base
{
using System;
using MeldaVex.DBConnection;
    
/// <summary>
/// Nothing runs on construction, so a new instance starts with every string and nullable property
/// null and the three bool properties false. A caller must fill whatever it needs before handing
/// the object on.
/// </summary>
public class DiVwFeuer : DiId
{
    #region Properties
    /// <summary>
    /// Most properties use DbProperty with no arguments. Only the bool properties pass
    /// DataBaseTypes.Boolean, and only three string properties set ReadOnly. Those are the forms to
    /// compare when adding a property.
    /// </summary>
    [DbProperty]
    public string Objekt { get; set; }
    [DbProperty]
    public string Bezeichnung { get; set; }
    [DbProperty]
    public string Anlagenstatus { get; set; }
    [DbProperty]
    public string Hdbbetrieb { get; set; }
    [DbProperty]
    public string Anlnr { get; set; }
    /// <summary>
    /// Identifier-like values such as this one are Nullable&lt;int&gt;, so null means no value
    /// rather than zero. The class does not check that the number matches any existing record.
    /// </summary>
    [DbProperty]
    public Nullable<int> Installationsfirma { get; set; }
    [DbProperty]
    public Nullable<int> Aenderungid { get; set; }
    [DbProperty]
    public string Typbezeichnung { get; set; }
    [DbProperty]
    public string Bez1 { get; set; }
    [DbProperty]
    public string Bez2 { get; set; }
    [DbProperty]
    public string Bez3 { get; set; }
    [DbProperty]
    public string Rauchfang { get; set; }
    [DbProperty]
    public Nullable<int> Parteiid { get; set; }
    [DbProperty]
    public Nullable<short> Betrieb { get; set; }
    [DbProperty]
    public string Notiz { get; set; }
    [DbProperty]
    public string Fav { get; set; }
    /// <summary>
    /// Nullable&lt;short&gt; holds -32768 to 32767, so a value like 1998 fits. Larger numbers need
    /// an explicit cast, which wraps in an unchecked context; for example, (short)40000 becomes
    /// -25536.
    /// </summary>
    [DbProperty]
    public Nullable<short> W_baujahr { get; set; }
    [DbProperty]
    public string Rueckbrandsich { get; set; }
    /// <summary>
    /// Nullable&lt;float&gt; is single precision, about seven significant digits, so a value such
    /// as 0.1 is held only approximately. Comparing two of these with == can therefore fail even
    /// when their printed text looks equal.
    /// </summary>
    [DbProperty]
    public Nullable<float> Wassergehalt { get; set; }
    [DbProperty]
    public Nullable<float> Luftquerschnitt { get; set; }
    [DbProperty]
    public string Geraetetyp { get; set; }
    [DbProperty]
    public Nullable<short> V_baujahr { get; set; }
    [DbProperty]
    public Nullable<float> V_durchsatz { get; set; }
    [DbProperty]
    public string T_nummer { get; set; }
    [DbProperty]
    public Nullable<short> T_baujahr { get; set; }
    [DbProperty]
    public Nullable<short> T_gefaesse { get; set; }
    [DbProperty]
    public Nullable<float> T_volumen { get; set; }
    [DbProperty]
    public string T_tempwaechter { get; set; }
    [DbProperty]
    public string T_tagesbehaelter { get; set; }
    [DbProperty]
    public Nullable<float> Vb_innenlichte { get; set; }
    [DbProperty]
    public Nullable<float> Vb_rohrgesamt { get; set; }
    [DbProperty]
    public Nullable<float> Vb_rohrlaengewaagrecht { get; set; }
    [DbProperty]
    public string Vb_bogen { get; set; }
    [DbProperty]
    public string T_behaelterart { get; set; }
    [DbProperty]
    public string T_lagerung { get; set; }
    [DbProperty]
    public string Rauchgasueberw { get; set; }
    [DbProperty]
    public string W_lage { get; set; }
    [DbProperty]
    public string Beschickung { get; set; }
    [DbProperty]
    public string Luftzufuhr { get; set; }
    [DbProperty]
    public string Warmwasser { get; set; }
    [DbProperty]
    public string Heizung { get; set; }
    [DbProperty]
    public string Vb_waermedaemmung { get; set; }
    [DbProperty]
    public string Vb_pruefoeffnung { get; set; }
    [DbProperty]
    public string Vb_waermeerf { get; set; }
    [DbProperty]
    public string Vb_prueferf { get; set; }
    [DbProperty]
    public string Absperr { get; set; }
    [DbProperty]
    public string V_type { get; set; }
    [DbProperty]
    public string W_type { get; set; }
    [DbProperty]
    public string W_bauart { get; set; }
    /// <summary>
    /// The _min and _max pairs here and on the following lines are independent properties. Nothing
    /// in this class keeps min at or below max, so setting 20 and 10 stores both exactly as given.
    /// </summary>
    [DbProperty]
    public Nullable<float> Nennleistung_min { get; set; }
    [DbProperty]
    public Nullable<float> Nennleistung_max { get; set; }
    [DbProperty]
    public Nullable<float> Nennbelastung_min { get; set; }
    [DbProperty]
    public Nullable<float> Nennbelastung_max { get; set; }
    [DbProperty]
    public string Dimensionierung { get; set; }
    [DbProperty]
    public string Aufstellung { get; set; }
    [DbProperty]
    public string Lastausgleich { get; set; }
    [DbProperty]
    public Nullable<float> V_duesengroesse { get; set; }
    [DbProperty]
    public Nullable<float> V_duesenwinkel { get; set; }
    [DbProperty]
    public string Waermedaemmung { get; set; }
    [DbProperty]
    public string Waermesaniert { get; set; }
    [DbProperty]
    public string Regelung_auto { get; set; }
    [DbProperty]
    public string Kondensatablauf { get; set; }
    [DbProperty]
    public string Regelung_man { get; set; }
    [DbProperty]
    public string Temperaturgefuehrt { get; set; }
    [DbProperty]
    public string Sommerwasser { get; set; }
    [DbProperty]
    public string Pruefbar { get; set; }
    [DbProperty]
    public string Pruefpflicht { get; set; }
    [DbProperty]
    public string Beschickungsart { get; set; }
    [DbProperty]
    public string Abzug { get; set; }
    [DbProperty]
    public string Luftverbund { get; set; }
    [DbProperty]
    public string Vb_einbauten { get; set; }
    [DbProperty]
    public Nullable<float> Vb_anschlusshoehe { get; set; }
    [DbProperty]
    public Nullable<float> Raumgroesse { get; set; }
    [DbProperty]
    public string Brennstoff { get; set; }
    [DbProperty]
    public string Kesselart { get; set; }
    [DbProperty]
    public string Brennerart { get; set; }
    /// <summary>
    /// Frei1 through Frei20 are twenty string properties. Z01 to Z15 and B01 to B15 below are
    /// fifteen properties each. All of them are declared and tagged exactly like the named ones,
    /// and this class gives them no fixed meaning.
    /// </summary>
    [DbProperty]
    public string Frei1 { get; set; }
    [DbProperty]
    public string Frei2 { get; set; }
    [DbProperty]
    public string Frei3 { get; set; }
    [DbProperty]
    public string Frei4 { get; set; }
    [DbProperty]
    public string Frei5 { get; set; }
    [DbProperty]
    public string Frei6 { get; set; }
    [DbProperty]
    public string Frei7 { get; set; }
    [DbProperty]
    public string Frei8 { get; set; }
    [DbProperty]
    public string Frei9 { get; set; }
    [DbProperty]
    public string Frei10 { get; set; }
    [DbProperty]
    public string Frei11 { get; set; }
    [DbProperty]
    public string Frei12 { get; set; }
    [DbProperty]
    public string Frei13 { get; set; }
    [DbProperty]
    public string Frei14 { get; set; }
    [DbProperty]
    public string Frei15 { get; set; }
    [DbProperty]
    public string Frei16 { get; set; }
    [DbProperty]
    public string Frei17 { get; set; }
    [DbProperty]
    public string Frei18 { get; set; }
    [DbProperty]
    public string Frei19 { get; set; }
    [DbProperty]
    public string Frei20 { get; set; }
    /// <summary>
    /// The Z properties are Nullable&lt;float&gt; and the B properties are strings. Each can be
    /// null independently of its neighbours, and none is derived from another.
    /// </summary>
    [DbProperty]
    public Nullable<float> Z01 { get; set; }
    [DbProperty]
    public Nullable<float> Z02 { get; set; }
    [DbProperty]
    public Nullable<float> Z03 { get; set; }
    [DbProperty]
    public Nullable<float> Z04 { get; set; }
    [DbProperty]
    public Nullable<float> Z05 { get; set; }
    [DbProperty]
    public Nullable<float> Z06 { get; set; }
    [DbProperty]
    public Nullable<float> Z07 { get; set; }
    [DbProperty]
    public Nullable<float> Z08 { get; set; }
    [DbProperty]
    public Nullable<float> Z09 { get; set; }
    [DbProperty]
    public Nullable<float> Z10 { get; set; }
    [DbProperty]
    public Nullable<float> Z11 { get; set; }
    [DbProperty]
    public Nullable<float> Z12 { get; set; }
    [DbProperty]
    public Nullable<float> Z13 { get; set; }
    [DbProperty]
    public Nullable<float> Z14 { get; set; }
    [DbProperty]
    public Nullable<float> Z15 { get; set; }
    [DbProperty]
    public string B01 { get; set; }
    [DbProperty]
    public string B02 { get; set; }
    [DbProperty]
    public string B03 { get; set; }
    [DbProperty]
    public string B04 { get; set; }
    [DbProperty]
    public string B05 { get; set; }
    [DbProperty]
    public string B06 { get; set; }
    [DbProperty]
    public string B07 { get; set; }
    [DbProperty]
    public string B08 { get; set; }
    [DbProperty]
    public string B09 { get; set; }
    [DbProperty]
    public string B10 { get; set; }
    [DbProperty]
    public string B11 { get; set; }
    [DbProperty]
    public string B12 { get; set; }
    [DbProperty]
    public string B13 { get; set; }
    [DbProperty]
    public string B14 { get; set; }
    [DbProperty]
    public string B15 { get; set; }
    [DbProperty]
    public string Anlagennummer { get; set; }
    [DbProperty]
    public string Duesenfabr { get; set; }
    /// <summary>
    /// This is one of three bool properties given DataBaseTypes.Boolean, the others being
    /// Vbfixverlegt and Altanlage. A plain bool cannot hold null, so an absent value and false look
    /// the same here, and a new instance starts at false.
    /// </summary>
    [DbProperty(DataBaseTypes.Boolean)]
    public bool Eigenpruefung { get; set; }
    [DbProperty]
    public Nullable<float> Strahlung { get; set; }
    [DbProperty]
    public string V_duese { get; set; }
    [DbProperty]
    public Nullable<float> Vb_abgasstutzen { get; set; }
    [DbProperty]
    public string Vb_bauart { get; set; }
    [DbProperty]
    public string Vb_type { get; set; }
    [DbProperty]
    public string Vb_baustoff { get; set; }
    /// <summary>
    /// Koordinaten1, Koordinaten2 and Koordinaten3 are separate Nullable&lt;short&gt; values with
    /// the same -32768 to 32767 range. One can be set while the others stay null, because the class
    /// does not tie them together.
    /// </summary>
    [DbProperty]
    public Nullable<short> Koordinaten1 { get; set; }
    [DbProperty]
    public Nullable<short> Koordinaten2 { get; set; }
    [DbProperty]
    public Nullable<short> Koordinaten3 { get; set; }
    [DbProperty]
    public string Kesselhersteller { get; set; }
    [DbProperty]
    public string Brennerhersteller { get; set; }
    [DbProperty(DataBaseTypes.Boolean)]
    public bool Vbfixverlegt { get; set; }
    /// <summary>
    /// Sortfeuer, Aggregatszustand and Brennwert carry ReadOnly = true, yet each still has a public
    /// setter. The class itself therefore does not block assignment; any read-only handling comes
    /// from code that reads the attribute.
    /// </summary>
    [DbProperty(ReadOnly = true)]
    public string Sortfeuer { get; set; }
    [DbProperty(DataBaseTypes.Boolean)]
    public bool Altanlage { get; set; }
    [DbProperty]
    public string Stringfeld { get; set; }
    [DbProperty]
    public Nullable<int> Oldid { get; set; }
    [DbProperty]
    public string Brennstoffart { get; set; }
    [DbProperty]
    public string Brennstofftyp { get; set; }
    [DbProperty]
    public string Brennertyp { get; set; }
    [DbProperty]
    public string Cezeichen { get; set; }
    [DbProperty]
    public string Herstellernr { get; set; }
    /// <summary>
    /// The ReadOnly flag here matches Sortfeuer and Brennwert. Setting this property compiles and
    /// stores the value on the object like any other.
    /// </summary>
    [DbProperty(ReadOnly = true)]
    public string Aggregatszustand { get; set; }
    [DbProperty(ReadOnly = true)]
    public string Brennwert { get; set; }
    /// <summary>
    /// This property, Hdbdatum and Bearbeitungdatum are Nullable&lt;DateTime&gt;, where null means
    /// no date. A set value keeps whatever DateTimeKind it was created with, because the class
    /// converts nothing.
    /// </summary>
    [DbProperty]
    public Nullable<System.DateTime> Naechstepruefung { get; set; }
    [DbProperty]
    public Nullable<float> Rrdurchmesser { get; set; }
    [DbProperty]
    public Nullable<float> Rrlaenge { get; set; }
    [DbProperty]
    public string Vbfeuchteempf { get; set; }
    [DbProperty]
    public string Vbdruckklasse { get; set; }
    [DbProperty]
    public string T_baustoff { get; set; }
    [DbProperty]
    public string Aw_bezeichnung { get; set; }
    [DbProperty]
    public string Aw_baustoff { get; set; }
    [DbProperty]
    public Nullable<float> Aw_groesse { get; set; }
    [DbProperty]
    public string Lt_bezeichnung { get; set; }
    [DbProperty]
    public string Lt_baustoff { get; set; }
    [DbProperty]
    public string Fd_bezeichnung { get; set; }
    [DbProperty]
    public string Fd_fabrikat { get; set; }
    [DbProperty]
    public Nullable<System.DateTime> Hdbdatum { get; set; }
    [DbProperty]
    public string Hdbstatus { get; set; }
    [DbProperty]
    public string Hdberrmess { get; set; }
    [DbProperty]
    public string Brennstoffkennung { get; set; }
    [DbProperty]
    public string Brennstofftext { get; set; }
    /// <summary>
    /// Brennstoffanzahlkehrungen is a Nullable&lt;short&gt;, so it cannot go above 32767. It is not
    /// derived from or checked against the other Brennstoff properties around it.
    /// </summary>
    [DbProperty]
    public Nullable<short> Brennstoffanzahlkehrungen { get; set; }
    [DbProperty]
    public Nullable<int> Brennstoffid { get; set; }
    [DbProperty]
    public string Brennstoffbrennstoffart { get; set; }
    [DbProperty]
    public string Brennstoffkoeffizienten { get; set; }
    /// <summary>
    /// Stockwerk and Stockwerkid are stored side by side as short and int. Setting one does not
    /// change the other.
    /// </summary>
    [DbProperty]
    public Nullable<short> Stockwerk { get; set; }
    [DbProperty]
    public Nullable<int> Stockwerkid { get; set; }
    [DbProperty]
    public Nullable<int> Eigentuemerid { get; set; }
    [DbProperty]
    public string Verbrennungsluft { get; set; }
    [DbProperty]
    public Nullable<int> Kesaherstellerid { get; set; }
    [DbProperty]
    public Nullable<int> Kesatypid { get; set; }
    /// <summary>
    /// Guid is a string rather than System.Guid, so any text is accepted without a format check,
    /// and Vbguid below is the same. Inside this class, the simple name Guid resolves to this
    /// property. Code added here that needs the System type must therefore write System.Guid.
    /// </summary>
    [DbProperty]
    public string Guid { get; set; }
    [DbProperty]
    public string Vbguid { get; set; }
    /// <summary>
    /// Bearbeitungdatum and Bearbeitungkz are plain values with no timestamping. Changing other
    /// properties does not update them, so whoever edits the record must set them if they should
    /// reflect the change.
    /// </summary>
    [DbProperty]
    public Nullable<System.DateTime> Bearbeitungdatum { get; set; }
    [DbProperty]
    public string Bearbeitungkz { get; set; }
    #endregion
}
}
