/*
 * Wraps one chimney record (DiRauchfang) in properties that track changes, loads its columns from
 * an IDataReader, and checks candidate values field by field. Every property reads from and writes
 * to the data item that Ditem creates on first use. Setters pass old and new values through
 * SetPropValue, so the base's Changed decides whether a new value is kept. Parameter names that
 * start with '#', optionally wrapped in double quotes, are routed to a StringFeldHandler built
 * over this record, and that handler is replaced whenever a Stringfeld change is accepted. Derived
 * properties turn the Ftyp bit flags, the positional J/N text in Anrgeschosse and the stored leak
 * rates into values that are easier to display and toggle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using LorleVel;
using MeldaVex.DBConnection;
using static LorleVel.CommonExtensions;

namespace QuaneNo.Base {
  /// <summary>
  /// The overrides below plug into the RecordId base's generic value access, validation and
  /// loading, and all of them work on the single data item exposed by Ditem.
  /// </summary>
  public class ERauchfang : RecordId, IStringFeldRecord, IRauchfang, IFotosAttachable, IKesaReceiver {

    /// <summary>
    /// Built on first use by FieldHandler and replaced with a new instance in SetPropValue whenever
    /// a Stringfeld change is accepted.
    /// </summary>
    private StringFeldHandler fieldHandler;
    /// <summary>
    /// Backing store for every column. The constructor already reads Ditem, so with this class's
    /// CreateDataItem the field is set once construction finishes.
    /// </summary>
    private DiRauchfang ditem;
    /// <summary>
    /// AttachedFotos hands out this list itself, so callers add and remove photo names on it in
    /// place.
    /// </summary>
    private List<string> attachedFotos = new();

    /// <summary>
    /// Interpretiert die Maße des Rauchfangs, falls dieser in der Standardform gemessen wird.
    /// </summary>
    public string Querschnitt {
      // A null or non-positive Durchmesser2 makes the negated comparison true, and the section is
      // shown as round. Durchmesser1 20 with Durchmesser2 null gives "Ø20cm", while 20 and 30 give
      // "20x30cm". The floats are formatted with the current culture, so 12.5 prints as "12,5"
      // under German settings.
      get {
        if (!(Durchmesser2 > 0f)) 
          return "Ø" + Durchmesser1 + "cm";
        
        return Durchmesser1 + "x" + Durchmesser2 + "cm";
      }
    }
    /// <summary>
    /// Null parts concatenate as empty text, so Bezeichnung "RF1" with no Typbezeichnung yields
    /// "RF1 " with a trailing space. The method is virtual, so subclasses may override it.
    /// </summary>
    public virtual string GetChangeInfo() {
      return Bezeichnung + " " + Typbezeichnung;
    }

    /// <summary>
    /// Created over this record on first access. SetPropValue swaps in a new instance after an
    /// accepted Stringfeld change, so a handler fetched before such a change is no longer the one
    /// this record uses.
    /// </summary>
    public StringFeldHandler FieldHandler => fieldHandler ?? (fieldHandler = new StringFeldHandler(this));

    #region Implementation of ERecord

    /// <summary>
    /// Reading Ditem here creates the DiRauchfang through CreateDataItem. The defaults are written
    /// straight onto the data item rather than through SetPropValue, so these assignments never
    /// reach Changed.
    /// </summary>
    public ERauchfang() {
      Ditem.Objekt = null;
      Ditem.Bezeichnung = null;
      Ditem.Befeuerung = false;
      Ditem.Kehrtuer = false;
      Ditem.Putztuer = false;
      Ditem.Zugang = false;
      Ditem.Cezeichenvorh = false;
      Ditem.Uazeichenvorh = false;
      Ditem.Aussen = false;
    }

    /// <summary>
    /// Only the string-typed property setters bind to this override through overload resolution.
    /// Equal values return early without consulting Changed. Otherwise Changed decides, and a
    /// refused change returns oldValue, so the caller's assignment leaves Ditem as it was. The
    /// caller writes the returned value to Ditem only after this method returns.
    /// </summary>
    protected override string SetPropValue(string propName, string oldValue, string newValue, bool changeState) {
      if (oldValue.IsEqual(newValue)) {
        return oldValue;
      }
      // Every call through this override reports DbType.String to Changed, together with the
      // property name passed by the setter.
      if (Changed(propName, newValue, DbType.String, changeState)) {
        // After an accepted Stringfeld change the handler is replaced, so later '#' reads and
        // writes go through a new StringFeldHandler.
        if (propName == "Stringfeld") {
          fieldHandler = new StringFeldHandler(this);
        }
        return newValue;
      }
      return oldValue;
    }
    #endregion

    #region Generic value getter / setter
    /// <summary>
    /// A name such as #abc, with or without surrounding double quotes, addresses a sub-field served
    /// by FieldHandler rather than a column. For the quoted form, Substring(2, Length - 3) drops
    /// the leading quote and '#' and the closing quote: the six-character quoted #abc gives
    /// Substring(2, 3), which is "abc".
    /// </summary>
    protected override object InternalGetValue(string paramName, PropertyInfo propertyInfo) {
      if (paramName.StartsWith("\"#") && paramName.EndsWith("\"")) {
        return FieldHandler.GetValue(paramName.Substring(2, paramName.Length - 3));
      }
      // An unquoted '#' name loses only its first character, so "#abc" becomes "abc". Any other
      // name falls through to the base lookup.
      if (paramName.StartsWith("#")) {
        return FieldHandler.GetValue(paramName.Substring(1));
      }
      return base.InternalGetValue(paramName, propertyInfo);
    }
    /// <summary>
    /// A null or empty name is ignored before any prefix test. For '#' names the value is handed
    /// over as its ToString text, or null when the value is null, so the handler always receives a
    /// string whatever the value's type.
    /// </summary>
    protected override void InternalSetValue(string paramName, PropertyInfo propInfo, object value) {
      if (string.IsNullOrEmpty(paramName)) return;
      if (paramName.StartsWith("\"#") && paramName.EndsWith("\"")) {
        FieldHandler.SetValue(paramName.Substring(2, paramName.Length - 3), value != null ? value.ToString() : null);
      } else if (paramName.StartsWith("#")) {
        FieldHandler.SetValue(paramName.Substring(1), value != null ? value.ToString() : null);
      } else if (paramName == "Stringfeld") {
        base.InternalSetValue(paramName, propInfo, FieldHandler.MergeValue(GetValue(paramName), value));
      } else {
        base.InternalSetValue(paramName, propInfo, value);
      }
    }
    #endregion

    #region IDataItemSetter implementation
    /// <summary>
    /// Null is accepted for every field. The name is lower-cased, so name matching ignores case,
    /// but the value must be a string exactly equal to one of the listed codes: "RLA" passes for
    /// luftverbund, while "rla" or the char 'R' do not. Other names, and a null name, go to the
    /// base check.
    /// </summary>
    public override bool IsValidValue(object value, string paramName) {
      if (value == null)
        return true;
      switch (paramName?.ToLower()) {
        case "luftverbund":
          if (object.Equals(value, "RLA")) {
            return true;
          }
          if (object.Equals(value, "RLUA")) {
            return true;
          }
          if (object.Equals(value, "FLA")) {
            return true;
          }
          return false;
        // waermedaemmung and waermesaniert accept the same three codes, N, J and T.
        case "waermedaemmung":
          if (object.Equals(value, "N")) {
            return true;
          }
          if (object.Equals(value, "J")) {
            return true;
          }
          if (object.Equals(value, "T")) {
            return true;
          }
          return false;
        case "waermesaniert":
          if (object.Equals(value, "N")) {
            return true;
          }
          if (object.Equals(value, "J")) {
            return true;
          }
          if (object.Equals(value, "T")) {
            return true;
          }
          return false;
        case "regelung_auto":
          if (object.Equals(value, "K")) {
            return true;
          }
          if (object.Equals(value, "G")) {
            return true;
          }
          if (object.Equals(value, "M")) {
            return true;
          }
          return false;
        // beschickungsart has four allowed codes, including the non-ASCII "Ü".
        case "beschickungsart":
          if (object.Equals(value, "M")) {
            return true;
          }
          if (object.Equals(value, "A")) {
            return true;
          }
          if (object.Equals(value, "N")) {
            return true;
          }
          if (object.Equals(value, "Ü")) {
            return true;
          }
          return false;
        // abzug has the shortest list here, only N or G.
        case "abzug":
          if (object.Equals(value, "N")) {
            return true;
          }
          if (object.Equals(value, "G")) {
            return true;
          }
          return false;
        
        default:
          return base.IsValidValue(value, paramName);
      }
    }
    #endregion
    #region IPraxisPhotoObject Members

    /// <summary>
    /// Returns the field itself rather than a copy, so changes made by callers show up on this
    /// record.
    /// </summary>
    public IList<string> AttachedFotos => attachedFotos;
    #endregion

    #region Convenience Properties

    /// <summary>
    /// Liefert <b>true</b>, wenn der Rauchfang ein alter Schacht ist.
    /// </summary>
    public bool Alt {
      // Tests bit value 4 of Ftyp. With Ftyp null the lifted & yields null, and null == 4 is
      // false, so a record without Ftyp is never Alt.
      get => (Ftyp & 4) == 4;
    }

    /// <summary>
    /// Tests bit value 1 of Ftyp the same way Alt does, so a null Ftyp reads false.
    /// </summary>
    public bool IstAbgasleitung {
      get => (Ftyp & 1) == 1;
      set {
        // A null Ftyp is first stored as 0 through the tracked Ftyp setter. The bit is then set or
        // cleared with the other bits kept: Ftyp 4 set true becomes 5, and Ftyp 5 set false
        // becomes 4. A change therefore passes through SetPropValue once or twice.
        Ftyp ??= 0;
        if (value) {
          Ftyp = (short)((Ftyp ?? 0) | 1);
        } else {
          Ftyp = (short)((Ftyp ?? 0) & ~1);
        }
      }
    }

    #region Immissionserklärung / Leckratenprüfung

    /// <summary>
    /// Leckrateist holds the rate in the default unit that LeckrateEinheit labels l/h, and Z01
    /// picks the shown unit. Z01 3 divides by 1000 and Z01 2 divides by 60, each rounded to two
    /// decimals: 2500 gives 2.5 in the first case and 150 gives 2.5 in the second. Any other Z01,
    /// including null, returns the stored value unrounded.
    /// </summary>
    public double? AnzeigeLeckrateIst {
      get {
        if (Z01 == 3 /*m3*/) {
          if (Leckrateist == null) return null;
          return Math.Round((double)(Leckrateist / 1000d), 2);
        }
        
        if (Z01 == 2 /*l/min*/) {
          if (Leckrateist == null) return null;
          return Math.Round((double)(Leckrateist / 60d), 2);
        }

        return Leckrateist;
      }
      // Multiplies back into the stored unit, so writing 2.5 with Z01 3 stores 2500, and null
      // stays null. Because the getter rounds, reading and then writing the shown value can change
      // the stored figure: 1234 in m³ mode reads as 1.23 and is written back as about 1230.
      set {
        if (Z01 == 3 /*m3*/) Leckrateist = value * 1000d;
        else if (Z01 == 2 /*l/min*/) Leckrateist = value * 60d;
        else Leckrateist = value;
      }
    }

    /// <summary>
    /// Same conversion as AnzeigeLeckrateIst, applied to Leckratesoll. Both depend on Z01, so
    /// changing Z01 changes how existing rates are shown without touching the stored numbers.
    /// </summary>
    public double? AnzeigeLeckrateSoll {
      get {
        if (Z01 == 3 /*m3*/) {
          if (Leckratesoll == null) return null;
          return Math.Round((double)(Leckratesoll / 1000d), 2);
        }
        
        if (Z01 == 2 /*l/min*/) {
          if (Leckratesoll == null) return null;
          return Math.Round((double)(Leckratesoll / 60d), 2);
        }

        return Leckratesoll;
      }
      set {
        if (Z01 == 3 /*m3*/) Leckratesoll = value * 1000d;
        else if (Z01 == 2 /*l/min*/) Leckratesoll = value * 60d;
        else Leckratesoll = value;
      }
    }

    /// <summary>
    /// The label matches the unit the two Anzeige properties use for the current Z01. Keep all
    /// three in step when a unit is added.
    /// </summary>
    public string LeckrateEinheit {
      get {
        if (Z01 == 3 /*m3*/) return "m³/h";
        if (Z01 == 2 /*l/min*/) return "l/min";
        return "l/h"; // l/h
      }
    }

    #endregion

    #region Anr (Anrainer, Stockwerksnummer - zum leichteren Schalten)
    /// <summary>
    /// Each AnrN reads position N-1 of Anrgeschosse as a flag. A null or too-short string reads
    /// false, and any character other than an uppercase 'J' also reads false.
    /// </summary>
    public bool Anr1 {
      get => Anrgeschosse?.Length > 0 && Anrgeschosse[0] == 'J';
      set => SetAnrIndex(0, value);
    }

    public bool Anr2 {
      get => Anrgeschosse?.Length > 1 && Anrgeschosse[1] == 'J';
      set => SetAnrIndex(1, value);
    }

    public bool Anr3 {
      get => Anrgeschosse?.Length > 2 && Anrgeschosse[2] == 'J';
      set => SetAnrIndex(2, value);
    }

    public bool Anr4 {
      get => Anrgeschosse?.Length > 3 && Anrgeschosse[3] == 'J';
      set => SetAnrIndex(3, value);
    }

    public bool Anr5 {
      get => Anrgeschosse?.Length > 4 && Anrgeschosse[4] == 'J';
      set => SetAnrIndex(4, value);
    }

    public bool Anr6 {
      get => Anrgeschosse?.Length > 5 && Anrgeschosse[5] == 'J';
      set => SetAnrIndex(5, value);
    }

    public bool Anr7 {
      get => Anrgeschosse?.Length > 6 && Anrgeschosse[6] == 'J';
      set => SetAnrIndex(6, value);
    }

    public bool Anr8 {
      get => Anrgeschosse?.Length > 7 && Anrgeschosse[7] == 'J';
      set => SetAnrIndex(7, value);
    }

    public bool Anr9 {
      get => Anrgeschosse?.Length > 8 && Anrgeschosse[8] == 'J';
      set => SetAnrIndex(8, value);
    }

    public bool Anr10 {
      get => Anrgeschosse?.Length > 9 && Anrgeschosse[9] == 'J';
      set => SetAnrIndex(9, value);
    }

    public bool Anr11 {
      get => Anrgeschosse?.Length > 10 && Anrgeschosse[10] == 'J';
      set => SetAnrIndex(10, value);
    }

    public bool Anr12 {
      get => Anrgeschosse?.Length > 11 && Anrgeschosse[11] == 'J';
      set => SetAnrIndex(11, value);
    }
    /// <summary>
    /// Shared setter behind Anr1 to Anr12. The index is zero-based, so Anr3 passes 2.
    /// </summary>
    private void SetAnrIndex(int idx, bool value) {
      // A null or empty Anrgeschosse is first set to twelve 'N' characters through the tracked
      // setter. Starting from that default, SetAnrIndex(2, true) stores "NNJNNNNNNNNN".
      if (string.IsNullOrEmpty(Anrgeschosse)) Anrgeschosse = "NNNNNNNNNNNN";

      // The string is copied into a char array, one position is changed, and the whole string is
      // written back through Anrgeschosse, so every toggle goes through SetPropValue.
      char[] chs = Anrgeschosse.ToCharArray();
      chs[idx] = value ? 'J' : 'N';
      Anrgeschosse = new string(chs);
    }

    /// <summary>
    /// Counts the 'J' characters by splitting on 'J'. For example, "JNJN" splits into "", "N" and
    /// "N", three parts, giving 2. Null or empty gives 0.
    /// </summary>
    public int AnrCount => string.IsNullOrEmpty(Anrgeschosse) ? 0 : Anrgeschosse.Split('J').Length - 1;

    /// <summary>
    /// Starts from AnrCount and subtracts the flags in the Anr1, Anr2, Anr3 and Anr12 slots. For
    /// "JJNJNNNNNNNJ", AnrCount is 4 and Anr1, Anr2 and Anr12 subtract 3, leaving 1.
    /// </summary>
    public int AnrGeschosseCount => AnrCount - (Anr1 ? 1 : 0) - (Anr2 ? 1 : 0) - (Anr3 ? 1 : 0) - (Anr12 ? 1 : 0);

    /// <summary>
    /// Die für den Paarungstest benötigte RauchfangDaten-Instanz
    /// </summary>
    public DiRauchfang Ditem => ditem ?? (ditem = CreateDataItem() as DiRauchfang);

    #endregion

    /// <summary>
    /// Called by Ditem on first access. Ditem casts the result with 'as', so any override must
    /// still return a DiRauchfang, or Ditem gets null.
    /// </summary>
    protected override DiBase CreateDataItem() {
      return new DiRauchfang();
    }

    /// <summary>
    /// Returns the data item as T, or null when the DiRauchfang cannot be converted to T by
    /// reference.
    /// </summary>
    public override T GetData<T>() => Ditem as T;

    /// <summary>
    /// The id is kept on the data item next to the column values, so reading it creates Ditem if
    /// that has not happened yet.
    /// </summary>
    protected override int? IdGetter() {
      return Ditem.Id;
    }

    protected override void IdSetter(int? value) {
      Ditem.Id = value;
    }

    #endregion

    #region IObject-Member
    /// <summary>
    /// Every wrapper property follows this pattern. The getter returns the Ditem field, and the
    /// setter hands the old and new value together with the literal property name to SetPropValue,
    /// then stores whatever comes back. What comes back is the old value when nothing changed or
    /// when Changed refuses the change.
    /// </summary>
    public string Objekt {
      get {
        return Ditem.Objekt;
      }
      set {
        Ditem.Objekt = SetPropValue("Objekt", Ditem.Objekt, value, true);
      }
    }

    #endregion

    #region IRauchfang Members
    public string Bezeichnung {
      get {
        return Ditem.Bezeichnung;
      }
      set {
        Ditem.Bezeichnung = SetPropValue("Bezeichnung", Ditem.Bezeichnung, value, true);
      }
    }
    public string Typbezeichnung {
      get {
        return Ditem.Typbezeichnung;
      }
      set {
        Ditem.Typbezeichnung = SetPropValue("Typbezeichnung", Ditem.Typbezeichnung, value, true);
      }
    }
    /// <summary>
    /// Read by Querschnitt together with Durchmesser2.
    /// </summary>
    public float? Durchmesser1 {
      get {
        return Ditem.Durchmesser1;
      }
      set {
        Ditem.Durchmesser1 = SetPropValue("Durchmesser1", Ditem.Durchmesser1, value, true);
      }
    }
    public float? Durchmesser2 {
      get {
        return Ditem.Durchmesser2;
      }
      set {
        Ditem.Durchmesser2 = SetPropValue("Durchmesser2", Ditem.Durchmesser2, value, true);
      }
    }
    public float? Fanghoehe {
      get {
        return Ditem.Fanghoehe;
      }
      set {
        Ditem.Fanghoehe = SetPropValue("Fanghoehe", Ditem.Fanghoehe, value, true);
      }
    }
    public string Fangart {
      get {
        return Ditem.Fangart;
      }
      set {
        Ditem.Fangart = SetPropValue("Fangart", Ditem.Fangart, value, true);
      }
    }
    public short? Waermeschutz {
      get {
        return Ditem.Waermeschutz;
      }
      set {
        Ditem.Waermeschutz = SetPropValue("Waermeschutz", Ditem.Waermeschutz, value, true);
      }
    }
    /// <summary>
    /// This flag and the other bool flags defaulted in the constructor start as false on every new
    /// instance.
    /// </summary>
    public bool Befeuerung {
      get {
        return Ditem.Befeuerung;
      }
      set {
        Ditem.Befeuerung = SetPropValue("Befeuerung", Ditem.Befeuerung, value, true);
      }
    }
    public bool Kehrtuer {
      get {
        return Ditem.Kehrtuer;
      }
      set {
        Ditem.Kehrtuer = SetPropValue("Kehrtuer", Ditem.Kehrtuer, value, true);
      }
    }
    public bool Putztuer {
      get {
        return Ditem.Putztuer;
      }
      set {
        Ditem.Putztuer = SetPropValue("Putztuer", Ditem.Putztuer, value, true);
      }
    }
    public bool Zugang {
      get {
        return Ditem.Zugang;
      }
      set {
        Ditem.Zugang = SetPropValue("Zugang", Ditem.Zugang, value, true);
      }
    }
    public string Notiz {
      get {
        return Ditem.Notiz;
      }
      set {
        Ditem.Notiz = SetPropValue("Notiz", Ditem.Notiz, value, true);
      }
    }
    public string Lage {
      get {
        return Ditem.Lage;
      }
      set {
        Ditem.Lage = SetPropValue("Lage", Ditem.Lage, value, true);
      }
    }
    public string Fangart_druck {
      get {
        return Ditem.Fangart_druck;
      }
      set {
        Ditem.Fangart_druck = SetPropValue("Fangart_druck", Ditem.Fangart_druck, value, true);
      }
    }
    public string Nebenluft {
      get {
        return Ditem.Nebenluft;
      }
      set {
        Ditem.Nebenluft = SetPropValue("Nebenluft", Ditem.Nebenluft, value, true);
      }
    }
    public string Explosion {
      get {
        return Ditem.Explosion;
      }
      set {
        Ditem.Explosion = SetPropValue("Explosion", Ditem.Explosion, value, true);
      }
    }
    public string Baustoff {
      get {
        return Ditem.Baustoff;
      }
      set {
        Ditem.Baustoff = SetPropValue("Baustoff", Ditem.Baustoff, value, true);
      }
    }
    public string Kondensatablauf {
      get {
        return Ditem.Kondensatablauf;
      }
      set {
        Ditem.Kondensatablauf = SetPropValue("Kondensatablauf", Ditem.Kondensatablauf, value, true);
      }
    }
    public string Kopfausbildung {
      get {
        return Ditem.Kopfausbildung;
      }
      set {
        Ditem.Kopfausbildung = SetPropValue("Kopfausbildung", Ditem.Kopfausbildung, value, true);
      }
    }
    public string Klappeimfang {
      get {
        return Ditem.Klappeimfang;
      }
      set {
        Ditem.Klappeimfang = SetPropValue("Klappeimfang", Ditem.Klappeimfang, value, true);
      }
    }
    public string Lageputztuer {
      get {
        return Ditem.Lageputztuer;
      }
      set {
        Ditem.Lageputztuer = SetPropValue("Lageputztuer", Ditem.Lageputztuer, value, true);
      }
    }
    public string Lagekehrtuer {
      get {
        return Ditem.Lagekehrtuer;
      }
      set {
        Ditem.Lagekehrtuer = SetPropValue("Lagekehrtuer", Ditem.Lagekehrtuer, value, true);
      }
    }
    public string Kehrungvon {
      get {
        return Ditem.Kehrungvon;
      }
      set {
        Ditem.Kehrungvon = SetPropValue("Kehrungvon", Ditem.Kehrungvon, value, true);
      }
    }
    public string Anschluss {
      get {
        return Ditem.Anschluss;
      }
      set {
        Ditem.Anschluss = SetPropValue("Anschluss", Ditem.Anschluss, value, true);
      }
    }
    public short? Anzahl {
      get {
        return Ditem.Anzahl;
      }
      set {
        Ditem.Anzahl = SetPropValue("Anzahl", Ditem.Anzahl, value, true);
      }
    }
    public float? Wirkfanghoehe {
      get {
        return Ditem.Wirkfanghoehe;
      }
      set {
        Ditem.Wirkfanghoehe = SetPropValue("Wirkfanghoehe", Ditem.Wirkfanghoehe, value, true);
      }
    }
    public string Frei1 {
      get {
        return Ditem.Frei1;
      }
      set {
        Ditem.Frei1 = SetPropValue("Frei1", Ditem.Frei1, value, true);
      }
    }
    public string Frei2 {
      get {
        return Ditem.Frei2;
      }
      set {
        Ditem.Frei2 = SetPropValue("Frei2", Ditem.Frei2, value, true);
      }
    }
    public string Frei3 {
      get {
        return Ditem.Frei3;
      }
      set {
        Ditem.Frei3 = SetPropValue("Frei3", Ditem.Frei3, value, true);
      }
    }
    public string Frei4 {
      get {
        return Ditem.Frei4;
      }
      set {
        Ditem.Frei4 = SetPropValue("Frei4", Ditem.Frei4, value, true);
      }
    }
    public string Frei5 {
      get {
        return Ditem.Frei5;
      }
      set {
        Ditem.Frei5 = SetPropValue("Frei5", Ditem.Frei5, value, true);
      }
    }
    public string Frei6 {
      get {
        return Ditem.Frei6;
      }
      set {
        Ditem.Frei6 = SetPropValue("Frei6", Ditem.Frei6, value, true);
      }
    }
    public string Frei7 {
      get {
        return Ditem.Frei7;
      }
      set {
        Ditem.Frei7 = SetPropValue("Frei7", Ditem.Frei7, value, true);
      }
    }
    public string Frei8 {
      get {
        return Ditem.Frei8;
      }
      set {
        Ditem.Frei8 = SetPropValue("Frei8", Ditem.Frei8, value, true);
      }
    }
    public string Frei9 {
      get {
        return Ditem.Frei9;
      }
      set {
        Ditem.Frei9 = SetPropValue("Frei9", Ditem.Frei9, value, true);
      }
    }
    public short? Gruppe {
      get {
        return Ditem.Gruppe;
      }
      set {
        Ditem.Gruppe = SetPropValue("Gruppe", Ditem.Gruppe, value, true);
      }
    }
    public string Fangsystem {
      get {
        return Ditem.Fangsystem;
      }
      set {
        Ditem.Fangsystem = SetPropValue("Fangsystem", Ditem.Fangsystem, value, true);
      }
    }
    /// <summary>
    /// Read-only, with no setter. Within this class only LoadProperty fills it.
    /// </summary>
    public string Sortfang {
      get {
        return Ditem.Sortfang;
      }
    }
    public bool Cezeichenvorh {
      get {
        return Ditem.Cezeichenvorh;
      }
      set {
        Ditem.Cezeichenvorh = SetPropValue("Cezeichenvorh", Ditem.Cezeichenvorh, value, true);
      }
    }
    public string Cezeichen {
      get {
        return Ditem.Cezeichen;
      }
      set {
        Ditem.Cezeichen = SetPropValue("Cezeichen", Ditem.Cezeichen, value, true);
      }
    }
    /// <summary>
    /// Positional J/N text behind Anr1 to Anr12, AnrCount and AnrGeschosseCount. SetAnrIndex writes
    /// it through this setter.
    /// </summary>
    public string Anrgeschosse {
      get {
        return Ditem.Anrgeschosse;
      }
      set {
        Ditem.Anrgeschosse = SetPropValue("Anrgeschosse", Ditem.Anrgeschosse, value, true);
      }
    }
    public bool Uazeichenvorh {
      get {
        return Ditem.Uazeichenvorh;
      }
      set {
        Ditem.Uazeichenvorh = SetPropValue("Uazeichenvorh", Ditem.Uazeichenvorh, value, true);
      }
    }
    public string Uazeichen {
      get {
        return Ditem.Uazeichen;
      }
      set {
        Ditem.Uazeichen = SetPropValue("Uazeichen", Ditem.Uazeichen, value, true);
      }
    }
    public int? Lastchangeid {
      get {
        return Ditem.Lastchangeid;
      }
      set {
        Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
      }
    }
    /// <summary>
    /// Raw text behind the '#' sub-fields. An accepted change here makes SetPropValue replace
    /// fieldHandler. This setter stores the value as given, whereas the generic InternalSetValue
    /// path merges it through MergeValue first.
    /// </summary>
    public string Stringfeld {
      get {
        return Ditem.Stringfeld;
      }
      set {
        Ditem.Stringfeld = SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
      }
    }
    /// <summary>
    /// Bit field read by Alt (value 4) and IstAbgasleitung (value 1). The IstAbgasleitung setter
    /// writes back through here.
    /// </summary>
    public short? Ftyp {
      get {
        return Ditem.Ftyp;
      }
      set {
        Ditem.Ftyp = SetPropValue("Ftyp", Ditem.Ftyp, value, true);
      }
    }
    public float? Laenge {
      get {
        return Ditem.Laenge;
      }
      set {
        Ditem.Laenge = SetPropValue("Laenge", Ditem.Laenge, value, true);
      }
    }
    public float? Hoehekalt {
      get {
        return Ditem.Hoehekalt;
      }
      set {
        Ditem.Hoehekalt = SetPropValue("Hoehekalt", Ditem.Hoehekalt, value, true);
      }
    }
    public float? Hoehedach {
      get {
        return Ditem.Hoehedach;
      }
      set {
        Ditem.Hoehedach = SetPropValue("Hoehedach", Ditem.Hoehedach, value, true);
      }
    }
    public float? Ringspalt {
      get {
        return Ditem.Ringspalt;
      }
      set {
        Ditem.Ringspalt = SetPropValue("Ringspalt", Ditem.Ringspalt, value, true);
      }
    }
    public string B01 {
      get {
        return Ditem.B01;
      }
      set {
        Ditem.B01 = SetPropValue("B01", Ditem.B01, value, true);
      }
    }
    public string B02 {
      get {
        return Ditem.B02;
      }
      set {
        Ditem.B02 = SetPropValue("B02", Ditem.B02, value, true);
      }
    }
    public string B03 {
      get {
        return Ditem.B03;
      }
      set {
        Ditem.B03 = SetPropValue("B03", Ditem.B03, value, true);
      }
    }
    public string B04 {
      get {
        return Ditem.B04;
      }
      set {
        Ditem.B04 = SetPropValue("B04", Ditem.B04, value, true);
      }
    }
    public string B05 {
      get {
        return Ditem.B05;
      }
      set {
        Ditem.B05 = SetPropValue("B05", Ditem.B05, value, true);
      }
    }
    public string B06 {
      get {
        return Ditem.B06;
      }
      set {
        Ditem.B06 = SetPropValue("B06", Ditem.B06, value, true);
      }
    }
    public string B07 {
      get {
        return Ditem.B07;
      }
      set {
        Ditem.B07 = SetPropValue("B07", Ditem.B07, value, true);
      }
    }
    public string B08 {
      get {
        return Ditem.B08;
      }
      set {
        Ditem.B08 = SetPropValue("B08", Ditem.B08, value, true);
      }
    }
    public string B09 {
      get {
        return Ditem.B09;
      }
      set {
        Ditem.B09 = SetPropValue("B09", Ditem.B09, value, true);
      }
    }
    public string B10 {
      get {
        return Ditem.B10;
      }
      set {
        Ditem.B10 = SetPropValue("B10", Ditem.B10, value, true);
      }
    }
    public string B11 {
      get {
        return Ditem.B11;
      }
      set {
        Ditem.B11 = SetPropValue("B11", Ditem.B11, value, true);
      }
    }
    public string B12 {
      get {
        return Ditem.B12;
      }
      set {
        Ditem.B12 = SetPropValue("B12", Ditem.B12, value, true);
      }
    }
    public string B13 {
      get {
        return Ditem.B13;
      }
      set {
        Ditem.B13 = SetPropValue("B13", Ditem.B13, value, true);
      }
    }
    public string B14 {
      get {
        return Ditem.B14;
      }
      set {
        Ditem.B14 = SetPropValue("B14", Ditem.B14, value, true);
      }
    }
    public string B15 {
      get {
        return Ditem.B15;
      }
      set {
        Ditem.B15 = SetPropValue("B15", Ditem.B15, value, true);
      }
    }
    /// <summary>
    /// Selects the unit used by AnzeigeLeckrateIst, AnzeigeLeckrateSoll and LeckrateEinheit. Only 3
    /// and 2 switch away from the default l/h.
    /// </summary>
    public float? Z01 {
      get {
        return Ditem.Z01;
      }
      set {
        Ditem.Z01 = SetPropValue("Z01", Ditem.Z01, value, true);
      }
    }
    public float? Z02 {
      get {
        return Ditem.Z02;
      }
      set {
        Ditem.Z02 = SetPropValue("Z02", Ditem.Z02, value, true);
      }
    }
    public float? Z03 {
      get {
        return Ditem.Z03;
      }
      set {
        Ditem.Z03 = SetPropValue("Z03", Ditem.Z03, value, true);
      }
    }
    public float? Z04 {
      get {
        return Ditem.Z04;
      }
      set {
        Ditem.Z04 = SetPropValue("Z04", Ditem.Z04, value, true);
      }
    }
    public float? Z05 {
      get {
        return Ditem.Z05;
      }
      set {
        Ditem.Z05 = SetPropValue("Z05", Ditem.Z05, value, true);
      }
    }
    public float? Z06 {
      get {
        return Ditem.Z06;
      }
      set {
        Ditem.Z06 = SetPropValue("Z06", Ditem.Z06, value, true);
      }
    }
    public float? Z07 {
      get {
        return Ditem.Z07;
      }
      set {
        Ditem.Z07 = SetPropValue("Z07", Ditem.Z07, value, true);
      }
    }
    public float? Z08 {
      get {
        return Ditem.Z08;
      }
      set {
        Ditem.Z08 = SetPropValue("Z08", Ditem.Z08, value, true);
      }
    }
    public float? Z09 {
      get {
        return Ditem.Z09;
      }
      set {
        Ditem.Z09 = SetPropValue("Z09", Ditem.Z09, value, true);
      }
    }
    public float? Z10 {
      get {
        return Ditem.Z10;
      }
      set {
        Ditem.Z10 = SetPropValue("Z10", Ditem.Z10, value, true);
      }
    }
    public float? Z11 {
      get {
        return Ditem.Z11;
      }
      set {
        Ditem.Z11 = SetPropValue("Z11", Ditem.Z11, value, true);
      }
    }
    public float? Z12 {
      get {
        return Ditem.Z12;
      }
      set {
        Ditem.Z12 = SetPropValue("Z12", Ditem.Z12, value, true);
      }
    }
    public float? Z13 {
      get {
        return Ditem.Z13;
      }
      set {
        Ditem.Z13 = SetPropValue("Z13", Ditem.Z13, value, true);
      }
    }
    public float? Z14 {
      get {
        return Ditem.Z14;
      }
      set {
        Ditem.Z14 = SetPropValue("Z14", Ditem.Z14, value, true);
      }
    }
    public float? Z15 {
      get {
        return Ditem.Z15;
      }
      set {
        Ditem.Z15 = SetPropValue("Z15", Ditem.Z15, value, true);
      }
    }
    public string Frei10 {
      get {
        return Ditem.Frei10;
      }
      set {
        Ditem.Frei10 = SetPropValue("Frei10", Ditem.Frei10, value, true);
      }
    }
    public string Frei11 {
      get {
        return Ditem.Frei11;
      }
      set {
        Ditem.Frei11 = SetPropValue("Frei11", Ditem.Frei11, value, true);
      }
    }
    public string Frei12 {
      get {
        return Ditem.Frei12;
      }
      set {
        Ditem.Frei12 = SetPropValue("Frei12", Ditem.Frei12, value, true);
      }
    }
    public string Frei13 {
      get {
        return Ditem.Frei13;
      }
      set {
        Ditem.Frei13 = SetPropValue("Frei13", Ditem.Frei13, value, true);
      }
    }
    public string Frei14 {
      get {
        return Ditem.Frei14;
      }
      set {
        Ditem.Frei14 = SetPropValue("Frei14", Ditem.Frei14, value, true);
      }
    }
    public string Frei15 {
      get {
        return Ditem.Frei15;
      }
      set {
        Ditem.Frei15 = SetPropValue("Frei15", Ditem.Frei15, value, true);
      }
    }
    public string Bez1 {
      get {
        return Ditem.Bez1;
      }
      set {
        Ditem.Bez1 = SetPropValue("Bez1", Ditem.Bez1, value, true);
      }
    }
    public string Bez2 {
      get {
        return Ditem.Bez2;
      }
      set {
        Ditem.Bez2 = SetPropValue("Bez2", Ditem.Bez2, value, true);
      }
    }
    public string Bez3 {
      get {
        return Ditem.Bez3;
      }
      set {
        Ditem.Bez3 = SetPropValue("Bez3", Ditem.Bez3, value, true);
      }
    }
    public short? Baujahr {
      get {
        return Ditem.Baujahr;
      }
      set {
        Ditem.Baujahr = SetPropValue("Baujahr", Ditem.Baujahr, value, true);
      }
    }
    public string Fabrikat {
      get {
        return Ditem.Fabrikat;
      }
      set {
        Ditem.Fabrikat = SetPropValue("Fabrikat", Ditem.Fabrikat, value, true);
      }
    }
    public string Fangtype {
      get {
        return Ditem.Fangtype;
      }
      set {
        Ditem.Fangtype = SetPropValue("Fangtype", Ditem.Fangtype, value, true);
      }
    }
    public string Temperaturklasse {
      get {
        return Ditem.Temperaturklasse;
      }
      set {
        Ditem.Temperaturklasse = SetPropValue("Temperaturklasse", Ditem.Temperaturklasse, value, true);
      }
    }
    public string Russbrandklasse {
      get {
        return Ditem.Russbrandklasse;
      }
      set {
        Ditem.Russbrandklasse = SetPropValue("Russbrandklasse", Ditem.Russbrandklasse, value, true);
      }
    }
    public string Kondensatklasse {
      get {
        return Ditem.Kondensatklasse;
      }
      set {
        Ditem.Kondensatklasse = SetPropValue("Kondensatklasse", Ditem.Kondensatklasse, value, true);
      }
    }
    public string Chkrussbrand {
      get {
        return Ditem.Chkrussbrand;
      }
      set {
        Ditem.Chkrussbrand = SetPropValue("Chkrussbrand", Ditem.Chkrussbrand, value, true);
      }
    }
    public string Chkfeuchte {
      get {
        return Ditem.Chkfeuchte;
      }
      set {
        Ditem.Chkfeuchte = SetPropValue("Chkfeuchte", Ditem.Chkfeuchte, value, true);
      }
    }
    public string Chkluft {
      get {
        return Ditem.Chkluft;
      }
      set {
        Ditem.Chkluft = SetPropValue("Chkluft", Ditem.Chkluft, value, true);
      }
    }
    public string Chkrueckstrom {
      get {
        return Ditem.Chkrueckstrom;
      }
      set {
        Ditem.Chkrueckstrom = SetPropValue("Chkrueckstrom", Ditem.Chkrueckstrom, value, true);
      }
    }
    public string Chkpruefoeffnung {
      get {
        return Ditem.Chkpruefoeffnung;
      }
      set {
        Ditem.Chkpruefoeffnung = SetPropValue("Chkpruefoeffnung", Ditem.Chkpruefoeffnung, value, true);
      }
    }
    public int? Kesaherstellerid {
      get {
        return Ditem.Kesaherstellerid;
      }
      set {
        Ditem.Kesaherstellerid = SetPropValue("Kesaherstellerid", Ditem.Kesaherstellerid, value, true);
      }
    }
    public int? Kesatypid {
      get {
        return Ditem.Kesatypid;
      }
      set {
        Ditem.Kesatypid = SetPropValue("Kesatypid", Ditem.Kesatypid, value, true);
      }
    }
    public int? Herstellerid {
      get {
        return Ditem.Herstellerid;
      }
      set {
        Ditem.Herstellerid = SetPropValue("Herstellerid", Ditem.Herstellerid, value, true);
      }
    }
    public int? Parteiid {
      get {
        return Ditem.Parteiid;
      }
      set {
        Ditem.Parteiid = SetPropValue("Parteiid", Ditem.Parteiid, value, true);
      }
    }
    public int? Stockwerkid {
      get {
        return Ditem.Stockwerkid;
      }
      set {
        Ditem.Stockwerkid = SetPropValue("Stockwerkid", Ditem.Stockwerkid, value, true);
      }
    }
    public int? Rauchfanggruppeid {
      get {
        return Ditem.Rauchfanggruppeid;
      }
      set {
        Ditem.Rauchfanggruppeid = SetPropValue("Rauchfanggruppeid", Ditem.Rauchfanggruppeid, value, true);
      }
    }
    public bool Aussen {
      get {
        return Ditem.Aussen;
      }
      set {
        Ditem.Aussen = SetPropValue("Aussen", Ditem.Aussen, value, true);
      }
    }
    public string Projektguid {
      get {
        return Ditem.Projektguid;
      }
      set {
        Ditem.Projektguid = SetPropValue("Projektguid", Ditem.Projektguid, value, true);
      }
    }
    public string Guid {
      get {
        return Ditem.Guid;
      }
      set {
        Ditem.Guid = SetPropValue("Guid", Ditem.Guid, value, true);
      }
    }
    /// <summary>
    /// Stored in the default unit. AnzeigeLeckrateSoll converts it for display according to Z01.
    /// </summary>
    public double? Leckratesoll {
      get {
        return Ditem.Leckratesoll;
      }
      set {
        Ditem.Leckratesoll = SetPropValue("Leckratesoll", Ditem.Leckratesoll, value, true);
      }
    }
    public double? Leckrateist {
      get {
        return Ditem.Leckrateist;
      }
      set {
        Ditem.Leckrateist = SetPropValue("Leckrateist", Ditem.Leckrateist, value, true);
      }
    }
    /// <summary>
    /// InternalCheckValue rejects values for this name whose year is before 1940.
    /// </summary>
    public DateTime? Bearbeitungdatum {
      get {
        return Ditem.Bearbeitungdatum;
      }
      set {
        Ditem.Bearbeitungdatum = SetPropValue("Bearbeitungdatum", Ditem.Bearbeitungdatum, value, true);
      }
    }
    public string Bearbeitungkz {
      get {
        return Ditem.Bearbeitungkz;
      }
      set {
        Ditem.Bearbeitungkz = SetPropValue("Bearbeitungkz", Ditem.Bearbeitungkz, value, true);
      }
    }

    #endregion  
    #region Abstract-Member Implementierung

    /// <summary>
    /// Die übergebene Property einlesen und im Objekt speichern.
    /// Die in der Unter-Klasse abgeleitete Methode muss den Namen der Property ohne Prefix vergleichen und
    /// den entsprechenden Wert auslesen. Anschließend muss die Methode in der Unterklasse (falls definiert)
    /// die Methode der Oberklasse aufrufen.
    /// </summary>
    /// <param name="reader">Der DataReader, der den Datensatz geöffnet hat.</param>
    /// <param name="propName">Der Namen der Property oder DB-Feldes</param>
    /// <param name="index">Der Index dieser Property im Rahmen des Datensatzes</param>
    public override bool LoadProperty(IDataReader reader, string propName, int index) {
      // CheckPrefix turns propName into the key compared below, which are upper-case column names.
      // Each case writes straight to Ditem without SetPropValue, so loading a row never goes
      // through Changed. Returning true tells the caller the column was used, and unmatched names
      // go to the base. A new column needs both a case here and a wrapper property.
      switch (CheckPrefix(propName)) {
        case "OBJEKT":
          Ditem.Objekt = reader.ReadStringValue(index);
          return true;
        case "BEZEICHNUNG":
          Ditem.Bezeichnung = reader.ReadStringValue(index);
          return true;
        case "TYPBEZEICHNUNG":
          Ditem.Typbezeichnung = reader.ReadStringValue(index);
          return true;
        case "DURCHMESSER1":
          Ditem.Durchmesser1 = reader.ReadFloatValue(index);
          return true;
        case "DURCHMESSER2":
          Ditem.Durchmesser2 = reader.ReadFloatValue(index);
          return true;
        case "FANGHOEHE":
          Ditem.Fanghoehe = reader.ReadFloatValue(index);
          return true;
        case "FANGART":
          Ditem.Fangart = reader.ReadStringValue(index);
          return true;
        case "WAERMESCHUTZ":
          Ditem.Waermeschutz = reader.ReadShortValue(index);
          return true;
        case "BEFEUERUNG":
          Ditem.Befeuerung = reader.ReadBoolValue(index);
          return true;
        case "KEHRTUER":
          Ditem.Kehrtuer = reader.ReadBoolValue(index);
          return true;
        case "PUTZTUER":
          Ditem.Putztuer = reader.ReadBoolValue(index);
          return true;
        case "ZUGANG":
          Ditem.Zugang = reader.ReadBoolValue(index);
          return true;
        case "NOTIZ":
          Ditem.Notiz = reader.ReadStringValue(index);
          return true;
        case "LAGE":
          Ditem.Lage = reader.ReadStringValue(index);
          return true;
        case "FANGART_DRUCK":
          Ditem.Fangart_druck = reader.ReadStringValue(index);
          return true;
        case "NEBENLUFT":
          Ditem.Nebenluft = reader.ReadStringValue(index);
          return true;
        case "EXPLOSION":
          Ditem.Explosion = reader.ReadStringValue(index);
          return true;
        case "BAUSTOFF":
          Ditem.Baustoff = reader.ReadStringValue(index);
          return true;
        case "KONDENSATABLAUF":
          Ditem.Kondensatablauf = reader.ReadStringValue(index);
          return true;
        case "KOPFAUSBILDUNG":
          Ditem.Kopfausbildung = reader.ReadStringValue(index);
          return true;
        case "KLAPPEIMFANG":
          Ditem.Klappeimfang = reader.ReadStringValue(index);
          return true;
        case "LAGEPUTZTUER":
          Ditem.Lageputztuer = reader.ReadStringValue(index);
          return true;
        case "LAGEKEHRTUER":
          Ditem.Lagekehrtuer = reader.ReadStringValue(index);
          return true;
        case "KEHRUNGVON":
          Ditem.Kehrungvon = reader.ReadStringValue(index);
          return true;
        case "ANSCHLUSS":
          Ditem.Anschluss = reader.ReadStringValue(index);
          return true;
        case "ANZAHL":
          Ditem.Anzahl = reader.ReadShortValue(index);
          return true;
        case "WIRKFANGHOEHE":
          Ditem.Wirkfanghoehe = reader.ReadFloatValue(index);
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
        case "GRUPPE":
          Ditem.Gruppe = reader.ReadShortValue(index);
          return true;
        case "FANGSYSTEM":
          Ditem.Fangsystem = reader.ReadStringValue(index);
          return true;
        // The read-only Sortfang gets its value from this case.
        case "SORTFANG":
          Ditem.Sortfang = reader.ReadStringValue(index);
          return true;
        case "CEZEICHENVORH":
          Ditem.Cezeichenvorh = reader.ReadBoolValue(index);
          return true;
        case "CEZEICHEN":
          Ditem.Cezeichen = reader.ReadStringValue(index);
          return true;
        case "ANRGESCHOSSE":
          Ditem.Anrgeschosse = reader.ReadStringValue(index);
          return true;
        case "UAZEICHENVORH":
          Ditem.Uazeichenvorh = reader.ReadBoolValue(index);
          return true;
        case "UAZEICHEN":
          Ditem.Uazeichen = reader.ReadStringValue(index);
          return true;
        case "LASTCHANGEID":
          Ditem.Lastchangeid = reader.ReadIntValue(index);
          return true;
        // Loading Stringfeld writes Ditem directly, so unlike the Stringfeld setter it does not
        // replace fieldHandler.
        case "STRINGFELD":
          Ditem.Stringfeld = reader.ReadStringValue(index);
          return true;
        case "FTYP":
          Ditem.Ftyp = reader.ReadShortValue(index);
          return true;
        case "LAENGE":
          Ditem.Laenge = reader.ReadFloatValue(index);
          return true;
        case "HOEHEKALT":
          Ditem.Hoehekalt = reader.ReadFloatValue(index);
          return true;
        case "HOEHEDACH":
          Ditem.Hoehedach = reader.ReadFloatValue(index);
          return true;
        case "RINGSPALT":
          Ditem.Ringspalt = reader.ReadFloatValue(index);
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
        case "BEZ1":
          Ditem.Bez1 = reader.ReadStringValue(index);
          return true;
        case "BEZ2":
          Ditem.Bez2 = reader.ReadStringValue(index);
          return true;
        case "BEZ3":
          Ditem.Bez3 = reader.ReadStringValue(index);
          return true;
        case "BAUJAHR":
          Ditem.Baujahr = reader.ReadShortValue(index);
          return true;
        case "FABRIKAT":
          Ditem.Fabrikat = reader.ReadStringValue(index);
          return true;
        case "FANGTYPE":
          Ditem.Fangtype = reader.ReadStringValue(index);
          return true;
        case "TEMPERATURKLASSE":
          Ditem.Temperaturklasse = reader.ReadStringValue(index);
          return true;
        case "RUSSBRANDKLASSE":
          Ditem.Russbrandklasse = reader.ReadStringValue(index);
          return true;
        case "KONDENSATKLASSE":
          Ditem.Kondensatklasse = reader.ReadStringValue(index);
          return true;
        case "CHKRUSSBRAND":
          Ditem.Chkrussbrand = reader.ReadStringValue(index);
          return true;
        case "CHKFEUCHTE":
          Ditem.Chkfeuchte = reader.ReadStringValue(index);
          return true;
        case "CHKLUFT":
          Ditem.Chkluft = reader.ReadStringValue(index);
          return true;
        case "CHKRUECKSTROM":
          Ditem.Chkrueckstrom = reader.ReadStringValue(index);
          return true;
        case "CHKPRUEFOEFFNUNG":
          Ditem.Chkpruefoeffnung = reader.ReadStringValue(index);
          return true;
        case "KESAHERSTELLERID":
          Ditem.Kesaherstellerid = reader.ReadIntValue(index);
          return true;
        case "KESATYPID":
          Ditem.Kesatypid = reader.ReadIntValue(index);
          return true;
        case "HERSTELLERID":
          Ditem.Herstellerid = reader.ReadIntValue(index);
          return true;
        case "PARTEIID":
          Ditem.Parteiid = reader.ReadIntValue(index);
          return true;
        case "STOCKWERKID":
          Ditem.Stockwerkid = reader.ReadIntValue(index);
          return true;
        case "RAUCHFANGGRUPPEID":
          Ditem.Rauchfanggruppeid = reader.ReadIntValue(index);
          return true;
        case "AUSSEN":
          Ditem.Aussen = reader.ReadBoolValue(index);
          return true;
        case "PROJEKTGUID":
          Ditem.Projektguid = reader.ReadStringValue(index);
          return true;
        case "GUID":
          Ditem.Guid = reader.ReadStringValue(index);
          return true;
        // The two leak rates are read as doubles to match their double? properties, while the
        // measurement columns above use ReadFloatValue.
        case "LECKRATESOLL":
          Ditem.Leckratesoll = reader.ReadDoubleValue(index);
          return true;
        case "LECKRATEIST":
          Ditem.Leckrateist = reader.ReadDoubleValue(index);
          return true;
        case "BEARBEITUNGDATUM":
          // This is the only column read through TryGetDateTime instead of a Read*Value helper.
          Ditem.Bearbeitungdatum = reader.TryGetDateTime(index);
          return true;
        case "BEARBEITUNGKZ":
          Ditem.Bearbeitungkz = reader.ReadStringValue(index);
          return true;
        // Names not listed here, including ones this class does not know, are left to the base,
        // whose return value the caller receives unchanged.
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }

    #endregion  
    #region ICheckable-Member

    /// <summary>
    /// Any exception inside the check is caught and turned into false. A null value returns true
    /// before the name is looked at. With a non-null value, a null paramName fails in ToUpper and
    /// also ends as false.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName) {
      try {
        if (value == null) {
          return true;
        }

        switch (paramName.ToUpper()) {
          // NEBENLUFT, EXPLOSION and KLAPPEIMFANG accept any bool, or one of the strings "J", "N"
          // and "X". The comparison is exact, so "j" fails.
          case "NEBENLUFT":
            if (value is bool) {
              return true;
            }

            if (Equals(value, "J")) return true;
            if (Equals(value, "N")) return true;
            if (Equals(value, "X")) return true;
            return false;
          case "EXPLOSION":
            if (value is bool) {
              return true;
            }

            if (Equals(value, "J")) return true;
            if (Equals(value, "N")) return true;
            if (Equals(value, "X")) return true;
            return false;
          case "KLAPPEIMFANG":
            if (value is bool) {
              return true;
            }
            if (Equals(value, "J")) return true;
            if (Equals(value, "N")) return true;
            if (Equals(value, "X")) return true;
            return false;
          case "BEARBEITUNGDATUM":
            // Convert.ToDateTime parses strings with the current culture and throws for values it
            // cannot convert, such as an int or unparsable text, which the catch turns into false.
            // Any date in 1939 fails, and any date from 1940 on passes.
            if (Convert.ToDateTime(value).Year >= 1940) {
              return true;
            }

            return false; // Vor 1940, ist Ungültig
          // Every other name is judged by the base check.
          default:
            return base.InternalCheckValue(value, paramName);
        }
      } catch (Exception) {
        return false;
      }
    }

    #endregion
  } // end public class ERauchfang
}
