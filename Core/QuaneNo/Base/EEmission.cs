/*
 * Holds one database record whose column values live in a DiEmission item created on first use;
 * typed properties read from that item and write back whatever SetPropValue returns, and the
 * string override of SetPropValue compares old and new value and asks Changed whether to accept
 * the new one. LoadProperty fills the same item from a data reader column by column and does not
 * go through the setters. SetValue and InternalGetValue send names starting with "#" to a
 * StringFeldHandler that keeps extra fields inside the Stringfeld text, and each such write stores
 * the rebuilt text back into Stringfeld. InternalCheckValue holds the per-column value rules: a
 * year limit for dates, numeric ranges, and J/N/- for yes/no text columns.
 */
using System;
using System.Data;
using LorleVel;
// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
#pragma warning disable 1591
 namespace QuaneNo.Base {
    /// <summary>
    /// Entity for one inspection record; every column value lives in the lazily created DiEmission
    /// (Ditem), and the properties only forward to it through SetPropValue so that changes are
    /// tracked.
    /// </summary>
    public class EEmission: MeldaVex.DBConnection.RecordId, MeldaVex.DBConnection.IStringFeldRecord {
        /// <summary>
        /// Inverted view of Ok: a defect exists exactly when Ok is "N". Any Ok value other than
        /// "N", including null or "-", reads as "N" here.
        /// </summary>
        public string MangelVorhanden {
            // Example: Ok "N" gives "J" and Ok "J" gives "N"; the comparison is ordinal and
            // case-sensitive, so Ok "n" also gives "N".
            get { return "N".Equals(Ok) ? "J" : "N"; }
            // Writing "J" stores Ok = "N"; any other value, including null, stores Ok = "J", so
            // "-" cannot be set through this property.
            set { Ok = "J".Equals(value) ? "N" : "J";}
        }
        /// <summary>
        /// Returns the Datum as text; a null Datum gives an empty string because Nullable.ToString
        /// returns "" when there is no value.
        /// </summary>
        public string GetChangeInfo()
        {
            // The text follows the current culture's date and time format, so the same record can
            // give different strings under different culture settings; no other field takes part
            // in the result.
            return Datum.ToString();
        }
        /// <summary>
        /// Stays null until FieldHandler is first read, is replaced by SetPropValue when a
        /// Stringfeld change is accepted, and is not touched by the constructor or LoadProperty.
        /// </summary>
        private MeldaVex.DBConnection.StringFeldHandler fieldHandler;
        /// <summary>
        /// Created on first access and rebuilt by SetPropValue whenever Stringfeld changes, so it
        /// always parses the current Stringfeld.
        /// </summary>
        public MeldaVex.DBConnection.StringFeldHandler FieldHandler {
            // The handler is given this record, and the ?? assignment keeps returning the same
            // instance until SetPropValue swaps in a new one, so SetValue and InternalGetValue
            // share one handler between writes to Stringfeld.
            get { return fieldHandler ?? (fieldHandler = new MeldaVex.DBConnection.StringFeldHandler(this)); }
        }
		/// <summary>
		/// Central setter for all properties; it returns the value the caller must store in Ditem,
		/// so the property keeps its old value when the change is rejected.
		/// </summary>
		protected override string SetPropValue(string propName, string oldValue, string newValue, bool changeState) {
            // Equal values are not reported as a change, so setting a property to its current
            // value leaves the change state untouched.
            if (MhFunctions.IsEqual(oldValue, newValue)) {
                // Returning oldValue makes the property's assignment write back what Ditem already
                // holds, and Changed is not called at all, so nothing is recorded and the
                // Stringfeld handler keeps its state.
                return oldValue;
            }
            // Changed decides whether the new value is accepted; only then is it returned for
            // storage.
            if(Changed(propName, newValue, DbType.String, changeState)){            
               // A new Stringfeld text invalidates the parsed extra fields, so the handler is
               // recreated to read from the new text instead of keeping stale values.
               if (propName.Equals("Stringfeld"))
                    fieldHandler = new MeldaVex.DBConnection.StringFeldHandler(this);
                // The Stringfeld test uses ordinal, case-sensitive Equals, so only the exact name
                // "Stringfeld", as the Stringfeld property passes it, rebuilds the handler; every
                // other accepted string field returns here without touching it.
                return newValue;
            }
            // Changed returned false: handing back the old value means the caller stores the
            // unchanged text, so a refused value never reaches Ditem and a refused Stringfeld
            // leaves the handler as it was.
            return oldValue;
        }
				 /// <summary>
				 /// Names starting with "#" address extra fields stored inside Stringfeld rather
				 /// than real columns; other names go to the base class.
				 /// </summary>
				 public override void SetValue(string paramName, object value) {
            // Quoted form "\"#name\"": the quote and "#" are cut from the front and the closing
            // quote from the end, e.g. "\"#Abc\"" gives "Abc". Like the unquoted form below, the
            // rebuilt text is written back to Stringfeld and the method returns.
            if (paramName.StartsWith("\"#") && paramName.EndsWith("\"")) {
             // For the shortest matching name, "\"#\"", Substring(2, 0) gives an empty field name.
             // Non-null values are stored through their own ToString, so a DateTime or float ends
             // up as text in the current culture's format.
             FieldHandler.SetValue( paramName.Substring(2, paramName.Length-3), value==null?null:value.ToString()) ;
                // FieldHandler returns the same instance that was just updated, since nothing
                // between these two calls replaces it, so the text written to Stringfeld comes
                // from that handler.
                base.SetValue("Stringfeld", FieldHandler.StringFeld);
                // Without this return a quoted name would fall through: it does not start with
                // "#", so it would reach base.SetValue with its quotes still attached.
                return;
            }
            // Unquoted "#name": the field is set in the handler and the rebuilt text is written to
            // Stringfeld through base.SetValue so that the change is tracked and saved. Values are
            // stored as text; null stays null.
            if (paramName.StartsWith("#")) {
                // A name that is only "#" gives Substring(1) = "" and so an empty field name,
                // while "#Abc" sets the field "Abc".
                FieldHandler.SetValue( paramName.Substring(1), value==null?null:value.ToString());
                // Writing Stringfeld goes through SetPropValue, which replaces fieldHandler with a
                // new one parsed from this same text, so the handler in use before this line is
                // dropped.
                base.SetValue("Stringfeld", FieldHandler.StringFeld);
                // Returning here keeps base.SetValue from also receiving the raw "#name" after the
                // extra field has already been written.
                return;
            }
            // Every other name, e.g. "Objekt", goes to the base class unchanged; a null name never
            // gets this far, because the first StartsWith call throws NullReferenceException.
            base.SetValue(paramName, value);
        }
		/// <summary>
		/// Read side of SetValue: both "\"#name\"" and "#name" are served from the extra fields in
		/// Stringfeld; the length check keeps an empty name from indexing past the end.
		/// </summary>
		protected override object InternalGetValue(string paramName, System.Reflection.PropertyInfo propertyInfo)
        {
             // Checked in the same order as SetValue, so a name written as "\"#Abc\"" is read back
             // from the field "Abc", and the quoted and unquoted forms address the same field.
             if (paramName.StartsWith("\"#") && paramName.EndsWith("\""))
                 return FieldHandler.GetValue(paramName.Substring(2, paramName.Length - 3));
             // Uses an index test rather than StartsWith; "#Abc" reads field "Abc", while "" skips
             // both branches and goes to the base class.
             if (paramName.Length > 0 && paramName[0] == '#')
                 return FieldHandler.GetValue(paramName.Substring(1));
            // propertyInfo is passed on only here; the "#" branches ignore it, because the extra
            // fields have no property in this class.
            return base.InternalGetValue(paramName, propertyInfo);
        }
		/// <summary>
		/// Backing store for all column values; created on first access, so the constructor can
		/// already write to it.
		/// </summary>
		DiEmission ditem;
		/// <summary>
		/// Every typed property, IdGetter, IdSetter, GetData and LoadProperty go through this
		/// getter, so whichever runs first creates the data item and all later calls share it.
		/// </summary>
		public DiEmission Ditem {
			get {
							// The cast uses "as", so if CreateDataItem were overridden to return
							// another type, Ditem would be null and every property would throw.
							return ditem ?? (ditem = CreateDataItem() as DiEmission);
			}
		}
		/// <summary>
		/// Returns a new item on every call; only the one cached in ditem is read by the
		/// properties, so values written to any other instance would not be seen by this record.
		/// </summary>
		protected override MeldaVex.DBConnection.DiBase CreateDataItem(){	return new DiEmission();}
		/// <summary>
		/// The as-cast yields null when T is not a type the DiEmission item can be cast to, rather
		/// than throwing; the Ditem read also creates the item if it does not exist yet.
		/// </summary>
		public override T GetData<T>(){
			return Ditem as T;
		}
        /// <summary>
        /// The record id is kept in Ditem like the other columns.
        /// </summary>
        protected override int? IdGetter()
        {
			// Reading the id of a new record creates Ditem if needed and returns its Id, which the
			// constructor does not set.
			return Ditem.Id;
        }

        protected override void IdSetter(int? value)
        {
			// Like LoadProperty, this writes straight into Ditem, so this method runs neither
			// SetPropValue nor InternalCheckValue for the id.
			Ditem.Id = value;
		}
		/// <summary>
		/// Defaults for a new record; Einheit starts at 0 rather than null. These writes go
		/// straight to Ditem and bypass change tracking.
		/// </summary>
		public EEmission() {
		     // The first Ditem access here runs CreateDataItem, a virtual call made while the
		     // object is still being constructed; in this class it only creates a DiEmission and
		     // needs no other state.
		     Ditem.Objekt=null;
		     Ditem.Feuerstaette=null;
		     Ditem.Datum=null;
		     // The int literal 0 converts implicitly to short?; Pruefer, Belastung and every other
		     // field not named in this constructor keep whatever value DiEmission gives them.
		     Ditem.Einheit=0;
		}
		public string Objekt{
			get{
				return Ditem.Objekt;
			}
			set{
				// String properties like Objekt resolve to the string override of SetPropValue
				// above; properties of type DateTime?, int?, float? or short? cannot convert to
				// string, so their setters resolve to another overload and never run the
				// Stringfeld handler step.
				Ditem.Objekt=SetPropValue("Objekt", Ditem.Objekt, value, true);
			}
		}
		public string Feuerstaette{
			get{
				return Ditem.Feuerstaette;
			}
			set{
				Ditem.Feuerstaette=SetPropValue("Feuerstaette", Ditem.Feuerstaette, value, true);
			}
		}
		public DateTime? Datum{
			get{
				// InternalCheckValue refuses a Datum whose year is before 1940, and GetChangeInfo
				// builds its text from this value alone.
				return Ditem.Datum;
			}
			set{
				// Datum is DateTime?, so this call resolves to a non-string SetPropValue overload;
				// the name "Datum" becomes "DATUM" in InternalCheckValue, where the year rule
				// applies.
				Ditem.Datum=SetPropValue("Datum", Ditem.Datum, value, true);
			}
		}
		public int? Pruefer{
			get{
				return Ditem.Pruefer;
			}
			set{
				Ditem.Pruefer=SetPropValue("Pruefer", Ditem.Pruefer, value, true);
			}
		}
		public float? Belastung{
			get{
				return Ditem.Belastung;
			}
			set{
				// The name "Belastung" becomes "BELASTUNG" in InternalCheckValue, where values
				// below 0 or above 100 are refused.
				Ditem.Belastung=SetPropValue("Belastung", Ditem.Belastung, value, true);
			}
		}
		public string Art{
			get{
				return Ditem.Art;
			}
			set{
				Ditem.Art=SetPropValue("Art", Ditem.Art, value, true);
			}
		}
		public float? Em_abgastemp{
			get{
				return Ditem.Em_abgastemp;
			}
			set{
				Ditem.Em_abgastemp=SetPropValue("Em_abgastemp", Ditem.Em_abgastemp, value, true);
			}
		}
		public float? Em_heizraumtemp{
			get{
				return Ditem.Em_heizraumtemp;
			}
			set{
				Ditem.Em_heizraumtemp=SetPropValue("Em_heizraumtemp", Ditem.Em_heizraumtemp, value, true);
			}
		}
		public float? Em_co2{
			get{
				return Ditem.Em_co2;
			}
			set{
				Ditem.Em_co2=SetPropValue("Em_co2", Ditem.Em_co2, value, true);
			}
		}
		public short? Em_russzahl{
			get{
				return Ditem.Em_russzahl;
			}
			set{
				// Em_russzahl is short?, and InternalCheckValue allows 0 to 10 for it, the same
				// range as Russ1 to Russ3.
				Ditem.Em_russzahl=SetPropValue("Em_russzahl", Ditem.Em_russzahl, value, true);
			}
		}
		public float? Em_staubgehalt{
			get{
				return Ditem.Em_staubgehalt;
			}
			set{
				Ditem.Em_staubgehalt=SetPropValue("Em_staubgehalt", Ditem.Em_staubgehalt, value, true);
			}
		}
		public float? Em_o2{
			get{
				return Ditem.Em_o2;
			}
			set{
				Ditem.Em_o2=SetPropValue("Em_o2", Ditem.Em_o2, value, true);
			}
		}
		public string Oelfreiheit{
			get{
				return Ditem.Oelfreiheit;
			}
			set{
				// Oelfreiheit is one of the text columns limited by InternalCheckValue to "J",
				// "N", "-" or a bool; null passes there as well.
				Ditem.Oelfreiheit=SetPropValue("Oelfreiheit", Ditem.Oelfreiheit, value, true);
			}
		}
		public string Notiz{
			get{
				return Ditem.Notiz;
			}
			set{
				// Notiz has no case in InternalCheckValue, so any check on its text comes from the
				// base class.
				Ditem.Notiz=SetPropValue("Notiz", Ditem.Notiz, value, true);
			}
		}
		public float? Em_h2otemp{
			get{
				return Ditem.Em_h2otemp;
			}
			set{
				Ditem.Em_h2otemp=SetPropValue("Em_h2otemp", Ditem.Em_h2otemp, value, true);
			}
		}
		public float? Em_druck{
			get{
				return Ditem.Em_druck;
			}
			set{
				Ditem.Em_druck=SetPropValue("Em_druck", Ditem.Em_druck, value, true);
			}
		}
		public float? Em_co{
			get{
				return Ditem.Em_co;
			}
			set{
				Ditem.Em_co=SetPropValue("Em_co", Ditem.Em_co, value, true);
			}
		}
		public float? Em_nox{
			get{
				return Ditem.Em_nox;
			}
			set{
				Ditem.Em_nox=SetPropValue("Em_nox", Ditem.Em_nox, value, true);
			}
		}
		public float? Em_counverd{
			get{
				return Ditem.Em_counverd;
			}
			set{
				Ditem.Em_counverd=SetPropValue("Em_counverd", Ditem.Em_counverd, value, true);
			}
		}
		public float? Em_nounverd{
			get{
				return Ditem.Em_nounverd;
			}
			set{
				Ditem.Em_nounverd=SetPropValue("Em_nounverd", Ditem.Em_nounverd, value, true);
			}
		}
		public string Ok{
			get{
				// MangelVorhanden is computed from this value on every read and stores nothing
				// itself, so changing Ok changes MangelVorhanden at once.
				return Ditem.Ok;
			}
			set{
				// Also reached through the MangelVorhanden setter, which only ever writes "J" or
				// "N"; "-" can be set only through this property directly or by loading.
				Ditem.Ok=SetPropValue("Ok", Ditem.Ok, value, true);
			}
		}
		public string Frei1{
			get{
				return Ditem.Frei1;
			}
			set{
				// Frei1 to Frei15 are plain text columns with no case in InternalCheckValue;
				// Frei10 to Frei15 are declared later, after the Z columns, but load and store the
				// same way.
				Ditem.Frei1=SetPropValue("Frei1", Ditem.Frei1, value, true);
			}
		}
		public string Frei2{
			get{
				return Ditem.Frei2;
			}
			set{
				Ditem.Frei2=SetPropValue("Frei2", Ditem.Frei2, value, true);
			}
		}
		public string Frei3{
			get{
				return Ditem.Frei3;
			}
			set{
				Ditem.Frei3=SetPropValue("Frei3", Ditem.Frei3, value, true);
			}
		}
		public string Frei4{
			get{
				return Ditem.Frei4;
			}
			set{
				Ditem.Frei4=SetPropValue("Frei4", Ditem.Frei4, value, true);
			}
		}
		public string Frei5{
			get{
				return Ditem.Frei5;
			}
			set{
				Ditem.Frei5=SetPropValue("Frei5", Ditem.Frei5, value, true);
			}
		}
		public string Frei6{
			get{
				return Ditem.Frei6;
			}
			set{
				Ditem.Frei6=SetPropValue("Frei6", Ditem.Frei6, value, true);
			}
		}
		public string Frei7{
			get{
				return Ditem.Frei7;
			}
			set{
				Ditem.Frei7=SetPropValue("Frei7", Ditem.Frei7, value, true);
			}
		}
		public string Frei8{
			get{
				return Ditem.Frei8;
			}
			set{
				Ditem.Frei8=SetPropValue("Frei8", Ditem.Frei8, value, true);
			}
		}
		public string Frei9{
			get{
				return Ditem.Frei9;
			}
			set{
				Ditem.Frei9=SetPropValue("Frei9", Ditem.Frei9, value, true);
			}
		}
		public string Anlass{
			get{
				return Ditem.Anlass;
			}
			set{
				Ditem.Anlass=SetPropValue("Anlass", Ditem.Anlass, value, true);
			}
		}
		public string Kesseldicht{
			get{
				return Ditem.Kesseldicht;
			}
			set{
				Ditem.Kesseldicht=SetPropValue("Kesseldicht", Ditem.Kesseldicht, value, true);
			}
		}
		public string Regelung{
			get{
				return Ditem.Regelung;
			}
			set{
				Ditem.Regelung=SetPropValue("Regelung", Ditem.Regelung, value, true);
			}
		}
		public string Heizflaeche{
			get{
				return Ditem.Heizflaeche;
			}
			set{
				Ditem.Heizflaeche=SetPropValue("Heizflaeche", Ditem.Heizflaeche, value, true);
			}
		}
		public string Zuendvorgang{
			get{
				return Ditem.Zuendvorgang;
			}
			set{
				Ditem.Zuendvorgang=SetPropValue("Zuendvorgang", Ditem.Zuendvorgang, value, true);
			}
		}
		public string Rauchgasklappe{
			get{
				return Ditem.Rauchgasklappe;
			}
			set{
				Ditem.Rauchgasklappe=SetPropValue("Rauchgasklappe", Ditem.Rauchgasklappe, value, true);
			}
		}
		public string Explklappe{
			get{
				return Ditem.Explklappe;
			}
			set{
				Ditem.Explklappe=SetPropValue("Explklappe", Ditem.Explklappe, value, true);
			}
		}
		public string Russbelag{
			get{
				return Ditem.Russbelag;
			}
			set{
				Ditem.Russbelag=SetPropValue("Russbelag", Ditem.Russbelag, value, true);
			}
		}
		public string Stroemung{
			get{
				return Ditem.Stroemung;
			}
			set{
				Ditem.Stroemung=SetPropValue("Stroemung", Ditem.Stroemung, value, true);
			}
		}
		public string Schikane{
			get{
				return Ditem.Schikane;
			}
			set{
				Ditem.Schikane=SetPropValue("Schikane", Ditem.Schikane, value, true);
			}
		}
		public string Belueftung{
			get{
				return Ditem.Belueftung;
			}
			set{
				Ditem.Belueftung=SetPropValue("Belueftung", Ditem.Belueftung, value, true);
			}
		}
		public string Entlueftung{
			get{
				return Ditem.Entlueftung;
			}
			set{
				Ditem.Entlueftung=SetPropValue("Entlueftung", Ditem.Entlueftung, value, true);
			}
		}
		public string Rost{
			get{
				return Ditem.Rost;
			}
			set{
				Ditem.Rost=SetPropValue("Rost", Ditem.Rost, value, true);
			}
		}
		public string Brennstoffok{
			get{
				return Ditem.Brennstoffok;
			}
			set{
				Ditem.Brennstoffok=SetPropValue("Brennstoffok", Ditem.Brennstoffok, value, true);
			}
		}
		public string Lrg{
			get{
				return Ditem.Lrg;
			}
			set{
				Ditem.Lrg=SetPropValue("Lrg", Ditem.Lrg, value, true);
			}
		}
		public string Programm{
			get{
				return Ditem.Programm;
			}
			set{
				Ditem.Programm=SetPropValue("Programm", Ditem.Programm, value, true);
			}
		}
		public string Zusatzeinr{
			get{
				return Ditem.Zusatzeinr;
			}
			set{
				Ditem.Zusatzeinr=SetPropValue("Zusatzeinr", Ditem.Zusatzeinr, value, true);
			}
		}
		public int? Messgeraet1{
			get{
				return Ditem.Messgeraet1;
			}
			set{
				Ditem.Messgeraet1=SetPropValue("Messgeraet1", Ditem.Messgeraet1, value, true);
			}
		}
		public int? Messgeraet2{
			get{
				return Ditem.Messgeraet2;
			}
			set{
				Ditem.Messgeraet2=SetPropValue("Messgeraet2", Ditem.Messgeraet2, value, true);
			}
		}
		public int? Messgeraet3{
			get{
				return Ditem.Messgeraet3;
			}
			set{
				Ditem.Messgeraet3=SetPropValue("Messgeraet3", Ditem.Messgeraet3, value, true);
			}
		}
		public float? Verlust{
			get{
				return Ditem.Verlust;
			}
			set{
				Ditem.Verlust=SetPropValue("Verlust", Ditem.Verlust, value, true);
			}
		}
		public string Verlustmanuell{
			get{
				return Ditem.Verlustmanuell;
			}
			set{
				// Verlustmanuell is text held to the yes/no rule in InternalCheckValue, while the
				// float Verlust above has no rule there.
				Ditem.Verlustmanuell=SetPropValue("Verlustmanuell", Ditem.Verlustmanuell, value, true);
			}
		}
		public float? Verbrauch{
			get{
				return Ditem.Verbrauch;
			}
			set{
				Ditem.Verbrauch=SetPropValue("Verbrauch", Ditem.Verbrauch, value, true);
			}
		}
		public string Strahlung_jn{
			get{
				return Ditem.Strahlung_jn;
			}
			set{
				// Strahlung_jn takes the same J/N/- or bool values in InternalCheckValue as the
				// other yes/no columns.
				Ditem.Strahlung_jn=SetPropValue("Strahlung_jn", Ditem.Strahlung_jn, value, true);
			}
		}
		public float? O2_bezug{
			get{
				return Ditem.O2_bezug;
			}
			set{
				Ditem.O2_bezug=SetPropValue("O2_bezug", Ditem.O2_bezug, value, true);
			}
		}
		public short? Russ1{
			get{
				return Ditem.Russ1;
			}
			set{
				// Russ1 to Russ3 are short? and each must be 0 to 10 in InternalCheckValue, with
				// the same rounding of fractional input as Em_russzahl.
				Ditem.Russ1=SetPropValue("Russ1", Ditem.Russ1, value, true);
			}
		}
		public short? Russ2{
			get{
				return Ditem.Russ2;
			}
			set{
				Ditem.Russ2=SetPropValue("Russ2", Ditem.Russ2, value, true);
			}
		}
		public short? Russ3{
			get{
				return Ditem.Russ3;
			}
			set{
				Ditem.Russ3=SetPropValue("Russ3", Ditem.Russ3, value, true);
			}
		}
		public short? Einheit{
			get{
				return Ditem.Einheit;
			}
			set{
				// The constructor puts 0 into Ditem directly, so a new record reads 0 here
				// although nothing has passed through this setter.
				Ditem.Einheit=SetPropValue("Einheit", Ditem.Einheit, value, true);
			}
		}
		public int? Lastchangeid{
			get{
				return Ditem.Lastchangeid;
			}
			set{
				Ditem.Lastchangeid=SetPropValue("Lastchangeid", Ditem.Lastchangeid, value, true);
			}
		}
		public string Stringfeld{
			get{
				// Returns the whole raw text in which the handler keeps the "#" fields, not a
				// single field; InternalGetValue with a "#" name reads one of them.
				return Ditem.Stringfeld;
			}
			set{
				// SetPropValue replaces fieldHandler before it returns, and the assignment on this
				// line stores the text only afterwards, so the new handler is constructed while
				// Ditem still holds the previous Stringfeld.
				Ditem.Stringfeld=SetPropValue("Stringfeld", Ditem.Stringfeld, value, true);
			}
		}
		public DateTime? Frist{
			get{
				return Ditem.Frist;
			}
			set{
				// Frist follows the same rule as Datum in InternalCheckValue: a year before 1940
				// is refused.
				Ditem.Frist=SetPropValue("Frist", Ditem.Frist, value, true);
			}
		}
		public float? Tl_abgastemp{
			get{
				return Ditem.Tl_abgastemp;
			}
			set{
				// None of the Tl_ columns has a case in InternalCheckValue; among the Em_ columns
				// only Em_russzahl has one.
				Ditem.Tl_abgastemp=SetPropValue("Tl_abgastemp", Ditem.Tl_abgastemp, value, true);
			}
		}
		public float? Tl_heizraumtemp{
			get{
				return Ditem.Tl_heizraumtemp;
			}
			set{
				Ditem.Tl_heizraumtemp=SetPropValue("Tl_heizraumtemp", Ditem.Tl_heizraumtemp, value, true);
			}
		}
		public float? Tl_co2{
			get{
				return Ditem.Tl_co2;
			}
			set{
				Ditem.Tl_co2=SetPropValue("Tl_co2", Ditem.Tl_co2, value, true);
			}
		}
		public float? Tl_o2{
			get{
				return Ditem.Tl_o2;
			}
			set{
				Ditem.Tl_o2=SetPropValue("Tl_o2", Ditem.Tl_o2, value, true);
			}
		}
		public float? Tl_druck{
			get{
				return Ditem.Tl_druck;
			}
			set{
				Ditem.Tl_druck=SetPropValue("Tl_druck", Ditem.Tl_druck, value, true);
			}
		}
		public float? Tl_co{
			get{
				return Ditem.Tl_co;
			}
			set{
				Ditem.Tl_co=SetPropValue("Tl_co", Ditem.Tl_co, value, true);
			}
		}
		public float? Tl_nox{
			get{
				return Ditem.Tl_nox;
			}
			set{
				Ditem.Tl_nox=SetPropValue("Tl_nox", Ditem.Tl_nox, value, true);
			}
		}
		public float? Tl_counverd{
			get{
				return Ditem.Tl_counverd;
			}
			set{
				Ditem.Tl_counverd=SetPropValue("Tl_counverd", Ditem.Tl_counverd, value, true);
			}
		}
		public float? Tl_nounverd{
			get{
				return Ditem.Tl_nounverd;
			}
			set{
				Ditem.Tl_nounverd=SetPropValue("Tl_nounverd", Ditem.Tl_nounverd, value, true);
			}
		}
		public float? Tl_verlust{
			get{
				return Ditem.Tl_verlust;
			}
			set{
				Ditem.Tl_verlust=SetPropValue("Tl_verlust", Ditem.Tl_verlust, value, true);
			}
		}
		public float? Tl_h2otemp{
			get{
				return Ditem.Tl_h2otemp;
			}
			set{
				Ditem.Tl_h2otemp=SetPropValue("Tl_h2otemp", Ditem.Tl_h2otemp, value, true);
			}
		}
		public string Sicherheitok{
			get{
				return Ditem.Sicherheitok;
			}
			set{
				// Sicherheitok and Verbindungsstkok below are text columns held to "J", "N", "-"
				// or a bool by InternalCheckValue.
				Ditem.Sicherheitok=SetPropValue("Sicherheitok", Ditem.Sicherheitok, value, true);
			}
		}
		public string Verbindungsstkok{
			get{
				return Ditem.Verbindungsstkok;
			}
			set{
				Ditem.Verbindungsstkok=SetPropValue("Verbindungsstkok", Ditem.Verbindungsstkok, value, true);
			}
		}
		public short? Archivid{
			get{
				return Ditem.Archivid;
			}
			set{
				// Archivid is short? and Pdfid below is int?; neither has a rule in
				// InternalCheckValue.
				Ditem.Archivid=SetPropValue("Archivid", Ditem.Archivid, value, true);
			}
		}
		public int? Pdfid{
			get{
				return Ditem.Pdfid;
			}
			set{
				Ditem.Pdfid=SetPropValue("Pdfid", Ditem.Pdfid, value, true);
			}
		}
		/// <summary>
		/// Read-only here: it is filled only by LoadProperty, with no setter to mark it changed.
		/// </summary>
		public float? Fs_zug{
			get{
				return Ditem.Fs_zug;
			}
		}
		public string B01{
			get{
				return Ditem.B01;
			}
			set{
				// B01 to B15 are text columns and Z01 to Z15 below are float columns; LoadProperty
				// reads them under the same names in upper case, and none has a case in
				// InternalCheckValue.
				Ditem.B01=SetPropValue("B01", Ditem.B01, value, true);
			}
		}
		public string B02{
			get{
				return Ditem.B02;
			}
			set{
				Ditem.B02=SetPropValue("B02", Ditem.B02, value, true);
			}
		}
		public string B03{
			get{
				return Ditem.B03;
			}
			set{
				Ditem.B03=SetPropValue("B03", Ditem.B03, value, true);
			}
		}
		public string B04{
			get{
				return Ditem.B04;
			}
			set{
				Ditem.B04=SetPropValue("B04", Ditem.B04, value, true);
			}
		}
		public string B05{
			get{
				return Ditem.B05;
			}
			set{
				Ditem.B05=SetPropValue("B05", Ditem.B05, value, true);
			}
		}
		public string B06{
			get{
				return Ditem.B06;
			}
			set{
				Ditem.B06=SetPropValue("B06", Ditem.B06, value, true);
			}
		}
		public string B07{
			get{
				return Ditem.B07;
			}
			set{
				Ditem.B07=SetPropValue("B07", Ditem.B07, value, true);
			}
		}
		public string B08{
			get{
				return Ditem.B08;
			}
			set{
				Ditem.B08=SetPropValue("B08", Ditem.B08, value, true);
			}
		}
		public string B09{
			get{
				return Ditem.B09;
			}
			set{
				Ditem.B09=SetPropValue("B09", Ditem.B09, value, true);
			}
		}
		public string B10{
			get{
				return Ditem.B10;
			}
			set{
				Ditem.B10=SetPropValue("B10", Ditem.B10, value, true);
			}
		}
		public string B11{
			get{
				return Ditem.B11;
			}
			set{
				Ditem.B11=SetPropValue("B11", Ditem.B11, value, true);
			}
		}
		public string B12{
			get{
				return Ditem.B12;
			}
			set{
				Ditem.B12=SetPropValue("B12", Ditem.B12, value, true);
			}
		}
		public string B13{
			get{
				return Ditem.B13;
			}
			set{
				Ditem.B13=SetPropValue("B13", Ditem.B13, value, true);
			}
		}
		public string B14{
			get{
				return Ditem.B14;
			}
			set{
				Ditem.B14=SetPropValue("B14", Ditem.B14, value, true);
			}
		}
		public string B15{
			get{
				return Ditem.B15;
			}
			set{
				Ditem.B15=SetPropValue("B15", Ditem.B15, value, true);
			}
		}
		public float? Z01{
			get{
				return Ditem.Z01;
			}
			set{
				Ditem.Z01=SetPropValue("Z01", Ditem.Z01, value, true);
			}
		}
		public float? Z02{
			get{
				return Ditem.Z02;
			}
			set{
				Ditem.Z02=SetPropValue("Z02", Ditem.Z02, value, true);
			}
		}
		public float? Z03{
			get{
				return Ditem.Z03;
			}
			set{
				Ditem.Z03=SetPropValue("Z03", Ditem.Z03, value, true);
			}
		}
		public float? Z04{
			get{
				return Ditem.Z04;
			}
			set{
				Ditem.Z04=SetPropValue("Z04", Ditem.Z04, value, true);
			}
		}
		public float? Z05{
			get{
				return Ditem.Z05;
			}
			set{
				Ditem.Z05=SetPropValue("Z05", Ditem.Z05, value, true);
			}
		}
		public float? Z06{
			get{
				return Ditem.Z06;
			}
			set{
				Ditem.Z06=SetPropValue("Z06", Ditem.Z06, value, true);
			}
		}
		public float? Z07{
			get{
				return Ditem.Z07;
			}
			set{
				Ditem.Z07=SetPropValue("Z07", Ditem.Z07, value, true);
			}
		}
		public float? Z08{
			get{
				return Ditem.Z08;
			}
			set{
				Ditem.Z08=SetPropValue("Z08", Ditem.Z08, value, true);
			}
		}
		public float? Z09{
			get{
				return Ditem.Z09;
			}
			set{
				Ditem.Z09=SetPropValue("Z09", Ditem.Z09, value, true);
			}
		}
		public float? Z10{
			get{
				return Ditem.Z10;
			}
			set{
				Ditem.Z10=SetPropValue("Z10", Ditem.Z10, value, true);
			}
		}
		public float? Z11{
			get{
				return Ditem.Z11;
			}
			set{
				Ditem.Z11=SetPropValue("Z11", Ditem.Z11, value, true);
			}
		}
		public float? Z12{
			get{
				return Ditem.Z12;
			}
			set{
				Ditem.Z12=SetPropValue("Z12", Ditem.Z12, value, true);
			}
		}
		public float? Z13{
			get{
				return Ditem.Z13;
			}
			set{
				Ditem.Z13=SetPropValue("Z13", Ditem.Z13, value, true);
			}
		}
		public float? Z14{
			get{
				return Ditem.Z14;
			}
			set{
				Ditem.Z14=SetPropValue("Z14", Ditem.Z14, value, true);
			}
		}
		public float? Z15{
			get{
				return Ditem.Z15;
			}
			set{
				Ditem.Z15=SetPropValue("Z15", Ditem.Z15, value, true);
			}
		}
		public string Frei10{
			get{
				return Ditem.Frei10;
			}
			set{
				Ditem.Frei10=SetPropValue("Frei10", Ditem.Frei10, value, true);
			}
		}
		public string Frei11{
			get{
				return Ditem.Frei11;
			}
			set{
				Ditem.Frei11=SetPropValue("Frei11", Ditem.Frei11, value, true);
			}
		}
		public string Frei12{
			get{
				return Ditem.Frei12;
			}
			set{
				Ditem.Frei12=SetPropValue("Frei12", Ditem.Frei12, value, true);
			}
		}
		public string Frei13{
			get{
				return Ditem.Frei13;
			}
			set{
				Ditem.Frei13=SetPropValue("Frei13", Ditem.Frei13, value, true);
			}
		}
		public string Frei14{
			get{
				return Ditem.Frei14;
			}
			set{
				Ditem.Frei14=SetPropValue("Frei14", Ditem.Frei14, value, true);
			}
		}
		public string Frei15{
			get{
				return Ditem.Frei15;
			}
			set{
				Ditem.Frei15=SetPropValue("Frei15", Ditem.Frei15, value, true);
			}
		}
		public DateTime? Hdbdatum{
			get{
				return Ditem.Hdbdatum;
			}
			set{
				// Hdbdatum is the third date column with the 1940 year rule in InternalCheckValue,
				// next to Datum and Frist.
				Ditem.Hdbdatum=SetPropValue("Hdbdatum", Ditem.Hdbdatum, value, true);
			}
		}
		public string Hdbstatus{
			get{
				return Ditem.Hdbstatus;
			}
			set{
				// Hdbstatus and Hdberrmess are free text with no case in InternalCheckValue.
				Ditem.Hdbstatus=SetPropValue("Hdbstatus", Ditem.Hdbstatus, value, true);
			}
		}
		public string Hdberrmess{
			get{
				return Ditem.Hdberrmess;
			}
			set{
				Ditem.Hdberrmess=SetPropValue("Hdberrmess", Ditem.Hdberrmess, value, true);
			}
		}
		/// <summary>
		/// Maps one reader column to its Ditem field by its upper-case name after CheckPrefix; the
		/// values are written directly, without SetPropValue, so loading does not mark the record
		/// changed. Unknown names are passed to the base class, which may handle common columns or
		/// return false.
		/// </summary>
		public override bool LoadProperty(IDataReader reader, string propName, int index) {
			// The cases compare CheckPrefix's result exactly and case-sensitively, so a column
			// only reaches a case here if its name comes back as, e.g., "OBJEKT"; anything else
			// goes to the default branch.
			switch (CheckPrefix(propName)) {
				case "OBJEKT": {
					// index is the reader's column position and is passed unchanged to the read
					// method; writing to Ditem rather than to the Objekt property keeps
					// SetPropValue and Changed out of loading.
					Ditem.Objekt = reader.ReadStringValue(index); 
					// True tells the caller this column was handled; every named case reads
					// exactly one column and returns true, so no case falls through to another.
					return true;
				}
				case "FEUERSTAETTE": {
					Ditem.Feuerstaette = reader.ReadStringValue(index); 
					return true;
				}
				case "DATUM": {
					// Date columns use TryGetDateTime, while the others use typed readers that
					// match the nullable property types (string, int, float, short).
					Ditem.Datum = reader.TryGetDateTime(index); 
					return true;
				}
				case "PRUEFER": {
					// Pruefer and the three Messgeraet columns are read as int, matching their
					// int? properties.
					Ditem.Pruefer = reader.ReadIntValue(index); 
					return true;
				}
				case "BELASTUNG": {
					// Belastung is loaded without the 0 to 100 rule, because this method does not
					// call InternalCheckValue and only the reader and Ditem are involved.
					Ditem.Belastung = reader.ReadFloatValue(index); 
					return true;
				}
				case "ART": {
					Ditem.Art = reader.ReadStringValue(index); 
					return true;
				}
				case "EM_ABGASTEMP": {
					Ditem.Em_abgastemp = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_HEIZRAUMTEMP": {
					Ditem.Em_heizraumtemp = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_CO2": {
					Ditem.Em_co2 = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_RUSSZAHL": {
					// For the same reason a loaded Em_russzahl outside 0 to 10 is kept exactly as
					// read.
					Ditem.Em_russzahl = reader.ReadShortValue(index); 
					return true;
				}
				case "EM_STAUBGEHALT": {
					Ditem.Em_staubgehalt = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_O2": {
					Ditem.Em_o2 = reader.ReadFloatValue(index); 
					return true;
				}
				case "OELFREIHEIT": {
					Ditem.Oelfreiheit = reader.ReadStringValue(index); 
					return true;
				}
				case "NOTIZ": {
					Ditem.Notiz = reader.ReadStringValue(index); 
					return true;
				}
				case "EM_H2OTEMP": {
					Ditem.Em_h2otemp = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_DRUCK": {
					Ditem.Em_druck = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_CO": {
					Ditem.Em_co = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_NOX": {
					Ditem.Em_nox = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_COUNVERD": {
					Ditem.Em_counverd = reader.ReadFloatValue(index); 
					return true;
				}
				case "EM_NOUNVERD": {
					Ditem.Em_nounverd = reader.ReadFloatValue(index); 
					return true;
				}
				case "OK": {
					// Any text in the column is kept, not only "J", "N" or "-"; MangelVorhanden
					// then reads "J" only when the loaded value is exactly "N".
					Ditem.Ok = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI1": {
					Ditem.Frei1 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI2": {
					Ditem.Frei2 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI3": {
					Ditem.Frei3 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI4": {
					Ditem.Frei4 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI5": {
					Ditem.Frei5 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI6": {
					Ditem.Frei6 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI7": {
					Ditem.Frei7 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI8": {
					Ditem.Frei8 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI9": {
					Ditem.Frei9 = reader.ReadStringValue(index); 
					return true;
				}
				case "ANLASS": {
					Ditem.Anlass = reader.ReadStringValue(index); 
					return true;
				}
				case "KESSELDICHT": {
					Ditem.Kesseldicht = reader.ReadStringValue(index); 
					return true;
				}
				case "REGELUNG": {
					Ditem.Regelung = reader.ReadStringValue(index); 
					return true;
				}
				case "HEIZFLAECHE": {
					Ditem.Heizflaeche = reader.ReadStringValue(index); 
					return true;
				}
				case "ZUENDVORGANG": {
					Ditem.Zuendvorgang = reader.ReadStringValue(index); 
					return true;
				}
				case "RAUCHGASKLAPPE": {
					Ditem.Rauchgasklappe = reader.ReadStringValue(index); 
					return true;
				}
				case "EXPLKLAPPE": {
					Ditem.Explklappe = reader.ReadStringValue(index); 
					return true;
				}
				case "RUSSBELAG": {
					Ditem.Russbelag = reader.ReadStringValue(index); 
					return true;
				}
				case "STROEMUNG": {
					Ditem.Stroemung = reader.ReadStringValue(index); 
					return true;
				}
				case "SCHIKANE": {
					Ditem.Schikane = reader.ReadStringValue(index); 
					return true;
				}
				case "BELUEFTUNG": {
					Ditem.Belueftung = reader.ReadStringValue(index); 
					return true;
				}
				case "ENTLUEFTUNG": {
					Ditem.Entlueftung = reader.ReadStringValue(index); 
					return true;
				}
				case "ROST": {
					Ditem.Rost = reader.ReadStringValue(index); 
					return true;
				}
				case "BRENNSTOFFOK": {
					Ditem.Brennstoffok = reader.ReadStringValue(index); 
					return true;
				}
				case "LRG": {
					Ditem.Lrg = reader.ReadStringValue(index); 
					return true;
				}
				case "PROGRAMM": {
					Ditem.Programm = reader.ReadStringValue(index); 
					return true;
				}
				case "ZUSATZEINR": {
					Ditem.Zusatzeinr = reader.ReadStringValue(index); 
					return true;
				}
				case "MESSGERAET1": {
					Ditem.Messgeraet1 = reader.ReadIntValue(index); 
					return true;
				}
				case "MESSGERAET2": {
					Ditem.Messgeraet2 = reader.ReadIntValue(index); 
					return true;
				}
				case "MESSGERAET3": {
					Ditem.Messgeraet3 = reader.ReadIntValue(index); 
					return true;
				}
				case "VERLUST": {
					Ditem.Verlust = reader.ReadFloatValue(index); 
					return true;
				}
				case "VERLUSTMANUELL": {
					Ditem.Verlustmanuell = reader.ReadStringValue(index); 
					return true;
				}
				case "VERBRAUCH": {
					Ditem.Verbrauch = reader.ReadFloatValue(index); 
					return true;
				}
				case "STRAHLUNG_JN": {
					Ditem.Strahlung_jn = reader.ReadStringValue(index); 
					return true;
				}
				case "O2_BEZUG": {
					Ditem.O2_bezug = reader.ReadFloatValue(index); 
					return true;
				}
				case "RUSS1": {
					Ditem.Russ1 = reader.ReadShortValue(index); 
					return true;
				}
				case "RUSS2": {
					Ditem.Russ2 = reader.ReadShortValue(index); 
					return true;
				}
				case "RUSS3": {
					Ditem.Russ3 = reader.ReadShortValue(index); 
					return true;
				}
				case "EINHEIT": {
					// Replaces the 0 the constructor set, so after loading Einheit holds the
					// column's value instead.
					Ditem.Einheit = reader.ReadShortValue(index); 
					return true;
				}
				case "LASTCHANGEID": {
					Ditem.Lastchangeid = reader.ReadIntValue(index); 
					return true;
				}
				// Stringfeld is loaded without resetting fieldHandler; a handler created earlier
				// keeps its old parse until Stringfeld is set through its property.
				case "STRINGFELD": {
					Ditem.Stringfeld = reader.ReadStringValue(index); 
					return true;
				}
				case "FRIST": {
					// Loaded without the 1940 year rule, since InternalCheckValue is not called
					// here; the same holds for Datum and Hdbdatum.
					Ditem.Frist = reader.TryGetDateTime(index); 
					return true;
				}
				case "TL_ABGASTEMP": {
					Ditem.Tl_abgastemp = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_HEIZRAUMTEMP": {
					Ditem.Tl_heizraumtemp = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_CO2": {
					Ditem.Tl_co2 = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_O2": {
					Ditem.Tl_o2 = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_DRUCK": {
					Ditem.Tl_druck = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_CO": {
					Ditem.Tl_co = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_NOX": {
					Ditem.Tl_nox = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_COUNVERD": {
					Ditem.Tl_counverd = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_NOUNVERD": {
					Ditem.Tl_nounverd = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_VERLUST": {
					Ditem.Tl_verlust = reader.ReadFloatValue(index); 
					return true;
				}
				case "TL_H2OTEMP": {
					Ditem.Tl_h2otemp = reader.ReadFloatValue(index); 
					return true;
				}
				case "SICHERHEITOK": {
					Ditem.Sicherheitok = reader.ReadStringValue(index); 
					return true;
				}
				case "VERBINDUNGSSTKOK": {
					Ditem.Verbindungsstkok = reader.ReadStringValue(index); 
					return true;
				}
				case "ARCHIVID": {
					Ditem.Archivid = reader.ReadShortValue(index); 
					return true;
				}
				case "PDFID": {
					Ditem.Pdfid = reader.ReadIntValue(index); 
					return true;
				}
				case "FS_ZUG": {
					Ditem.Fs_zug = reader.ReadFloatValue(index); 
					return true;
				}
				case "B01": {
					Ditem.B01 = reader.ReadStringValue(index); 
					return true;
				}
				case "B02": {
					Ditem.B02 = reader.ReadStringValue(index); 
					return true;
				}
				case "B03": {
					Ditem.B03 = reader.ReadStringValue(index); 
					return true;
				}
				case "B04": {
					Ditem.B04 = reader.ReadStringValue(index); 
					return true;
				}
				case "B05": {
					Ditem.B05 = reader.ReadStringValue(index); 
					return true;
				}
				case "B06": {
					Ditem.B06 = reader.ReadStringValue(index); 
					return true;
				}
				case "B07": {
					Ditem.B07 = reader.ReadStringValue(index); 
					return true;
				}
				case "B08": {
					Ditem.B08 = reader.ReadStringValue(index); 
					return true;
				}
				case "B09": {
					Ditem.B09 = reader.ReadStringValue(index); 
					return true;
				}
				case "B10": {
					Ditem.B10 = reader.ReadStringValue(index); 
					return true;
				}
				case "B11": {
					Ditem.B11 = reader.ReadStringValue(index); 
					return true;
				}
				case "B12": {
					Ditem.B12 = reader.ReadStringValue(index); 
					return true;
				}
				case "B13": {
					Ditem.B13 = reader.ReadStringValue(index); 
					return true;
				}
				case "B14": {
					Ditem.B14 = reader.ReadStringValue(index); 
					return true;
				}
				case "B15": {
					Ditem.B15 = reader.ReadStringValue(index); 
					return true;
				}
				case "Z01": {
					// Z01 to Z15 use ReadFloatValue, matching their float? properties, while B01
					// to B15 above use ReadStringValue.
					Ditem.Z01 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z02": {
					Ditem.Z02 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z03": {
					Ditem.Z03 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z04": {
					Ditem.Z04 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z05": {
					Ditem.Z05 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z06": {
					Ditem.Z06 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z07": {
					Ditem.Z07 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z08": {
					Ditem.Z08 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z09": {
					Ditem.Z09 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z10": {
					Ditem.Z10 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z11": {
					Ditem.Z11 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z12": {
					Ditem.Z12 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z13": {
					Ditem.Z13 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z14": {
					Ditem.Z14 = reader.ReadFloatValue(index); 
					return true;
				}
				case "Z15": {
					Ditem.Z15 = reader.ReadFloatValue(index); 
					return true;
				}
				case "FREI10": {
					Ditem.Frei10 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI11": {
					Ditem.Frei11 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI12": {
					Ditem.Frei12 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI13": {
					Ditem.Frei13 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI14": {
					Ditem.Frei14 = reader.ReadStringValue(index); 
					return true;
				}
				case "FREI15": {
					Ditem.Frei15 = reader.ReadStringValue(index); 
					return true;
				}
				case "HDBDATUM": {
					// TryGetDateTime fills Hdbdatum just as it fills Datum and Frist; these three
					// are the only date columns in the switch.
					Ditem.Hdbdatum = reader.TryGetDateTime(index); 
					return true;
				}
				case "HDBSTATUS": {
					Ditem.Hdbstatus = reader.ReadStringValue(index); 
					return true;
				}
				case "HDBERRMESS": {
					Ditem.Hdberrmess = reader.ReadStringValue(index); 
					return true;
				}
				default:
					// The base result is returned unchanged, so the caller sees false only when
					// neither this switch nor the base class takes the column.
					return base.LoadProperty(reader, propName, index);
			}
		}
        /// <summary>
        /// Checks a value before it is accepted; null always passes, so any field can be cleared.
        /// Names are compared in upper case, so the check does not depend on the case of the
        /// property name.
        /// </summary>
        protected override bool InternalCheckValue(object value, string paramName)
        {
            try
            {
                // The null test runs before ToUpper, so a null value passes even with a null
                // paramName; with a non-null value, a null paramName makes ToUpper throw and the
                // catch turns that into false.
                if (value == null)
                    return true;
                // Example: "Datum", "datum" and "DATUM" all reach the DATUM case below.
                switch (paramName.ToUpper())
                {
                    // Dates before the year 1940 are rejected, e.g. 1939-12-31 fails and
                    // 1940-01-01 passes. Values that cannot be converted throw and end as false in
                    // the catch below.
                    case "DATUM":
                        {
                            // A DateTime value passes through unchanged and a string is parsed
                            // with the current culture; a number or a bool throws
                            // InvalidCastException, which ends as false.
                            var val = Convert.ToDateTime(value);
                            // Only the year is compared, so any day or time in 1940 passes, while
                            // DateTime.MinValue, year 1, fails.
                            if (val.Year >= 1940)
                                return true;
                            return false;
                        }
                    // Accepts 0 to 100 inclusive; it is checked as double, so 100.5 fails.
                    case "BELASTUNG":
                        {
                            // A string is parsed with the current culture, so its separators
                            // decide how text like "50,5" is read; a bool converts to 1 or 0 and
                            // passes.
                            var val = Convert.ToDouble(value);
                            // Both ends count as valid, so 0 and 100 pass; NaN fails both
                            // comparisons and is refused, as is -0.1.
                            if (val >= 0 && val <= 100)
                                return true;
                            return false;
                        }
                    // Soot numbers must be whole values from 0 to 10. Convert.ToInt16 rounds
                    // fractional input, e.g. 9.6 becomes 10 and passes, and 10.6 becomes 11 and
                    // fails.
                    case "EM_RUSSZAHL":
                        {
                            // Ties round to the even number, so 10.5 becomes 10 and passes while
                            // 11.5 becomes 12 and fails; a string like "5.0" is not whole-number
                            // text and throws, which ends as false.
                            var val = Convert.ToInt16(value);
                            // -1 fails; -0.4 rounds to 0 and passes; a bool converts to 1 or 0 and
                            // passes.
                            if (val >= 0 && val <= 10)
                                return true;
                            return false;
                        }
                    // Yes/no fields accept a bool or exactly "J", "N" or "-". Equals compares the
                    // object with the string, so "j" in lower case, " J" with a space, or a char
                    // 'J' is rejected.
                    case "OELFREIHEIT":
                        {
                            // Either bool value passes, so true and false are both accepted for
                            // every yes/no column checked this way.
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    // Ok allows "-" here, while MangelVorhanden only writes "J" or "N" into it and
                    // reads "-" as no defect.
                    case "OK":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    // Same J/N/- rule as OELFREIHEIT; each yes/no column has its own copy of the
                    // four tests, so changing the allowed values means changing every copy.
                    case "KESSELDICHT":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "REGELUNG":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "HEIZFLAECHE":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "ZUENDVORGANG":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "RAUCHGASKLAPPE":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "EXPLKLAPPE":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "STROEMUNG":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "SCHIKANE":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "BELUEFTUNG":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "ENTLUEFTUNG":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "ROST":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "BRENNSTOFFOK":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "LRG":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "PROGRAMM":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "ZUSATZEINR":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "VERLUSTMANUELL":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "STRAHLUNG_JN":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    // Same 0 to 10 range as EM_RUSSZAHL for each single soot reading.
                    case "RUSS1":
                        {
                            // Same check as EM_RUSSZAHL; text such as "3" converts and passes,
                            // while "3.0" throws and ends as false.
                            var val = Convert.ToInt16(value);
                            if (val >= 0 && val <= 10)
                                return true;
                            return false;
                        }
                    case "RUSS2":
                        {
                            var val = Convert.ToInt16(value);
                            if (val >= 0 && val <= 10)
                                return true;
                            return false;
                        }
                    case "RUSS3":
                        {
                            var val = Convert.ToInt16(value);
                            if (val >= 0 && val <= 10)
                                return true;
                            return false;
                        }
                    // Same year rule as DATUM, with the same handling of strings and of values
                    // that are not dates.
                    case "FRIST":
                        {
                            var val = Convert.ToDateTime(value);
                            if (val.Year >= 1940)
                                return true;
                            return false;
                        }
                    // Same J/N/- or bool rule as the other yes/no columns.
                    case "SICHERHEITOK":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    case "VERBINDUNGSSTKOK":
                        {
                            if (value is bool)
                                return true;
                            if (Equals(value, "J"))
                                return true;
                            if (Equals(value, "N"))
                                return true;
                            if (Equals(value, "-"))
                                return true;
                            return false;
                        }
                    // Third date column with the 1940 rule, using the same year-only comparison as
                    // DATUM and FRIST.
                    case "HDBDATUM":
                        {
                            var val = Convert.ToDateTime(value);
                            if (val.Year >= 1940)
                                return true;
                            return false;
                        }
                    // Fields not listed here, including Stringfeld extra fields, are left to the
                    // base class check.
                    default:
                        // An exception thrown by the base check is caught by the same catch, so it
                        // also ends as false instead of reaching the caller.
                        return base.InternalCheckValue(value, paramName);
                }
            }
            catch (Exception)
            {
            }
            // Reached only when a conversion throws, e.g. text that is not a date or a number
            // outside the short range; such a value is treated as invalid instead of raising an
            // error.
            return false;
        }
    }
}
