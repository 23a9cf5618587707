/*
 * Holds one record whose values all live in a DiFeuerstaette data item, which Ditem creates on
 * first access and the constructor seeds with defaults. Typed properties read that item and write
 * through SetPropValue, which records a change only when the value differs. LoadProperty copies
 * database columns straight into the item and records no changes. Name-based access through
 * InternalGetValue and InternalSetValue sends names starting with '#' or '"#' to a
 * StringFeldHandler built over the Stringfeld text, and sends every other name to the base class.
 * IsValidValue and InternalCheckValue check coded fields against fixed literal sets and date
 * fields against a minimum year, and pass unknown names to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using LorleVel;
using MeldaVex.DBConnection;
using static LorleVel.CommonExtensions;

namespace QuaneNo.Base
{

/// <summary>
/// All persisted values sit in the object returned by Ditem. The class itself holds only the
/// free-field handler and the photo list, so neither of those is filled by LoadProperty or tracked
/// by SetPropValue.
/// </summary>
public class EFeuerstaette : RecordId, IStringFeldRecord, IFeuerstaette, IRecChangeInfo, IHasPartei, IFotosAttachable, IKesaReceiver
{
  #region "Link-Methoden"
  /// <summary>
  /// Null until FieldHandler is first read or Stringfeld is changed through SetPropValue.
  /// LoadProperty never clears it, so a handler created before loading remains the one in use
  /// afterwards.
  /// </summary>
  private StringFeldHandler fieldHandler;

  #region Changeinfo

  /// <summary>
  /// Short text used to identify this record in change information. A null part concatenates as
  /// empty, so the separating spaces stay even when a field is missing.
  /// </summary>
  public String GetChangeInfo()
  {
    // For example, Bezeichnung "Kessel", a null Kesselhersteller and V_type "X" produce "Kessel
    // X" with two spaces. If all three are null, the result is two spaces.
    return Bezeichnung + " " + Kesselhersteller + " " + V_type;
  }

  #endregion

  /// <summary>
  /// The handler is built with this record as its argument, so it belongs to exactly one record and
  /// is never shared between instances.
  /// </summary>
  public StringFeldHandler FieldHandler
  {
    get
    {
      // Created on first use and kept afterwards. SetPropValue replaces it when Stringfeld
      // changes.
      return fieldHandler ??= new StringFeldHandler(this);
    }
  }

  /// <summary>
  /// String overload of the change-tracking setter. The property setters assign its return value
  /// back to Ditem, so returning oldValue leaves the stored value untouched.
  /// </summary>
  protected override string SetPropValue(string propName, string oldValue, string newValue, bool changeState)
  {
    // An equal value returns early, so no change is recorded and Changed is never called. Setting
    // a property to its current value therefore never marks the record dirty.
    if (MhFunctions.IsEqual(oldValue, newValue)) return oldValue;

    // The new value is taken only when Changed accepts it. Otherwise the old value is returned and
    // the field stays as it was.
    if (Changed(propName, newValue, DbType.String, changeState))
    {
      // The free-field handler works on the Stringfeld content, so it is replaced whenever
      // Stringfeld changes. Otherwise a handler built for the previous text would keep being used
      // through FieldHandler.
      if (propName == "Stringfeld")
        fieldHandler = new StringFeldHandler(this);
      // The caller writes this return value back into the data item, so returning newValue here is
      // what actually stores the change.
      return newValue;
    }

    // This is reached when Changed refuses the change. The setter then writes the old value back,
    // which leaves Ditem as it was.
    return oldValue;
  }

  /// <summary>
  /// Names of the form "\"#name\"" or "#name" address a free field held inside Stringfeld, not a
  /// property. The quoted form is tested first because it starts with a quote, not with '#', so the
  /// bare test would never catch it. For "\"#Ab\"" (length 5), Substring(2, 5 - 3) drops the
  /// leading quote and '#' and the closing quote, which gives "Ab". For "#Ab", Substring(1) gives
  /// "Ab". Any other name falls through to the base lookup.
  /// </summary>
  protected override object InternalGetValue(String paramName, PropertyInfo? propertyInfo)
  {
    // Edge case: the name "\"#\"" has length 3, so Substring(2, 0) yields an empty free-field
    // name. The text "\"#" alone does not end with a quote and falls through both tests to the
    // base lookup.
    if (paramName.StartsWith("\"#") && paramName.EndsWith("\""))
      return FieldHandler.GetValue(paramName.Substring(2, paramName.Length - 3));
    // A bare "#" gives Substring(1) == "", so the handler is asked for a field with an empty name
    // rather than the call going to the base class.
    if (paramName.StartsWith("#"))
      return FieldHandler.GetValue(paramName.Substring(1));

    // Ordinary property names reach the base lookup together with the PropertyInfo the caller
    // passed in. That argument may be null according to the signature.
    return base.InternalGetValue(paramName, propertyInfo);
  }

  /// <summary>
  /// Routes writes the same way as InternalGetValue: quoted or bare '#' names go into the
  /// free-field store, Stringfeld itself is merged, and everything else goes to the base setter.
  /// </summary>
  protected override void InternalSetValue(string paramName, PropertyInfo propInfo, object value)
  {
    // An empty or null name is ignored silently rather than passed on, so the StartsWith calls
    // below never see null.
    if (string.IsNullOrEmpty(paramName))
      return;

    // The quoted form must be tested before the bare '#' form for the same reason as in
    // InternalGetValue. A null value is passed on as null, not as an empty string, so the handler
    // can tell a cleared field from an empty one.
    if (paramName.StartsWith("\"#") && paramName.EndsWith("\""))
    {
      // Free fields hold text only, so a non-string value is stored through ToString. A float 1.5
      // becomes "1.5" or "1,5" depending on the current culture, because float.ToString formats
      // with the current culture.
      FieldHandler.SetValue(paramName.Substring(2, paramName.Length - 3), value != null ? value.ToString() : null);
      return;
    }
    if (paramName.StartsWith("#"))
    {
      // The bare '#' form stores its value the same way as the quoted form above. Only the name
      // extraction differs, since there is no closing quote to strip.
      FieldHandler.SetValue(paramName.Substring(1), value != null ? value.ToString() : null);
      return;
    }

    // A whole-Stringfeld write is merged with the current content through the handler instead of
    // overwriting it. Free fields that the incoming value does not mention therefore depend on
    // MergeValue, not on this method.
    if (paramName == "Stringfeld")
    {
      // GetValue("Stringfeld") is evaluated before the base setter runs, so MergeValue receives
      // the content as it was before this write together with the incoming value. The merged
      // result is what gets stored.
      base.InternalSetValue(paramName, propInfo, FieldHandler.MergeValue(GetValue(paramName), value));
      return;
    }

    // Every name that is neither a free field nor Stringfeld ends here unchanged. This includes
    // names whose casing differs from "Stringfeld", because the comparison above is exact.
    base.InternalSetValue(paramName, propInfo, value);
  }

  /// <summary>
  /// Checks coded fields against fixed code lists. A null value is always valid here. The field
  /// name is compared without regard to case, so "WaermeDaemmung" also matches the Waermedaemmung
  /// property. The value itself is compared exactly: object.Equals with a string literal is
  /// case-sensitive and fails for any non-string value, so "n" or a char 'N' is rejected. Names not
  /// listed here go to the base check.
  /// </summary>
  public override bool IsValidValue(object value, string paramName)
  {
    // Null returns before any name test. A null value therefore passes here even for names the
    // base check would handle.
    if (value == null) return true;

    // Luftverbund accepts only the three codes below.
    if (string.Equals(paramName, "Luftverbund", StringComparison.CurrentCultureIgnoreCase))
    {
      // Only exact text matches. "rla", " RLA" or "RLA " are all rejected because object.Equals
      // compares strings ordinally.
      if (object.Equals(value, "RLA"))
        return true;
      if (object.Equals(value, "RLUA"))
        return true;
      if (object.Equals(value, "FLA"))
        return true;
      // An empty string also lands here and is rejected, so Luftverbund can be null but not "".
      return false;
    }

    // WaermeDaemmung and WaermeSaniert share the same code set N, J, T.
    if (string.Equals(paramName, "WaermeDaemmung", StringComparison.CurrentCultureIgnoreCase))
    {
      // The Waermedaemmung property is validated here because the name test ignores case.
      // "waermedaemmung" matches this branch as well.
      if (object.Equals(value, "N"))
        return true;
      if (object.Equals(value, "J"))
        return true;
      if (object.Equals(value, "T"))
        return true;
      // Anything outside N, J and T, including "" and "n", is rejected for this field.
      return false;
    }

    // The property is spelled Waermesaniert. The case-insensitive comparison still routes it here.
    if (string.Equals(paramName, "WaermeSaniert", StringComparison.CurrentCultureIgnoreCase))
    {
      if (object.Equals(value, "N"))
        return true;
      if (object.Equals(value, "J"))
        return true;
      if (object.Equals(value, "T"))
        return true;
      // Same outcome as for WaermeDaemmung: only the three upper-case codes pass.
      return false;
    }

    // Regelung_Auto accepts K, G or M. This is a different code set from the J/N/X flags in
    // InternalCheckValue.
    if (string.Equals(paramName, "Regelung_Auto", StringComparison.CurrentCultureIgnoreCase))
    {
      // The property is named Regelung_auto with a lower-case 'a'. It matches this branch only
      // because the name comparison ignores case.
      if (object.Equals(value, "K"))
        return true;
      if (object.Equals(value, "G"))
        return true;
      if (object.Equals(value, "M"))
        return true;
      // "k", "KG" or a char 'K' fall through to false here.
      return false;
    }

    // Beschickungsart includes the non-ASCII code "Ü", so the stored text must keep that character
    // exactly for the check to pass.
    if (string.Equals(paramName, "Beschickungsart", StringComparison.CurrentCultureIgnoreCase))
    {
      // "M" and "N" also appear in other code sets, but they are valid here only because this
      // branch lists them.
      if (object.Equals(value, "M"))
        return true;
      if (object.Equals(value, "A"))
        return true;
      if (object.Equals(value, "N"))
        return true;
      // A decomposed form, "U" followed by a combining diaeresis, is a different string for
      // object.Equals and is rejected.
      if (object.Equals(value, "Ü"))
        return true;
      return false;
    }

    // Abzug is limited to two codes.
    if (string.Equals(paramName, "Abzug", StringComparison.CurrentCultureIgnoreCase))
    {
      // Abzug accepts "N" and "G". "J", which the flag fields accept in InternalCheckValue, is not
      // valid here.
      if (object.Equals(value, "N"))
        return true;
      if (object.Equals(value, "G"))
        return true;
      return false;
    }

    // Field names not listed above, including all the J/N/X flag fields, are validated only by the
    // base implementation at this layer.
    return base.IsValidValue(value, paramName);
  }
  #endregion

  /// <summary>
  /// True for Brennstoffart "G" or "Ö", and for "F" only when Brennstofftyp is also "KK". A null
  /// Brennstoffart or any other code gives false. The comparisons are case-sensitive. "Ö" must
  /// match the character that InternalCheckValue accepts for Brennstoffart.
  /// </summary>
  public bool Fossil
  {
    get
    {
      // Reads Brennstoffart through the property each time, so the result follows the current data
      // item value and is never cached.
      if (Brennstoffart == "G")
        return true;
      // The literal must be the same precomposed character that InternalCheckValue lists for
      // Brennstoffart. Otherwise a valid stored code would never count as fossil.
      if (Brennstoffart == "Ö")
        return true;
      // Worked case: Brennstoffart "F" with Brennstofftyp "KK" gives true, "F" with "kk" or null
      // gives false, and "KK" alone with any other Brennstoffart has no effect.
      if ((Brennstoffart == "F" && Brennstofftyp == "KK"))
        return true;
      // Accepted codes such as "?" and "-" also end here as not fossil.
      return false;
    }
  }

  /// <summary>
  /// The backing list itself is exposed, not a copy, so callers that add or remove entries change
  /// this record's list.
  /// </summary>
  public IList<string> AttachedFotos => attachedFotos;
  /// <summary>
  /// Each record starts with its own empty list. The list is not part of the data item, so
  /// LoadProperty does not fill it and SetPropValue does not track it.
  /// </summary>
  private List<string> attachedFotos = new List<string>();

  /// <summary>
  /// Anlnr wins whenever it is not null, even when it is an empty string. Anlagennummer is used
  /// only when Anlnr is null.
  /// </summary>
  public string VerwendeteAnlagenNummer => Anlnr ?? Anlagennummer;
  /// <summary>
  /// Read-only alias of Altanlage.
  /// </summary>
  public bool Alt => Altanlage;

  /// <summary>
  /// The defaults are written straight into the data item, which bypasses SetPropValue. A new
  /// record therefore does not start out with these fields marked as changed. Reading Ditem here
  /// creates the data item.
  /// </summary>
  public EFeuerstaette()
  {
    #region Setzen der Defaultwerte

    // Objekt and Bezeichnung are set to null explicitly, so GetChangeInfo on a fresh record starts
    // from two null parts.
    Ditem.Objekt = null;
    Ditem.Bezeichnung = null;
    // Only Eigenpruefung, Vbfixverlegt and Altanlage get a default here. Pruefbar and Pruefpflicht
    // keep whatever value the new data item starts with.
    Ditem.Eigenpruefung = false;
    Ditem.Vbfixverlegt = false;
    // Alt reads this field, so a new record reports Alt as false until a load or a setter changes
    // Altanlage.
    Ditem.Altanlage = false;
    #endregion
  }

  /// <summary>
  /// The data item is created lazily on first access. This includes the access from the
  /// constructor, so it exists before any property is read.
  /// </summary>
  public DiFeuerstaette Ditem => ditem ??= CreateDataItem() as DiFeuerstaette;
  /// <summary>
  /// Backing field for Ditem. It stays null only until the first access, which the constructor
  /// already triggers.
  /// </summary>
  private DiFeuerstaette ditem;

  /// <summary>
  /// Must return a DiFeuerstaette. Ditem casts with 'as' and would otherwise end up null.
  /// </summary>
  protected override DiBase CreateDataItem() => new DiFeuerstaette();
  /// <summary>
  /// 'as' gives null when T is not a type the data item can be cast to. No exception is thrown.
  /// </summary>
  public override T GetData<T>() => Ditem as T;
  /// <summary>
  /// The record id is routed through Ditem.Id, so it travels with the data item rather than being
  /// stored separately.
  /// </summary>
  protected override int? IdGetter() => Ditem.Id;
  /// <summary>
  /// Written directly into the data item without SetPropValue, so assigning an id is not recorded
  /// as a property change here.
  /// </summary>
  protected override void IdSetter(int? value) => Ditem.Id = value;

  
  #region LinkProperties

  /// <summary>
  /// Every property setter below follows the same pattern: it passes its own name and the current
  /// value to SetPropValue with changeState true and stores the result, so an unchanged value
  /// records nothing. The name string must match the property name, because change tracking is
  /// keyed on it.
  /// </summary>
  public string Objekt
  {
    get { return Ditem.Objekt; }
    // With value equal to the current Objekt, SetPropValue returns the old value and this line
    // writes back what was already there.
    set { Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true); }
  }
  
  public string Bezeichnung
  {
    get { return Ditem.Bezeichnung; }
    // Bezeichnung is the first part of GetChangeInfo, so changing it also changes that summary
    // text.
    set { Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true); }
  }
  
  public int? Installationsfirma
  {
    get { return Ditem.Installationsfirma; }
    // This setter uses a non-string SetPropValue overload from the base class. Only the string
    // overload is overridden here, so the Stringfeld handler reset applies to string properties
    // alone.
    set { Ditem.Installationsfirma = SetPropValue("Installationsfirma", Ditem.Installationsfirma, value, true); }
  }
  
  public string Typbezeichnung
  {
    get { return Ditem.Typbezeichnung; }
    set { Ditem.Typbezeichnung = SetPropValue("Typbezeichnung", Ditem.Typbezeichnung, value, true); }
  }
  
  public string Rauchfang
  {
    get { return Ditem.Rauchfang; }
    set { Ditem.Rauchfang = SetPropValue("Rauchfang", Ditem.Rauchfang, value, true); }
  }
  
  public int? Parteiid
  {
    get { return Ditem.Parteiid; }
    // Nullable id. Assigning null clears the stored link value through the same change tracking as
    // any other value.
    set { Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true); }
  }
  
  public short? Betrieb
  {
    get { return Ditem.Betrieb; }
    // short? limits Betrieb to -32768..32767, and LoadProperty reads it with ReadShortValue to
    // match.
    set { Ditem.Betrieb = SetPropValue("Betrieb", Ditem.Betrieb, value, true); }
  }
  
  public string Notiz
  {
    get { return Ditem.Notiz; }
    set { Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value, true); }
  }
  
  public short? W_baujahr
  {
    get { return Ditem.W_baujahr; }
    // Stored as short?, so a year such as 2024 fits and null means no year is set.
    set { Ditem.W_baujahr = SetPropValue("W_baujahr", Ditem.W_baujahr, value, true); }
  }
  
  public string Rueckbrandsich
  {
    get { return Ditem.Rueckbrandsich; }
    set { Ditem.Rueckbrandsich = SetPropValue("Rueckbrandsich", Ditem.Rueckbrandsich, value, true); }
  }
  
  public float? Wassergehalt
  {
    get { return Ditem.Wassergehalt; }
    // float? values are compared by the base overload of SetPropValue, which is not the string
    // overload shown above.
    set { Ditem.Wassergehalt = SetPropValue("Wassergehalt", Ditem.Wassergehalt, value, true); }
  }
  
  public float? Luftquerschnitt
  {
    get { return Ditem.Luftquerschnitt; }
    set { Ditem.Luftquerschnitt = SetPropValue("Luftquerschnitt", Ditem.Luftquerschnitt, value, true); }
  }
  
  public string Geraetetyp
  {
    get { return Ditem.Geraetetyp; }
    set { Ditem.Geraetetyp = SetPropValue("Geraetetyp", Ditem.Geraetetyp, value, true); }
  }
  
  public short? V_baujahr
  {
    get { return Ditem.V_baujahr; }
    set { Ditem.V_baujahr = SetPropValue("V_baujahr", Ditem.V_baujahr, value, true); }
  }
  
  public float? V_durchsatz
  {
    get { return Ditem.V_durchsatz; }
    set { Ditem.V_durchsatz = SetPropValue("V_durchsatz", Ditem.V_durchsatz, value, true); }
  }
  
  public string T_nummer
  {
    get { return Ditem.T_nummer; }
    // Stored as text, so leading zeros in a value such as "007" are kept.
    set { Ditem.T_nummer = SetPropValue("T_nummer", Ditem.T_nummer, value, true); }
  }
  
  public short? T_baujahr
  {
    get { return Ditem.T_baujahr; }
    set { Ditem.T_baujahr = SetPropValue("T_baujahr", Ditem.T_baujahr, value, true); }
  }
  
  public short? T_gefaesse
  {
    get { return Ditem.T_gefaesse; }
    set { Ditem.T_gefaesse = SetPropValue("T_gefaesse", Ditem.T_gefaesse, value, true); }
  }
  
  public float? T_volumen
  {
    get { return Ditem.T_volumen; }
    set { Ditem.T_volumen = SetPropValue("T_volumen", Ditem.T_volumen, value, true); }
  }
  
  public string T_tempwaechter
  {
    get { return Ditem.T_tempwaechter; }
    // One of the flag fields. InternalCheckValue accepts a bool or the codes J, N and X for it.
    set { Ditem.T_tempwaechter = SetPropValue("T_tempwaechter", Ditem.T_tempwaechter, value, true); }
  }
  
  public string T_tagesbehaelter
  {
    get { return Ditem.T_tagesbehaelter; }
    // Checked in InternalCheckValue with the same J/N/X-or-bool rule as T_tempwaechter.
    set { Ditem.T_tagesbehaelter = SetPropValue("T_tagesbehaelter", Ditem.T_tagesbehaelter, value, true); }
  }
  
  public float? Vb_innenlichte
  {
    get { return Ditem.Vb_innenlichte; }
    set { Ditem.Vb_innenlichte = SetPropValue("Vb_innenlichte", Ditem.Vb_innenlichte, value, true); }
  }
  
  public float? Vb_rohrgesamt
  {
    get { return Ditem.Vb_rohrgesamt; }
    set { Ditem.Vb_rohrgesamt = SetPropValue("Vb_rohrgesamt", Ditem.Vb_rohrgesamt, value, true); }
  }
  
  public float? Vb_anschlusshoehe
  {
    get { return Ditem.Vb_anschlusshoehe; }
    set { Ditem.Vb_anschlusshoehe = SetPropValue("Vb_anschlusshoehe", Ditem.Vb_anschlusshoehe, value, true); }
  }
  
  public string Vb_bogen
  {
    get { return Ditem.Vb_bogen; }
    set { Ditem.Vb_bogen = SetPropValue("Vb_bogen", Ditem.Vb_bogen, value, true); }
  }
  
  public string T_behaelterart
  {
    get { return Ditem.T_behaelterart; }
    set { Ditem.T_behaelterart = SetPropValue("T_behaelterart", Ditem.T_behaelterart, value, true); }
  }
  
  public string T_lagerung
  {
    get { return Ditem.T_lagerung; }
    set { Ditem.T_lagerung = SetPropValue("T_lagerung", Ditem.T_lagerung, value, true); }
  }
  
  public string Rauchgasueberw
  {
    get { return Ditem.Rauchgasueberw; }
    set { Ditem.Rauchgasueberw = SetPropValue("Rauchgasueberw", Ditem.Rauchgasueberw, value, true); }
  }
  
  public string W_lage
  {
    get { return Ditem.W_lage; }
    set { Ditem.W_lage = SetPropValue("W_lage", Ditem.W_lage, value, true); }
  }
  
  public string Beschickung
  {
    get { return Ditem.Beschickung; }
    set { Ditem.Beschickung = SetPropValue("Beschickung", Ditem.Beschickung, value, true); }
  }
  
  public string Luftzufuhr
  {
    get { return Ditem.Luftzufuhr; }
    set { Ditem.Luftzufuhr = SetPropValue("Luftzufuhr", Ditem.Luftzufuhr, value, true); }
  }
  
  public string Warmwasser
  {
    get { return Ditem.Warmwasser; }
    // Flag field checked with the J/N/X-or-bool rule, even though the property itself is a string.
    set { Ditem.Warmwasser = SetPropValue("Warmwasser", Ditem.Warmwasser, value, true); }
  }
  
  public string Heizung
  {
    get { return Ditem.Heizung; }
    // Same flag rule as Warmwasser in InternalCheckValue.
    set { Ditem.Heizung = SetPropValue("Heizung", Ditem.Heizung, value, true); }
  }
  
  public string Vb_waermedaemmung
  {
    get { return Ditem.Vb_waermedaemmung; }
    // Vb_waermedaemmung is a flag field under InternalCheckValue. Its name differs from
    // Waermedaemmung, which has its own code set in IsValidValue.
    set { Ditem.Vb_waermedaemmung = SetPropValue("Vb_waermedaemmung", Ditem.Vb_waermedaemmung, value, true); }
  }
  
  public string Vb_pruefoeffnung
  {
    get { return Ditem.Vb_pruefoeffnung; }
    set { Ditem.Vb_pruefoeffnung = SetPropValue("Vb_pruefoeffnung", Ditem.Vb_pruefoeffnung, value, true); }
  }
  
  public string Vb_waermeerf
  {
    get { return Ditem.Vb_waermeerf; }
    set { Ditem.Vb_waermeerf = SetPropValue("Vb_waermeerf", Ditem.Vb_waermeerf, value, true); }
  }
  
  public string Vb_prueferf
  {
    get { return Ditem.Vb_prueferf; }
    set { Ditem.Vb_prueferf = SetPropValue("Vb_prueferf", Ditem.Vb_prueferf, value, true); }
  }
  
  public string Absperr
  {
    get { return Ditem.Absperr; }
    // Absperr is also a flag field with the J/N/X-or-bool rule.
    set { Ditem.Absperr = SetPropValue("Absperr", Ditem.Absperr, value, true); }
  }
  
  public string V_type
  {
    get { return Ditem.V_type; }
    // V_type is the last part of GetChangeInfo.
    set { Ditem.V_type = SetPropValue("V_type", Ditem.V_type, value, true); }
  }
  
  public string W_type
  {
    get { return Ditem.W_type; }
    set { Ditem.W_type = SetPropValue("W_type", Ditem.W_type, value, true); }
  }
  
  public string W_bauart
  {
    get { return Ditem.W_bauart; }
    set { Ditem.W_bauart = SetPropValue("W_bauart", Ditem.W_bauart, value, true); }
  }
  
  public float? Nennleistung_min
  {
    get { return Ditem.Nennleistung_min; }
    set { Ditem.Nennleistung_min = SetPropValue("Nennleistung_min", Ditem.Nennleistung_min, value, true); }
  }
  
  public float? Nennleistung_max
  {
    get { return Ditem.Nennleistung_max; }
    set { Ditem.Nennleistung_max = SetPropValue("Nennleistung_max", Ditem.Nennleistung_max, value, true); }
  }
  
  public float? Nennbelastung_min
  {
    get { return Ditem.Nennbelastung_min; }
    set { Ditem.Nennbelastung_min = SetPropValue("Nennbelastung_min", Ditem.Nennbelastung_min, value, true); }
  }
  
  public float? Nennbelastung_max
  {
    get { return Ditem.Nennbelastung_max; }
    set { Ditem.Nennbelastung_max = SetPropValue("Nennbelastung_max", Ditem.Nennbelastung_max, value, true); }
  }
  
  public string Dimensionierung
  {
    get { return Ditem.Dimensionierung; }
    set { Ditem.Dimensionierung = SetPropValue("Dimensionierung", Ditem.Dimensionierung, value, true); }
  }
  
  public string Aufstellung
  {
    get { return Ditem.Aufstellung; }
    set { Ditem.Aufstellung = SetPropValue("Aufstellung", Ditem.Aufstellung, value, true); }
  }
  
  public string Lastausgleich
  {
    get { return Ditem.Lastausgleich; }
    // Lastausgleich is validated as a flag field in InternalCheckValue.
    set { Ditem.Lastausgleich = SetPropValue("Lastausgleich", Ditem.Lastausgleich, value, true); }
  }
  
  public float? V_duesengroesse
  {
    get { return Ditem.V_duesengroesse; }
    set { Ditem.V_duesengroesse = SetPropValue("V_duesengroesse", Ditem.V_duesengroesse, value, true); }
  }
  
  public float? V_duesenwinkel
  {
    get { return Ditem.V_duesenwinkel; }
    set { Ditem.V_duesenwinkel = SetPropValue("V_duesenwinkel", Ditem.V_duesenwinkel, value, true); }
  }
  
  public string Waermedaemmung
  {
    get { return Ditem.Waermedaemmung; }
    // IsValidValue limits this field to N, J or T. The name there is written "WaermeDaemmung" and
    // is matched without regard to case.
    set { Ditem.Waermedaemmung = SetPropValue("Waermedaemmung", Ditem.Waermedaemmung, value, true); }
  }
  
  public string Waermesaniert
  {
    get { return Ditem.Waermesaniert; }
    // Validated against the same N/J/T set as Waermedaemmung.
    set { Ditem.Waermesaniert = SetPropValue("Waermesaniert", Ditem.Waermesaniert, value, true); }
  }
  
  public string Regelung_auto
  {
    get { return Ditem.Regelung_auto; }
    // IsValidValue restricts this field to K, G or M.
    set { Ditem.Regelung_auto = SetPropValue("Regelung_auto", Ditem.Regelung_auto, value, true); }
  }
  
  public string Kondensatablauf
  {
    get { return Ditem.Kondensatablauf; }
    // Kondensatablauf is a flag field in InternalCheckValue.
    set { Ditem.Kondensatablauf = SetPropValue("Kondensatablauf", Ditem.Kondensatablauf, value, true); }
  }
  
  public string Regelung_man
  {
    get { return Ditem.Regelung_man; }
    // Regelung_man uses the J/N/X-or-bool flag rule, not the K/G/M set of Regelung_auto.
    set { Ditem.Regelung_man = SetPropValue("Regelung_man", Ditem.Regelung_man, value, true); }
  }
  
  public string Temperaturgefuehrt
  {
    get { return Ditem.Temperaturgefuehrt; }
    // Temperaturgefuehrt is a flag field in InternalCheckValue.
    set { Ditem.Temperaturgefuehrt = SetPropValue("Temperaturgefuehrt", Ditem.Temperaturgefuehrt, value, true); }
  }
  
  public string Sommerwasser
  {
    get { return Ditem.Sommerwasser; }
    // Sommerwasser is a flag field in InternalCheckValue.
    set { Ditem.Sommerwasser = SetPropValue("Sommerwasser", Ditem.Sommerwasser, value, true); }
  }
  
  public bool Pruefbar
  {
    get { return Ditem.Pruefbar; }
    // The property is a bool, yet InternalCheckValue also accepts the texts J, N and X for it, so
    // text input is not rejected at that layer.
    set { Ditem.Pruefbar = SetPropValue("Pruefbar", Ditem.Pruefbar, value, true); }
  }
  
  public bool Pruefpflicht
  {
    get { return Ditem.Pruefpflicht; }
    // Same as Pruefbar: bool storage with text flag codes allowed in InternalCheckValue.
    set { Ditem.Pruefpflicht = SetPropValue("Pruefpflicht", Ditem.Pruefpflicht, value, true); }
  }
  
  public string Beschickungsart
  {
    get { return Ditem.Beschickungsart; }
    // IsValidValue restricts this field to M, A, N or Ü.
    set { Ditem.Beschickungsart = SetPropValue("Beschickungsart", Ditem.Beschickungsart, value, true); }
  }
  
  public string Abzug
  {
    get { return Ditem.Abzug; }
    // IsValidValue limits Abzug to N or G.
    set { Ditem.Abzug = SetPropValue("Abzug", Ditem.Abzug, value, true); }
  }
  
  public string Luftverbund
  {
    get { return Ditem.Luftverbund; }
    // IsValidValue limits Luftverbund to RLA, RLUA or FLA.
    set { Ditem.Luftverbund = SetPropValue("Luftverbund", Ditem.Luftverbund, value, true); }
  }
  
  public string Vb_einbauten
  {
    get { return Ditem.Vb_einbauten; }
    set { Ditem.Vb_einbauten = SetPropValue("Vb_einbauten", Ditem.Vb_einbauten, value, true); }
  }
  
  public float? Raumgroesse
  {
    get { return Ditem.Raumgroesse; }
    set { Ditem.Raumgroesse = SetPropValue("Raumgroesse", Ditem.Raumgroesse, value, true); }
  }
  
  public DateTime? Letztepruefung
  {
    get { return Ditem.Letztepruefung; }
    // InternalCheckValue requires a year of 1940 or later for this date.
    set { Ditem.Letztepruefung = SetPropValue("Letztepruefung", Ditem.Letztepruefung, value, true); }
  }
  
  public DateTime? Naechstepruefung
  {
    get { return Ditem.Naechstepruefung; }
    // Same minimum year rule as Letztepruefung.
    set { Ditem.Naechstepruefung = SetPropValue("Naechstepruefung", Ditem.Naechstepruefung, value, true); }
  }
  
  public string Brennstoff
  {
    get { return Ditem.Brennstoff; }
    set { Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value, true); }
  }
  
  public string Kesselart
  {
    get { return Ditem.Kesselart; }
    set { Ditem.Kesselart = SetPropValue("Kesselart", Ditem.Kesselart, value, true); }
  }
  
  public string Brennerart
  {
    get { return Ditem.Brennerart; }
    set { Ditem.Brennerart = SetPropValue("Brennerart", Ditem.Brennerart, value, true); }
  }
  
  public string Frei1
  {
    get { return Ditem.Frei1; }
    // Frei1 to Frei9 and Frei10 to Frei20 are separate columns. LoadProperty tells "FREI1" from
    // "FREI10" because switch labels must match the whole string.
    set { Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value, true); }
  }
  
  public string Frei2
  {
    get { return Ditem.Frei2; }
    set { Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value, true); }
  }
  
  public string Frei3
  {
    get { return Ditem.Frei3; }
    set { Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value, true); }
  }
  
  public string Frei4
  {
    get { return Ditem.Frei4; }
    set { Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value, true); }
  }
  
  public string Frei5
  {
    get { return Ditem.Frei5; }
    set { Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value, true); }
  }
  
  public string Frei6
  {
    get { return Ditem.Frei6; }
    set { Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value, true); }
  }
  
  public string Frei7
  {
    get { return Ditem.Frei7; }
    set { Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value, true); }
  }
  
  public string Frei8
  {
    get { return Ditem.Frei8; }
    set { Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value, true); }
  }
  
  public string Frei9
  {
    get { return Ditem.Frei9; }
    set { Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value, true); }
  }
  
  public string Anlagennummer
  {
    get { return Ditem.Anlagennummer; }
    // When Anlnr is null, VerwendeteAnlagenNummer returns this value.
    set { Ditem.Anlagennummer = SetPropValue("Anlagennummer", Ditem.Anlagennummer, value, true); }
  }
  
  public short? Pruefintervall
  {
    get { return Ditem.Pruefintervall; }
    // short? storage, read by LoadProperty through ReadShortValue.
    set { Ditem.Pruefintervall = SetPropValue("Pruefintervall", Ditem.Pruefintervall, value, true); }
  }
  
  public string Duesenfabr
  {
    get { return Ditem.Duesenfabr; }
    set { Ditem.Duesenfabr = SetPropValue("Duesenfabr", Ditem.Duesenfabr, value, true); }
  }
  
  public bool Eigenpruefung
  {
    get { return Ditem.Eigenpruefung; }
    // The constructor default is false. A loaded row replaces it through ReadBoolValue.
    set { Ditem.Eigenpruefung = SetPropValue("Eigenpruefung", Ditem.Eigenpruefung, value, true); }
  }
  
  public float? Strahlung
  {
    get { return Ditem.Strahlung; }
    set { Ditem.Strahlung = SetPropValue("Strahlung", Ditem.Strahlung, value, true); }
  }
  
  public string V_duese
  {
    get { return Ditem.V_duese; }
    set { Ditem.V_duese = SetPropValue("V_duese", Ditem.V_duese, value, true); }
  }
  
  public float? Vb_abgasstutzen
  {
    get { return Ditem.Vb_abgasstutzen; }
    set { Ditem.Vb_abgasstutzen = SetPropValue("Vb_abgasstutzen", Ditem.Vb_abgasstutzen, value, true); }
  }
  
  public string Vb_bauart
  {
    get { return Ditem.Vb_bauart; }
    set { Ditem.Vb_bauart = SetPropValue("Vb_bauart", Ditem.Vb_bauart, value, true); }
  }
  
  public string Vb_type
  {
    get { return Ditem.Vb_type; }
    set { Ditem.Vb_type = SetPropValue("Vb_type", Ditem.Vb_type, value, true); }
  }
  
  public string Vb_baustoff
  {
    get { return Ditem.Vb_baustoff; }
    set { Ditem.Vb_baustoff = SetPropValue("Vb_baustoff", Ditem.Vb_baustoff, value, true); }
  }
  
  public DateTime? Basisdatum
  {
    get { return Ditem.Basisdatum; }
    // Same minimum year 1940 check as the inspection dates.
    set { Ditem.Basisdatum = SetPropValue("Basisdatum", Ditem.Basisdatum, value, true); }
  }
  
  public short? Koordinaten1
  {
    get { return Ditem.Koordinaten1; }
    // Each coordinate is a short?, so values are limited to -32768..32767.
    set { Ditem.Koordinaten1 = SetPropValue("Koordinaten1", Ditem.Koordinaten1, value, true); }
  }
  
  public short? Koordinaten2
  {
    get { return Ditem.Koordinaten2; }
    set { Ditem.Koordinaten2 = SetPropValue("Koordinaten2", Ditem.Koordinaten2, value, true); }
  }
  
  public short? Koordinaten3
  {
    get { return Ditem.Koordinaten3; }
    set { Ditem.Koordinaten3 = SetPropValue("Koordinaten3", Ditem.Koordinaten3, value, true); }
  }
  
  public string Messungperiodisch
  {
    get { return Ditem.Messungperiodisch; }
    // Messungperiodisch is a flag field in InternalCheckValue.
    set { Ditem.Messungperiodisch = SetPropValue("Messungperiodisch", Ditem.Messungperiodisch, value, true); }
  }
  
  public int? Terminid
  {
    get { return Ditem.Terminid; }
    set { Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value, true); }
  }
  
  public string Kesselhersteller
  {
    get { return Ditem.Kesselhersteller; }
    // Middle part of GetChangeInfo.
    set { Ditem.Kesselhersteller = SetPropValue("Kesselhersteller", Ditem.Kesselhersteller, value, true); }
  }
  
  public string Brennerhersteller
  {
    get { return Ditem.Brennerhersteller; }
    set { Ditem.Brennerhersteller = SetPropValue("Brennerhersteller", Ditem.Brennerhersteller, value, true); }
  }
  
  public bool Vbfixverlegt
  {
    get { return Ditem.Vbfixverlegt; }
    // The constructor default is false, set directly without change tracking.
    set { Ditem.Vbfixverlegt = SetPropValue("Vbfixverlegt", Ditem.Vbfixverlegt, value, true); }
  }
  
  /// <summary>
  /// No setter. This value only arrives through LoadProperty.
  /// </summary>
  public string Sortfeuer
  {
    // Readable only. Name-based writes go through the base setter by property info, and this class
    // itself offers no way to set it.
    get { return Ditem.Sortfeuer; }
  }
  
  public bool Altanlage
  {
    get { return Ditem.Altanlage; }
    // Alt is a read-only alias of this value. The constructor default is false.
    set { Ditem.Altanlage = SetPropValue("Altanlage", Ditem.Altanlage, value, true); }
  }
  
  public int? Lastchangeid
  {
    get { return Ditem.Lastchangeid; }
    set { Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true); }
  }
  
  /// <summary>
  /// Setting this goes through SetPropValue, which also replaces the free-field handler. Writes by
  /// name through InternalSetValue are merged instead.
  /// </summary>
  public string Stringfeld
  {
    get { return Ditem.Stringfeld; }
    // Assigning the same text returns early in SetPropValue, so the handler is not rebuilt in that
    // case.
    set { Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true); }
  }
  
  public int? Oldid
  {
    get { return Ditem.Oldid; }
    set { Ditem.Oldid = SetPropValue("Oldid", Ditem.Oldid, value, true); }
  }
  
  public string Brennstoffart
  {
    get { return Ditem.Brennstoffart; }
    // Fossil reads this field, and InternalCheckValue allows only F, Ö, G, ? and -.
    set { Ditem.Brennstoffart = SetPropValue("Brennstoffart", Ditem.Brennstoffart, value, true); }
  }
  
  public string Brennstofftyp
  {
    get { return Ditem.Brennstofftyp; }
    // Fossil looks at this field only when Brennstoffart is "F", and then only for the exact text
    // "KK".
    set { Ditem.Brennstofftyp = SetPropValue("Brennstofftyp", Ditem.Brennstofftyp, value, true); }
  }
  
  public string Brennertyp
  {
    get { return Ditem.Brennertyp; }
    // InternalCheckValue allows only G, B or A here, and a bool is rejected.
    set { Ditem.Brennertyp = SetPropValue("Brennertyp", Ditem.Brennertyp, value, true); }
  }
  
  public string Cezeichen
  {
    get { return Ditem.Cezeichen; }
    set { Ditem.Cezeichen = SetPropValue("Cezeichen", Ditem.Cezeichen, value, true); }
  }
  
  public string Herstellernr
  {
    get { return Ditem.Herstellernr; }
    set { Ditem.Herstellernr = SetPropValue("Herstellernr", Ditem.Herstellernr, value, true); }
  }
  
  /// <summary>
  /// No setter. This value is filled only by LoadProperty.
  /// </summary>
  public string Brennwert
  {
    // Like Sortfeuer, this has no setter and is filled by LoadProperty.
    get { return Ditem.Brennwert; }
  }
  
  /// <summary>
  /// No setter. This value is filled only by LoadProperty.
  /// </summary>
  public string Aggregatszustand
  {
    get { return Ditem.Aggregatszustand; }
  }
  
  public string Pruefername
  {
    get { return Ditem.Pruefername; }
    set { Ditem.Pruefername = SetPropValue("Pruefername", Ditem.Pruefername, value, true); }
  }
  
  public string Fav
  {
    get { return Ditem.Fav; }
    // Fav is a flag field in InternalCheckValue.
    set { Ditem.Fav = SetPropValue("Fav", Ditem.Fav, value, true); }
  }
  
  public string B01
  {
    get { return Ditem.B01; }
    // B01 to B15 are text columns, while Z01 to Z15 further down are float? columns read with
    // ReadFloatValue.
    set { Ditem.B01 = SetPropValue("B01", Ditem.B01, value, true); }
  }
  
  public string B02
  {
    get { return Ditem.B02; }
    set { Ditem.B02 = SetPropValue("B02", Ditem.B02, value, true); }
  }
  
  public string B03
  {
    get { return Ditem.B03; }
    set { Ditem.B03 = SetPropValue("B03", Ditem.B03, value, true); }
  }
  
  public string B04
  {
    get { return Ditem.B04; }
    set { Ditem.B04 = SetPropValue("B04", Ditem.B04, value, true); }
  }
  
  public string B05
  {
    get { return Ditem.B05; }
    set { Ditem.B05 = SetPropValue("B05", Ditem.B05, value, true); }
  }
  
  public string B06
  {
    get { return Ditem.B06; }
    set { Ditem.B06 = SetPropValue("B06", Ditem.B06, value, true); }
  }
  
  public string B07
  {
    get { return Ditem.B07; }
    set { Ditem.B07 = SetPropValue("B07", Ditem.B07, value, true); }
  }
  
  public string B08
  {
    get { return Ditem.B08; }
    set { Ditem.B08 = SetPropValue("B08", Ditem.B08, value, true); }
  }
  
  public string B09
  {
    get { return Ditem.B09; }
    set { Ditem.B09 = SetPropValue("B09", Ditem.B09, value, true); }
  }
  
  public string B10
  {
    get { return Ditem.B10; }
    set { Ditem.B10 = SetPropValue("B10", Ditem.B10, value, true); }
  }
  
  public string B11
  {
    get { return Ditem.B11; }
    set { Ditem.B11 = SetPropValue("B11", Ditem.B11, value, true); }
  }
  
  public string B12
  {
    get { return Ditem.B12; }
    set { Ditem.B12 = SetPropValue("B12", Ditem.B12, value, true); }
  }
  
  public string B13
  {
    get { return Ditem.B13; }
    set { Ditem.B13 = SetPropValue("B13", Ditem.B13, value, true); }
  }
  
  public string B14
  {
    get { return Ditem.B14; }
    set { Ditem.B14 = SetPropValue("B14", Ditem.B14, value, true); }
  }
  
  public string B15
  {
    get { return Ditem.B15; }
    set { Ditem.B15 = SetPropValue("B15", Ditem.B15, value, true); }
  }
  
  public float? Z01
  {
    get { return Ditem.Z01; }
    // Z01 to Z15 are float? values with the same tracking pattern as the other numbers.
    set { Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value, true); }
  }
  
  public float? Z02
  {
    get { return Ditem.Z02; }
    set { Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value, true); }
  }
  
  public float? Z03
  {
    get { return Ditem.Z03; }
    set { Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value, true); }
  }
  
  public float? Z04
  {
    get { return Ditem.Z04; }
    set { Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value, true); }
  }
  
  public float? Z05
  {
    get { return Ditem.Z05; }
    set { Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value, true); }
  }
  
  public float? Z06
  {
    get { return Ditem.Z06; }
    set { Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value, true); }
  }
  
  public float? Z07
  {
    get { return Ditem.Z07; }
    set { Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value, true); }
  }
  
  public float? Z08
  {
    get { return Ditem.Z08; }
    set { Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value, true); }
  }
  
  public float? Z09
  {
    get { return Ditem.Z09; }
    set { Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value, true); }
  }
  
  public float? Z10
  {
    get { return Ditem.Z10; }
    set { Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value, true); }
  }
  
  public float? Z11
  {
    get { return Ditem.Z11; }
    set { Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value, true); }
  }
  
  public float? Z12
  {
    get { return Ditem.Z12; }
    set { Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value, true); }
  }
  
  public float? Z13
  {
    get { return Ditem.Z13; }
    set { Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value, true); }
  }
  
  public float? Z14
  {
    get { return Ditem.Z14; }
    set { Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value, true); }
  }
  
  public float? Z15
  {
    get { return Ditem.Z15; }
    set { Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value, true); }
  }
  
  public string Frei10
  {
    get { return Ditem.Frei10; }
    // Frei10 to Frei20 follow the same pattern as Frei1 to Frei9.
    set { Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value, true); }
  }
  
  public string Frei11
  {
    get { return Ditem.Frei11; }
    set { Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value, true); }
  }
  
  public string Frei12
  {
    get { return Ditem.Frei12; }
    set { Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value, true); }
  }
  
  public string Frei13
  {
    get { return Ditem.Frei13; }
    set { Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value, true); }
  }
  
  public string Frei14
  {
    get { return Ditem.Frei14; }
    set { Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value, true); }
  }
  
  public string Frei15
  {
    get { return Ditem.Frei15; }
    set { Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value, true); }
  }
  
  public string Frei16
  {
    get { return Ditem.Frei16; }
    set { Ditem.Frei16 = SetPropValue("Frei16", Ditem.Frei16, value, true); }
  }
  
  public string Frei17
  {
    get { return Ditem.Frei17; }
    set { Ditem.Frei17 = SetPropValue("Frei17", Ditem.Frei17, value, true); }
  }
  
  public string Frei18
  {
    get { return Ditem.Frei18; }
    set { Ditem.Frei18 = SetPropValue("Frei18", Ditem.Frei18, value, true); }
  }
  
  public string Frei19
  {
    get { return Ditem.Frei19; }
    set { Ditem.Frei19 = SetPropValue("Frei19", Ditem.Frei19, value, true); }
  }
  
  public string Frei20
  {
    get { return Ditem.Frei20; }
    set { Ditem.Frei20 = SetPropValue("Frei20", Ditem.Frei20, value, true); }
  }
  
  public string Bez1
  {
    get { return Ditem.Bez1; }
    set { Ditem.Bez1 = SetPropValue("Bez1", Ditem.Bez1, value, true); }
  }
  
  public string Bez2
  {
    get { return Ditem.Bez2; }
    set { Ditem.Bez2 = SetPropValue("Bez2", Ditem.Bez2, value, true); }
  }
  
  public string Bez3
  {
    get { return Ditem.Bez3; }
    set { Ditem.Bez3 = SetPropValue("Bez3", Ditem.Bez3, value, true); }
  }
  
  public int? Aenderungid
  {
    get { return Ditem.Aenderungid; }
    // Plain tracked int? value. No rule for it appears in the checks of this class.
    set { Ditem.Aenderungid = SetPropValue("Aenderungid", Ditem.Aenderungid, value, true); }
  }
  
  public float? Rrdurchmesser
  {
    get { return Ditem.Rrdurchmesser; }
    set { Ditem.Rrdurchmesser = SetPropValue("Rrdurchmesser", Ditem.Rrdurchmesser, value, true); }
  }
  
  public float? Rrlaenge
  {
    get { return Ditem.Rrlaenge; }
    set { Ditem.Rrlaenge = SetPropValue("Rrlaenge", Ditem.Rrlaenge, value, true); }
  }
  
  public string Vbfeuchteempf
  {
    get { return Ditem.Vbfeuchteempf; }
    set { Ditem.Vbfeuchteempf = SetPropValue("Vbfeuchteempf", Ditem.Vbfeuchteempf, value, true); }
  }
  
  public string Vbdruckklasse
  {
    get { return Ditem.Vbdruckklasse; }
    set { Ditem.Vbdruckklasse = SetPropValue("Vbdruckklasse", Ditem.Vbdruckklasse, value, true); }
  }
  
  public string T_baustoff
  {
    get { return Ditem.T_baustoff; }
    set { Ditem.T_baustoff = SetPropValue("T_baustoff", Ditem.T_baustoff, value, true); }
  }
  
  public string Aw_bezeichnung
  {
    get { return Ditem.Aw_bezeichnung; }
    set { Ditem.Aw_bezeichnung = SetPropValue("Aw_bezeichnung", Ditem.Aw_bezeichnung, value, true); }
  }
  
  public string Aw_baustoff
  {
    get { return Ditem.Aw_baustoff; }
    set { Ditem.Aw_baustoff = SetPropValue("Aw_baustoff", Ditem.Aw_baustoff, value, true); }
  }
  
  public float? Aw_groesse
  {
    get { return Ditem.Aw_groesse; }
    set { Ditem.Aw_groesse = SetPropValue("Aw_groesse", Ditem.Aw_groesse, value, true); }
  }
  
  public string Lt_bezeichnung
  {
    get { return Ditem.Lt_bezeichnung; }
    set { Ditem.Lt_bezeichnung = SetPropValue("Lt_bezeichnung", Ditem.Lt_bezeichnung, value, true); }
  }
  
  public string Lt_baustoff
  {
    get { return Ditem.Lt_baustoff; }
    set { Ditem.Lt_baustoff = SetPropValue("Lt_baustoff", Ditem.Lt_baustoff, value, true); }
  }
  
  public string Fd_bezeichnung
  {
    get { return Ditem.Fd_bezeichnung; }
    set { Ditem.Fd_bezeichnung = SetPropValue("Fd_bezeichnung", Ditem.Fd_bezeichnung, value, true); }
  }
  
  public string Fd_fabrikat
  {
    get { return Ditem.Fd_fabrikat; }
    set { Ditem.Fd_fabrikat = SetPropValue("Fd_fabrikat", Ditem.Fd_fabrikat, value, true); }
  }
  
  public string Anlagenstatus
  {
    get { return Ditem.Anlagenstatus; }
    set { Ditem.Anlagenstatus = SetPropValue("Anlagenstatus", Ditem.Anlagenstatus, value, true); }
  }
  
  public string Anlnr
  {
    get { return Ditem.Anlnr; }
    // VerwendeteAnlagenNummer prefers this value whenever it is not null.
    set { Ditem.Anlnr = SetPropValue("Anlnr", Ditem.Anlnr, value, true); }
  }
  
  public DateTime? Hdbdatum
  {
    get { return Ditem.Hdbdatum; }
    // InternalCheckValue applies the year 1940 minimum here too.
    set { Ditem.Hdbdatum = SetPropValue("Hdbdatum", Ditem.Hdbdatum, value, true); }
  }
  
  public string Hdbstatus
  {
    get { return Ditem.Hdbstatus; }
    set { Ditem.Hdbstatus = SetPropValue("Hdbstatus", Ditem.Hdbstatus, value, true); }
  }
  
  public string Hdberrmess
  {
    get { return Ditem.Hdberrmess; }
    set { Ditem.Hdberrmess = SetPropValue("Hdberrmess", Ditem.Hdberrmess, value, true); }
  }
  
  public float? Vb_rohrlaengewaagrecht
  {
    get { return Ditem.Vb_rohrlaengewaagrecht; }
    set { Ditem.Vb_rohrlaengewaagrecht = SetPropValue("Vb_rohrlaengewaagrecht", Ditem.Vb_rohrlaengewaagrecht, value, true); }
  }
  
  public string Verbrennungsluft
  {
    get { return Ditem.Verbrennungsluft; }
    set { Ditem.Verbrennungsluft = SetPropValue("Verbrennungsluft", Ditem.Verbrennungsluft, value, true); }
  }
  
  public int? Kesaherstellerid
  {
    get { return Ditem.Kesaherstellerid; }
    set { Ditem.Kesaherstellerid = SetPropValue("Kesaherstellerid", Ditem.Kesaherstellerid, value, true); }
  }
  
  public int? Kesatypid
  {
    get { return Ditem.Kesatypid; }
    set { Ditem.Kesatypid = SetPropValue("Kesatypid", Ditem.Kesatypid, value, true); }
  }
  
  public short? Stockwerk
  {
    get { return Ditem.Stockwerk; }
    set { Ditem.Stockwerk = SetPropValue("Stockwerk", Ditem.Stockwerk, value, true); }
  }
  
  public string Hdbbetrieb
  {
    get { return Ditem.Hdbbetrieb; }
    set { Ditem.Hdbbetrieb = SetPropValue("Hdbbetrieb", Ditem.Hdbbetrieb, value, true); }
  }
  
  public int? Gwz1
  {
    get { return Ditem.Gwz1; }
    set { Ditem.Gwz1 = SetPropValue("Gwz1", Ditem.Gwz1, value, true); }
  }
  
  public int? Gwz2
  {
    get { return Ditem.Gwz2; }
    set { Ditem.Gwz2 = SetPropValue("Gwz2", Ditem.Gwz2, value, true); }
  }
  
  public int? Gwz3
  {
    get { return Ditem.Gwz3; }
    set { Ditem.Gwz3 = SetPropValue("Gwz3", Ditem.Gwz3, value, true); }
  }
  
  public short? Objektkz
  {
    get { return Ditem.Objektkz; }
    set { Ditem.Objektkz = SetPropValue("Objektkz", Ditem.Objektkz, value, true); }
  }
  
  public int? Eigentuemerid
  {
    get { return Ditem.Eigentuemerid; }
    set { Ditem.Eigentuemerid = SetPropValue("Eigentuemerid", Ditem.Eigentuemerid, value, true); }
  }
  
  public string Agwrlfdnr
  {
    get { return Ditem.Agwrlfdnr; }
    set { Ditem.Agwrlfdnr = SetPropValue("Agwrlfdnr", Ditem.Agwrlfdnr, value, true); }
  }
  
  public string Agwrtuer
  {
    get { return Ditem.Agwrtuer; }
    set { Ditem.Agwrtuer = SetPropValue("Agwrtuer", Ditem.Agwrtuer, value, true); }
  }
  
  public string Agwrtop
  {
    get { return Ditem.Agwrtop; }
    set { Ditem.Agwrtop = SetPropValue("Agwrtop", Ditem.Agwrtop, value, true); }
  }
  
  public string Agwrstock
  {
    get { return Ditem.Agwrstock; }
    set { Ditem.Agwrstock = SetPropValue("Agwrstock", Ditem.Agwrstock, value, true); }
  }
  
  public string Agwrlage
  {
    get { return Ditem.Agwrlage; }
    set { Ditem.Agwrlage = SetPropValue("Agwrlage", Ditem.Agwrlage, value, true); }
  }
  
  public string Agwrnutzungsart
  {
    get { return Ditem.Agwrnutzungsart; }
    set { Ditem.Agwrnutzungsart = SetPropValue("Agwrnutzungsart", Ditem.Agwrnutzungsart, value, true); }
  }
  
  public float? Agwrnutzflaeche
  {
    get { return Ditem.Agwrnutzflaeche; }
    set { Ditem.Agwrnutzflaeche = SetPropValue("Agwrnutzflaeche", Ditem.Agwrnutzflaeche, value, true); }
  }
  
  public int? Stockwerkid
  {
    get { return Ditem.Stockwerkid; }
    set { Ditem.Stockwerkid = SetPropValue("Stockwerkid", Ditem.Stockwerkid, value, true); }
  }
  
  public string Guid
  {
    get { return Ditem.Guid; }
    // Held as plain text. Nothing in this class parses or checks its format.
    set { Ditem.Guid = SetPropValue("Guid", Ditem.Guid, value, true); }
  }
  
  public string Vbguid
  {
    get { return Ditem.Vbguid; }
    set { Ditem.Vbguid = SetPropValue("Vbguid", Ditem.Vbguid, value, true); }
  }
  
  public DateTime? Bearbeitungdatum
  {
    get { return Ditem.Bearbeitungdatum; }
    // Date checked against the year 1940 minimum in InternalCheckValue.
    set { Ditem.Bearbeitungdatum = SetPropValue("Bearbeitungdatum", Ditem.Bearbeitungdatum, value, true); }
  }
  
  public string Bearbeitungkz
  {
    get { return Ditem.Bearbeitungkz; }
    set { Ditem.Bearbeitungkz = SetPropValue("Bearbeitungkz", Ditem.Bearbeitungkz, value, true); }
  }
  #endregion

  #region Ladeverhalten
  /// <summary>
  /// Fills the data item from one reader column. The result of CheckPrefix is matched against
  /// upper-case column names. Values are written straight into Ditem, so loading never marks fields
  /// as changed. Dates use TryGetDateTime, while the other types use the typed Read helpers.
  /// Returning true tells the caller the column was consumed. Columns not listed here go to the
  /// base class.
  /// </summary>
  public override bool LoadProperty(IDataReader reader, string propName, int index)
  {
    // The switch labels are compared exactly. A prefix-stripped name that comes back in any casing
    // other than upper case falls to the default branch.
    switch (CheckPrefix(propName))
    {
      case "OBJEKT":
        // Reading Ditem here creates the data item if it does not exist yet, so loading works even
        // on an instance whose Ditem was never touched.
        Ditem.Objekt = reader.ReadStringValue(index);
        return true;
      case "BEZEICHNUNG":
        Ditem.Bezeichnung = reader.ReadStringValue(index);
        return true;
      case "INSTALLATIONSFIRMA":
        // Integer columns go through ReadIntValue into int? fields.
        Ditem.Installationsfirma = reader.ReadIntValue(index);
        return true;
      case "TYPBEZEICHNUNG":
        Ditem.Typbezeichnung = reader.ReadStringValue(index);
        return true;
      case "RAUCHFANG":
        Ditem.Rauchfang = reader.ReadStringValue(index);
        return true;
      case "PARTEIID":
        Ditem.Parteiid = reader.ReadIntValue(index);
        return true;
      case "BETRIEB":
        Ditem.Betrieb = reader.ReadShortValue(index);
        return true;
      case "NOTIZ":
        Ditem.Notiz = reader.ReadStringValue(index);
        return true;
      case "W_BAUJAHR":
        Ditem.W_baujahr = reader.ReadShortValue(index);
        return true;
      case "RUECKBRANDSICH":
        Ditem.Rueckbrandsich = reader.ReadStringValue(index);
        return true;
      case "WASSERGEHALT":
        Ditem.Wassergehalt = reader.ReadFloatValue(index);
        return true;
      case "LUFTQUERSCHNITT":
        Ditem.Luftquerschnitt = reader.ReadFloatValue(index);
        return true;
      case "GERAETETYP":
        Ditem.Geraetetyp = reader.ReadStringValue(index);
        return true;
      case "V_BAUJAHR":
        Ditem.V_baujahr = reader.ReadShortValue(index);
        return true;
      case "V_DURCHSATZ":
        Ditem.V_durchsatz = reader.ReadFloatValue(index);
        return true;
      case "T_NUMMER":
        Ditem.T_nummer = reader.ReadStringValue(index);
        return true;
      case "T_BAUJAHR":
        Ditem.T_baujahr = reader.ReadShortValue(index);
        return true;
      case "T_GEFAESSE":
        Ditem.T_gefaesse = reader.ReadShortValue(index);
        return true;
      case "T_VOLUMEN":
        Ditem.T_volumen = reader.ReadFloatValue(index);
        return true;
      case "T_TEMPWAECHTER":
        Ditem.T_tempwaechter = reader.ReadStringValue(index);
        return true;
      case "T_TAGESBEHAELTER":
        Ditem.T_tagesbehaelter = reader.ReadStringValue(index);
        return true;
      case "VB_INNENLICHTE":
        Ditem.Vb_innenlichte = reader.ReadFloatValue(index);
        return true;
      case "VB_ROHRGESAMT":
        Ditem.Vb_rohrgesamt = reader.ReadFloatValue(index);
        return true;
      case "VB_ANSCHLUSSHOEHE":
        Ditem.Vb_anschlusshoehe = reader.ReadFloatValue(index);
        return true;
      case "VB_BOGEN":
        Ditem.Vb_bogen = reader.ReadStringValue(index);
        return true;
      case "T_BEHAELTERART":
        Ditem.T_behaelterart = reader.ReadStringValue(index);
        return true;
      case "T_LAGERUNG":
        Ditem.T_lagerung = reader.ReadStringValue(index);
        return true;
      case "RAUCHGASUEBERW":
        Ditem.Rauchgasueberw = reader.ReadStringValue(index);
        return true;
      case "W_LAGE":
        Ditem.W_lage = reader.ReadStringValue(index);
        return true;
      case "BESCHICKUNG":
        Ditem.Beschickung = reader.ReadStringValue(index);
        return true;
      case "LUFTZUFUHR":
        Ditem.Luftzufuhr = reader.ReadStringValue(index);
        return true;
      case "WARMWASSER":
        Ditem.Warmwasser = reader.ReadStringValue(index);
        return true;
      case "HEIZUNG":
        Ditem.Heizung = reader.ReadStringValue(index);
        return true;
      case "VB_WAERMEDAEMMUNG":
        Ditem.Vb_waermedaemmung = reader.ReadStringValue(index);
        return true;
      case "VB_PRUEFOEFFNUNG":
        Ditem.Vb_pruefoeffnung = reader.ReadStringValue(index);
        return true;
      case "VB_WAERMEERF":
        Ditem.Vb_waermeerf = reader.ReadStringValue(index);
        return true;
      case "VB_PRUEFERF":
        Ditem.Vb_prueferf = reader.ReadStringValue(index);
        return true;
      case "ABSPERR":
        Ditem.Absperr = reader.ReadStringValue(index);
        return true;
      case "V_TYPE":
        Ditem.V_type = reader.ReadStringValue(index);
        return true;
      case "W_TYPE":
        Ditem.W_type = reader.ReadStringValue(index);
        return true;
      case "W_BAUART":
        Ditem.W_bauart = reader.ReadStringValue(index);
        return true;
      case "NENNLEISTUNG_MIN":
        Ditem.Nennleistung_min = reader.ReadFloatValue(index);
        return true;
      case "NENNLEISTUNG_MAX":
        Ditem.Nennleistung_max = reader.ReadFloatValue(index);
        return true;
      case "NENNBELASTUNG_MIN":
        Ditem.Nennbelastung_min = reader.ReadFloatValue(index);
        return true;
      case "NENNBELASTUNG_MAX":
        Ditem.Nennbelastung_max = reader.ReadFloatValue(index);
        return true;
      case "DIMENSIONIERUNG":
        Ditem.Dimensionierung = reader.ReadStringValue(index);
        return true;
      case "AUFSTELLUNG":
        Ditem.Aufstellung = reader.ReadStringValue(index);
        return true;
      case "LASTAUSGLEICH":
        Ditem.Lastausgleich = reader.ReadStringValue(index);
        return true;
      case "V_DUESENGROESSE":
        Ditem.V_duesengroesse = reader.ReadFloatValue(index);
        return true;
      case "V_DUESENWINKEL":
        Ditem.V_duesenwinkel = reader.ReadFloatValue(index);
        return true;
      case "WAERMEDAEMMUNG":
        Ditem.Waermedaemmung = reader.ReadStringValue(index);
        return true;
      case "WAERMESANIERT":
        Ditem.Waermesaniert = reader.ReadStringValue(index);
        return true;
      case "REGELUNG_AUTO":
        Ditem.Regelung_auto = reader.ReadStringValue(index);
        return true;
      case "KONDENSATABLAUF":
        Ditem.Kondensatablauf = reader.ReadStringValue(index);
        return true;
      case "REGELUNG_MAN":
        Ditem.Regelung_man = reader.ReadStringValue(index);
        return true;
      case "TEMPERATURGEFUEHRT":
        Ditem.Temperaturgefuehrt = reader.ReadStringValue(index);
        return true;
      case "SOMMERWASSER":
        Ditem.Sommerwasser = reader.ReadStringValue(index);
        return true;
      case "PRUEFBAR":
        // Bool columns use ReadBoolValue into non-nullable bool fields.
        Ditem.Pruefbar = reader.ReadBoolValue(index);
        return true;
      case "PRUEFPFLICHT":
        Ditem.Pruefpflicht = reader.ReadBoolValue(index);
        return true;
      case "BESCHICKUNGSART":
        Ditem.Beschickungsart = reader.ReadStringValue(index);
        return true;
      case "ABZUG":
        Ditem.Abzug = reader.ReadStringValue(index);
        return true;
      case "LUFTVERBUND":
        Ditem.Luftverbund = reader.ReadStringValue(index);
        return true;
      case "VB_EINBAUTEN":
        Ditem.Vb_einbauten = reader.ReadStringValue(index);
        return true;
      case "RAUMGROESSE":
        Ditem.Raumgroesse = reader.ReadFloatValue(index);
        return true;
      case "LETZTEPRUEFUNG":
        // Date columns use TryGetDateTime, as the summary notes, into DateTime? fields.
        Ditem.Letztepruefung = reader.TryGetDateTime(index);
        return true;
      case "NAECHSTEPRUEFUNG":
        Ditem.Naechstepruefung = reader.TryGetDateTime(index);
        return true;
      case "BRENNSTOFF":
        Ditem.Brennstoff = reader.ReadStringValue(index);
        return true;
      case "KESSELART":
        Ditem.Kesselart = reader.ReadStringValue(index);
        return true;
      case "BRENNERART":
        Ditem.Brennerart = reader.ReadStringValue(index);
        return true;
      case "FREI1":
        Ditem.Frei1 = reader.ReadStringValue(index);
        return true;
      case "FREI2":
        Ditem.Frei2 = reader.ReadStringValue(index);
        return true;
      case "FREI3":
        Ditem.Frei3 = reader.ReadStringValue(index);
        return true;
      case "FREI4":
        Ditem.Frei4 = reader.ReadStringValue(index);
        return true;
      case "FREI5":
        Ditem.Frei5 = reader.ReadStringValue(index);
        return true;
      case "FREI6":
        Ditem.Frei6 = reader.ReadStringValue(index);
        return true;
      case "FREI7":
        Ditem.Frei7 = reader.ReadStringValue(index);
        return true;
      case "FREI8":
        Ditem.Frei8 = reader.ReadStringValue(index);
        return true;
      case "FREI9":
        Ditem.Frei9 = reader.ReadStringValue(index);
        return true;
      case "ANLAGENNUMMER":
        Ditem.Anlagennummer = reader.ReadStringValue(index);
        return true;
      case "PRUEFINTERVALL":
        Ditem.Pruefintervall = reader.ReadShortValue(index);
        return true;
      case "DUESENFABR":
        Ditem.Duesenfabr = reader.ReadStringValue(index);
        return true;
      case "EIGENPRUEFUNG":
        Ditem.Eigenpruefung = reader.ReadBoolValue(index);
        return true;
      case "STRAHLUNG":
        Ditem.Strahlung = reader.ReadFloatValue(index);
        return true;
      case "V_DUESE":
        Ditem.V_duese = reader.ReadStringValue(index);
        return true;
      case "VB_ABGASSTUTZEN":
        Ditem.Vb_abgasstutzen = reader.ReadFloatValue(index);
        return true;
      case "VB_BAUART":
        Ditem.Vb_bauart = reader.ReadStringValue(index);
        return true;
      case "VB_TYPE":
        Ditem.Vb_type = reader.ReadStringValue(index);
        return true;
      case "VB_BAUSTOFF":
        Ditem.Vb_baustoff = reader.ReadStringValue(index);
        return true;
      case "BASISDATUM":
        Ditem.Basisdatum = reader.TryGetDateTime(index);
        return true;
      case "KOORDINATEN1":
        Ditem.Koordinaten1 = reader.ReadShortValue(index);
        return true;
      case "KOORDINATEN2":
        Ditem.Koordinaten2 = reader.ReadShortValue(index);
        return true;
      case "KOORDINATEN3":
        Ditem.Koordinaten3 = reader.ReadShortValue(index);
        return true;
      case "MESSUNGPERIODISCH":
        Ditem.Messungperiodisch = reader.ReadStringValue(index);
        return true;
      case "TERMINID":
        Ditem.Terminid = reader.ReadIntValue(index);
        return true;
      case "KESSELHERSTELLER":
        Ditem.Kesselhersteller = reader.ReadStringValue(index);
        return true;
      case "BRENNERHERSTELLER":
        Ditem.Brennerhersteller = reader.ReadStringValue(index);
        return true;
      case "VBFIXVERLEGT":
        Ditem.Vbfixverlegt = reader.ReadBoolValue(index);
        return true;
      // Sortfeuer, Brennwert and Aggregatszustand can only be set here, because their properties
      // have no setter.
      case "SORTFEUER":
        Ditem.Sortfeuer = reader.ReadStringValue(index);
        return true;
      case "ALTANLAGE":
        // A loaded value here replaces the false default set in the constructor.
        Ditem.Altanlage = reader.ReadBoolValue(index);
        return true;
      case "LASTCHANGEID":
        Ditem.Lastchangeid = reader.ReadIntValue(index);
        return true;
      // This is written directly, so the free-field handler is not replaced here. Only the
      // SetPropValue path replaces it.
      case "STRINGFELD":
        // Because the handler is kept, a handler created before this column is read continues to
        // be used after it.
        Ditem.Stringfeld = reader.ReadStringValue(index);
        return true;
      case "OLDID":
        Ditem.Oldid = reader.ReadIntValue(index);
        return true;
      case "BRENNSTOFFART":
        Ditem.Brennstoffart = reader.ReadStringValue(index);
        return true;
      case "BRENNSTOFFTYP":
        Ditem.Brennstofftyp = reader.ReadStringValue(index);
        return true;
      case "BRENNERTYP":
        Ditem.Brennertyp = reader.ReadStringValue(index);
        return true;
      case "CEZEICHEN":
        Ditem.Cezeichen = reader.ReadStringValue(index);
        return true;
      case "HERSTELLERNR":
        Ditem.Herstellernr = reader.ReadStringValue(index);
        return true;
      case "BRENNWERT":
        Ditem.Brennwert = reader.ReadStringValue(index);
        return true;
      case "AGGREGATSZUSTAND":
        Ditem.Aggregatszustand = reader.ReadStringValue(index);
        return true;
      case "PRUEFERNAME":
        Ditem.Pruefername = reader.ReadStringValue(index);
        return true;
      case "FAV":
        Ditem.Fav = reader.ReadStringValue(index);
        return true;
      case "B01":
        Ditem.B01 = reader.ReadStringValue(index);
        return true;
      case "B02":
        Ditem.B02 = reader.ReadStringValue(index);
        return true;
      case "B03":
        Ditem.B03 = reader.ReadStringValue(index);
        return true;
      case "B04":
        Ditem.B04 = reader.ReadStringValue(index);
        return true;
      case "B05":
        Ditem.B05 = reader.ReadStringValue(index);
        return true;
      case "B06":
        Ditem.B06 = reader.ReadStringValue(index);
        return true;
      case "B07":
        Ditem.B07 = reader.ReadStringValue(index);
        return true;
      case "B08":
        Ditem.B08 = reader.ReadStringValue(index);
        return true;
      case "B09":
        Ditem.B09 = reader.ReadStringValue(index);
        return true;
      case "B10":
        Ditem.B10 = reader.ReadStringValue(index);
        return true;
      case "B11":
        Ditem.B11 = reader.ReadStringValue(index);
        return true;
      case "B12":
        Ditem.B12 = reader.ReadStringValue(index);
        return true;
      case "B13":
        Ditem.B13 = reader.ReadStringValue(index);
        return true;
      case "B14":
        Ditem.B14 = reader.ReadStringValue(index);
        return true;
      case "B15":
        Ditem.B15 = reader.ReadStringValue(index);
        return true;
      case "Z01":
        Ditem.Z01 = reader.ReadFloatValue(index);
        return true;
      case "Z02":
        Ditem.Z02 = reader.ReadFloatValue(index);
        return true;
      case "Z03":
        Ditem.Z03 = reader.ReadFloatValue(index);
        return true;
      case "Z04":
        Ditem.Z04 = reader.ReadFloatValue(index);
        return true;
      case "Z05":
        Ditem.Z05 = reader.ReadFloatValue(index);
        return true;
      case "Z06":
        Ditem.Z06 = reader.ReadFloatValue(index);
        return true;
      case "Z07":
        Ditem.Z07 = reader.ReadFloatValue(index);
        return true;
      case "Z08":
        Ditem.Z08 = reader.ReadFloatValue(index);
        return true;
      case "Z09":
        Ditem.Z09 = reader.ReadFloatValue(index);
        return true;
      case "Z10":
        Ditem.Z10 = reader.ReadFloatValue(index);
        return true;
      case "Z11":
        Ditem.Z11 = reader.ReadFloatValue(index);
        return true;
      case "Z12":
        Ditem.Z12 = reader.ReadFloatValue(index);
        return true;
      case "Z13":
        Ditem.Z13 = reader.ReadFloatValue(index);
        return true;
      case "Z14":
        Ditem.Z14 = reader.ReadFloatValue(index);
        return true;
      case "Z15":
        Ditem.Z15 = reader.ReadFloatValue(index);
        return true;
      case "FREI10":
        Ditem.Frei10 = reader.ReadStringValue(index);
        return true;
      case "FREI11":
        Ditem.Frei11 = reader.ReadStringValue(index);
        return true;
      case "FREI12":
        Ditem.Frei12 = reader.ReadStringValue(index);
        return true;
      case "FREI13":
        Ditem.Frei13 = reader.ReadStringValue(index);
        return true;
      case "FREI14":
        Ditem.Frei14 = reader.ReadStringValue(index);
        return true;
      case "FREI15":
        Ditem.Frei15 = reader.ReadStringValue(index);
        return true;
      case "FREI16":
        Ditem.Frei16 = reader.ReadStringValue(index);
        return true;
      case "FREI17":
        Ditem.Frei17 = reader.ReadStringValue(index);
        return true;
      case "FREI18":
        Ditem.Frei18 = reader.ReadStringValue(index);
        return true;
      case "FREI19":
        Ditem.Frei19 = reader.ReadStringValue(index);
        return true;
      case "FREI20":
        Ditem.Frei20 = reader.ReadStringValue(index);
        return true;
      case "BEZ1":
        Ditem.Bez1 = reader.ReadStringValue(index);
        return true;
      case "BEZ2":
        Ditem.Bez2 = reader.ReadStringValue(index);
        return true;
      case "BEZ3":
        Ditem.Bez3 = reader.ReadStringValue(index);
        return true;
      case "AENDERUNGID":
        Ditem.Aenderungid = reader.ReadIntValue(index);
        return true;
      case "RRDURCHMESSER":
        Ditem.Rrdurchmesser = reader.ReadFloatValue(index);
        return true;
      case "RRLAENGE":
        Ditem.Rrlaenge = reader.ReadFloatValue(index);
        return true;
      case "VBFEUCHTEEMPF":
        Ditem.Vbfeuchteempf = reader.ReadStringValue(index);
        return true;
      case "VBDRUCKKLASSE":
        Ditem.Vbdruckklasse = reader.ReadStringValue(index);
        return true;
      case "T_BAUSTOFF":
        Ditem.T_baustoff = reader.ReadStringValue(index);
        return true;
      case "AW_BEZEICHNUNG":
        Ditem.Aw_bezeichnung = reader.ReadStringValue(index);
        return true;
      case "AW_BAUSTOFF":
        Ditem.Aw_baustoff = reader.ReadStringValue(index);
        return true;
      case "AW_GROESSE":
        Ditem.Aw_groesse = reader.ReadFloatValue(index);
        return true;
      case "LT_BEZEICHNUNG":
        Ditem.Lt_bezeichnung = reader.ReadStringValue(index);
        return true;
      case "LT_BAUSTOFF":
        Ditem.Lt_baustoff = reader.ReadStringValue(index);
        return true;
      case "FD_BEZEICHNUNG":
        Ditem.Fd_bezeichnung = reader.ReadStringValue(index);
        return true;
      case "FD_FABRIKAT":
        Ditem.Fd_fabrikat = reader.ReadStringValue(index);
        return true;
      case "ANLAGENSTATUS":
        Ditem.Anlagenstatus = reader.ReadStringValue(index);
        return true;
      case "ANLNR":
        Ditem.Anlnr = reader.ReadStringValue(index);
        return true;
      case "HDBDATUM":
        Ditem.Hdbdatum = reader.TryGetDateTime(index);
        return true;
      case "HDBSTATUS":
        Ditem.Hdbstatus = reader.ReadStringValue(index);
        return true;
      case "HDBERRMESS":
        Ditem.Hdberrmess = reader.ReadStringValue(index);
        return true;
      case "VB_ROHRLAENGEWAAGRECHT":
        Ditem.Vb_rohrlaengewaagrecht = reader.ReadFloatValue(index);
        return true;
      case "VERBRENNUNGSLUFT":
        Ditem.Verbrennungsluft = reader.ReadStringValue(index);
        return true;
      case "KESAHERSTELLERID":
        Ditem.Kesaherstellerid = reader.ReadIntValue(index);
        return true;
      case "KESATYPID":
        Ditem.Kesatypid = reader.ReadIntValue(index);
        return true;
      case "STOCKWERK":
        Ditem.Stockwerk = reader.ReadShortValue(index);
        return true;
      case "HDBBETRIEB":
        Ditem.Hdbbetrieb = reader.ReadStringValue(index);
        return true;
      case "GWZ1":
        Ditem.Gwz1 = reader.ReadIntValue(index);
        return true;
      case "GWZ2":
        Ditem.Gwz2 = reader.ReadIntValue(index);
        return true;
      case "GWZ3":
        Ditem.Gwz3 = reader.ReadIntValue(index);
        return true;
      case "OBJEKTKZ":
        Ditem.Objektkz = reader.ReadShortValue(index);
        return true;
      case "EIGENTUEMERID":
        Ditem.Eigentuemerid = reader.ReadIntValue(index);
        return true;
      case "AGWRLFDNR":
        Ditem.Agwrlfdnr = reader.ReadStringValue(index);
        return true;
      case "AGWRTUER":
        Ditem.Agwrtuer = reader.ReadStringValue(index);
        return true;
      case "AGWRTOP":
        Ditem.Agwrtop = reader.ReadStringValue(index);
        return true;
      case "AGWRSTOCK":
        Ditem.Agwrstock = reader.ReadStringValue(index);
        return true;
      case "AGWRLAGE":
        Ditem.Agwrlage = reader.ReadStringValue(index);
        return true;
      case "AGWRNUTZUNGSART":
        Ditem.Agwrnutzungsart = reader.ReadStringValue(index);
        return true;
      case "AGWRNUTZFLAECHE":
        Ditem.Agwrnutzflaeche = reader.ReadFloatValue(index);
        return true;
      case "STOCKWERKID":
        Ditem.Stockwerkid = reader.ReadIntValue(index);
        return true;
      case "GUID":
        Ditem.Guid = reader.ReadStringValue(index);
        return true;
      case "VBGUID":
        Ditem.Vbguid = reader.ReadStringValue(index);
        return true;
      case "BEARBEITUNGDATUM":
        Ditem.Bearbeitungdatum = reader.TryGetDateTime(index);
        return true;
      case "BEARBEITUNGKZ":
        Ditem.Bearbeitungkz = reader.ReadStringValue(index);
        return true;
      // Unknown columns are left to the base class, which decides whether they count as consumed.
      default:
        // Unknown names go to the base class untouched, including the original prefixed name
        // rather than the result of CheckPrefix.
        return base.LoadProperty(reader, propName, index);
    }
  }
  #endregion

  #region Checkverhalten
  /// <summary>
  /// Second validation layer, keyed on the upper-cased field name. A null value always passes. Any
  /// exception, such as a failed date conversion, is caught and reported as invalid instead of
  /// being thrown to the caller.
  /// </summary>
  protected override bool InternalCheckValue(object value, string paramName)
  {
    try
    {
      // Null returns true before the name is looked at, so a null value with a null paramName also
      // passes.
      if (value == null) return true;

      // ToUpper uses the current culture, so the case labels must be written in upper case to
      // match.
      switch (paramName.ToUpper())
      {
        // Yes/no flag fields accept a bool as well as the text codes "J", "N" and "X". Text must
        // match exactly and case-sensitively.
        case "T_TEMPWAECHTER":
          // Any bool passes, whether true or false. A string "true" does not, because it is
          // neither bool nor one of the codes.
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          // For example, "j", "Ja" and 1 all fail for this flag.
          return false;
        case "T_TAGESBEHAELTER":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "WARMWASSER":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "HEIZUNG":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "VB_WAERMEDAEMMUNG":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "VB_PRUEFOEFFNUNG":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "VB_WAERMEERF":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "VB_PRUEFERF":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "ABSPERR":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "LASTAUSGLEICH":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "KONDENSATABLAUF":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "REGELUNG_MAN":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "TEMPERATURGEFUEHRT":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "SOMMERWASSER":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "PRUEFBAR":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        case "PRUEFPFLICHT":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        // Dates must fall in 1940 or later. For example, 1939-12-31 is rejected and 1940-01-01 is
        // accepted. Text that Convert.ToDateTime cannot parse throws, and the catch below turns
        // that into false.
        case "LETZTEPRUEFUNG":
          // A DateTime value passes through Convert.ToDateTime unchanged. A string is parsed with
          // the current culture. An int throws InvalidCastException, which the catch turns into
          // false.
          System.DateTime dtLETZTEPRUEFUNG = Convert.ToDateTime(value);
          // Only the year is checked, so 1940-01-01 00:00 passes and 1939-12-31 23:59 fails.
          if (dtLETZTEPRUEFUNG.Year >= 1940) return true;
          return false;
        case "NAECHSTEPRUEFUNG":
          System.DateTime dtNAECHSTEPRUEFUNG = Convert.ToDateTime(value);
          if (dtNAECHSTEPRUEFUNG.Year >= 1940) return true;
          return false;
        case "BASISDATUM":
          // Same parsing and minimum year rule as Letztepruefung.
          System.DateTime dtBASISDATUM = Convert.ToDateTime(value);
          if (dtBASISDATUM.Year >= 1940) return true;
          return false;
        case "MESSUNGPERIODISCH":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        // Brennstoffart allows "F", "Ö", "G", "?" and "-". Fossil relies on "G", "Ö" and "F" from
        // this set.
        case "BRENNSTOFFART":
          // "f" and "Oel"-style spellings fail, because only the exact single characters pass.
          if (object.Equals(value, "F")) return true;
          if (object.Equals(value, "Ö")) return true;
          if (object.Equals(value, "G")) return true;
          // "?" and "-" pass here but do not make Fossil true.
          if (object.Equals(value, "?")) return true;
          if (object.Equals(value, "-")) return true;
          return false;
        // Brennertyp accepts only G, B or A and, unlike the flag fields, no bool.
        case "BRENNERTYP":
          // Unlike the flag fields, a bool value is rejected for Brennertyp.
          if (object.Equals(value, "G")) return true;
          if (object.Equals(value, "B")) return true;
          if (object.Equals(value, "A")) return true;
          return false;
        case "FAV":
          if (value is bool) return true;
          if (object.Equals(value, "J")) return true;
          if (object.Equals(value, "N")) return true;
          if (object.Equals(value, "X")) return true;
          return false;
        // The same rule applies as for the inspection dates: the year must be 1940 or later.
        case "HDBDATUM":
          // Same parsing and 1940 minimum as the other date fields. A parse failure is caught and
          // yields false.
          System.DateTime dtHDBDATUM = Convert.ToDateTime(value);
          if (dtHDBDATUM.Year >= 1940) return true;
          return false;
        case "BEARBEITUNGDATUM":
          // Same rule as Hdbdatum.
          System.DateTime dtBEARBEITUNGDATUM = Convert.ToDateTime(value);
          if (dtBEARBEITUNGDATUM.Year >= 1940) return true;
          return false;
        // Field names without a rule here are checked by the base class.
        default:
          // The original paramName is passed on, not the upper-cased copy, so the base class sees
          // the caller's casing.
          return base.InternalCheckValue(value, paramName);
      }
    }
    catch (Exception)
    {
      // Any failure during the check counts as an invalid value rather than an error.
      return false;
    }
  }
  #endregion
}
}
