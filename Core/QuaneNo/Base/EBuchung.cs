/*
 * Holds one row in a DiBuchung and wraps it in EBuchung, which creates the item on first access,
 * routes every settable property through SetPropValue, and fills all columns from an IDataReader
 * in LoadProperty. Brutto and Jahr are flagged ReadOnly on the data item and have only getters in
 * the wrapper, so in this code they get values only from LoadProperty or from direct writes to
 * Ditem. InternalCheckValue adds rules for Datum and Sollhaben and hands every other name to the
 * base check.
 */
#nullable disable
using System;
using System.Data;
using System.ComponentModel;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class DiBuchung : DiId
				{
				[DbProperty] public DateTime? Datum { get; set; }
				[DbProperty] public Double? Betrag { get; set; }
				[DbProperty] public String Kunde { get; set; }
				[DbProperty] public String Text { get; set; }
				[DbProperty] public String Belegnr { get; set; }
				[DbProperty] public Int32? Rechnung { get; set; }
				[DbProperty] public Int32? Sollkto { get; set; }
				[DbProperty] public Int32? Habenkto { get; set; }
				[DbProperty] public Int16? Firma { get; set; }
				[DbProperty] public String Buchungsart { get; set; }
				[DbProperty] public Double? Ust { get; set; }
				/// <summary>
				/// ReadOnly marks Brutto for the DbProperty handling, and the wrapper mirrors this
				/// by giving it a getter only.
				/// </summary>
				[DbProperty(ReadOnly = true)] public Double? Brutto { get; set; }
				[DbProperty] public String Buchungstext { get; set; }
				[DbProperty] public Int32? Adrbuch { get; set; }
				[DbProperty] public String Lieferant { get; set; }
				[DbProperty] public Int32? Ustid { get; set; }
				[DbProperty(ReadOnly = true)] public Int32? Jahr { get; set; }
				/// <summary>
				/// Istust is a Boolean stored in a CHAR column and read back through ReadBoolValue.
				/// </summary>
				[DbProperty(DataBaseTypes.CHAR)] public Boolean Istust { get; set; }
				[DbProperty] public String Sollhaben { get; set; }
				[DbProperty] public Int32? Lastchangeid { get; set; }
				}
public class EBuchung : RecordId
				{
				private DiBuchung ditem = null;
				/// <summary>
				/// The item is created on first access, which the constructor triggers; the cast
				/// works because CreateDataItem returns a DiBuchung.
				/// </summary>
				public DiBuchung Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiBuchung); } }
		
			#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				protected override DiBase CreateDataItem()
					{
					return new DiBuchung();
					}
				
				public override T GetData<T>() where T: class
					{
					return Ditem as T;
					}

				protected override Int32? IdGetter() { return Ditem.Id; }
				protected override void IdSetter(Int32? value) { Ditem.Id = value; }
			#endregion Interfaces -----------------------------------------------------------------
			
				public EBuchung() : base()
					{
					// Defaults are written to Ditem directly, bypassing SetPropValue: Datum is
					// null, Betrag, Ust, Sollkto, Habenkto and Firma are 0, and Istust is false.
					// Columns not listed, such as Kunde, Sollhaben and Jahr, stay null.
					Ditem.Datum = null;
					Ditem.Betrag = 0;
					Ditem.Sollkto = 0;
					Ditem.Habenkto = 0;
					Ditem.Firma = 0;
					Ditem.Ust = 0;
					Ditem.Istust = false;
				}

				public DateTime? Datum
					{
					get { return Ditem.Datum; }
					set
						{
						Ditem.Datum = this.SetPropValue(nameof(Datum), Ditem.Datum, value);
						}
					}

				public Double? Betrag
					{
					get { return Ditem.Betrag; }
					set
						{
						Ditem.Betrag = this.SetPropValue(nameof(Betrag), Ditem.Betrag, value);
						}
					}

				public String Kunde
					{
					get { return Ditem.Kunde; }
					set
						{
						Ditem.Kunde = this.SetPropValue(nameof(Kunde), Ditem.Kunde, value);
						}
					}

				public String Text
					{
					get { return Ditem.Text; }
					set
						{
						Ditem.Text = this.SetPropValue(nameof(Text), Ditem.Text, value);
						}
					}

				public String Belegnr
					{
					get { return Ditem.Belegnr; }
					set
						{
						Ditem.Belegnr = this.SetPropValue(nameof(Belegnr), Ditem.Belegnr, value);
						}
					}

				public Int32? Rechnung
					{
					get { return Ditem.Rechnung; }
					set
						{
						Ditem.Rechnung = this.SetPropValue(nameof(Rechnung), Ditem.Rechnung, value);
						}
					}

				public Int32? Sollkto
					{
					get { return Ditem.Sollkto; }
					set
						{
						Ditem.Sollkto = this.SetPropValue(nameof(Sollkto), Ditem.Sollkto, value);
						}
					}

				public Int32? Habenkto
					{
					get { return Ditem.Habenkto; }
					set
						{
						Ditem.Habenkto = this.SetPropValue(nameof(Habenkto), Ditem.Habenkto, value);
						}
					}

				public Int16? Firma
					{
					get { return Ditem.Firma; }
					set
						{
						Ditem.Firma = this.SetPropValue(nameof(Firma), Ditem.Firma, value);
						}
					}

				public String Buchungsart
					{
					get { return Ditem.Buchungsart; }
					set
						{
						Ditem.Buchungsart = this.SetPropValue(nameof(Buchungsart), Ditem.Buchungsart, value);
						}
					}

				public Double? Ust
					{
					get { return Ditem.Ust; }
					set
						{
						Ditem.Ust = this.SetPropValue(nameof(Ust), Ditem.Ust, value);
						}
					}

				/// <summary>
				/// There is no setter, so Brutto is filled only by LoadProperty or by writing
				/// Ditem.Brutto directly.
				/// </summary>
				public Double? Brutto
					{
					get { return Ditem.Brutto; }
					}

				public String Buchungstext
					{
					get { return Ditem.Buchungstext; }
					set
						{
						Ditem.Buchungstext = this.SetPropValue(nameof(Buchungstext), Ditem.Buchungstext, value);
						}
					}

				public Int32? Adrbuch
					{
					get { return Ditem.Adrbuch; }
					set
						{
						Ditem.Adrbuch = this.SetPropValue(nameof(Adrbuch), Ditem.Adrbuch, value);
						}
					}

				public String Lieferant
					{
					get { return Ditem.Lieferant; }
					set
						{
						Ditem.Lieferant = this.SetPropValue(nameof(Lieferant), Ditem.Lieferant, value);
						}
					}

				public Int32? Ustid
					{
					get { return Ditem.Ustid; }
					set
						{
						Ditem.Ustid = this.SetPropValue(nameof(Ustid), Ditem.Ustid, value);
						}
					}

				/// <summary>
				/// Like Brutto, Jahr has no setter and gets its value from the reader.
				/// </summary>
				public Int32? Jahr
					{
					get { return Ditem.Jahr; }
					}

				public Boolean Istust
					{
					get { return Ditem.Istust; }
					set
						{
						Ditem.Istust = this.SetPropValue(nameof(Istust), Ditem.Istust, value);
						}
					}

				public String Sollhaben
					{
					get { return Ditem.Sollhaben; }
					set
						{
						Ditem.Sollhaben = this.SetPropValue(nameof(Sollhaben), Ditem.Sollhaben, value);
						}
					}

				public Int32? Lastchangeid
					{
					get { return Ditem.Lastchangeid; }
					set
						{
						Ditem.Lastchangeid = this.SetPropValue(nameof(Lastchangeid), Ditem.Lastchangeid, value);
						}
					}
		#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				public override Boolean LoadProperty(IDataReader reader, String propName, Int32 index)
					{
					// Every DbProperty of DiBuchung has a case here, including the read-only
					// Brutto and Jahr, so a loaded record carries them even though the wrapper
					// cannot set them.
					switch(CheckPrefix(propName))
						{
						// DATUM alone uses TryGetDateTime instead of a Read helper; every other
						// column uses the reader helper that matches its property type.
						case "DATUM": Ditem.Datum = reader.TryGetDateTime(index); return true;
						case "BETRAG": Ditem.Betrag = reader.ReadDoubleValue(index); return true;
						case "KUNDE": Ditem.Kunde = reader.ReadStringValue(index); return true;
						case "TEXT": Ditem.Text = reader.ReadStringValue(index); return true;
						case "BELEGNR": Ditem.Belegnr = reader.ReadStringValue(index); return true;
						case "RECHNUNG": Ditem.Rechnung = reader.ReadIntValue(index); return true;
						case "SOLLKTO": Ditem.Sollkto = reader.ReadIntValue(index); return true;
						case "HABENKTO": Ditem.Habenkto = reader.ReadIntValue(index); return true;
						case "FIRMA": Ditem.Firma = reader.ReadShortValue(index); return true;
						case "BUCHUNGSART": Ditem.Buchungsart = reader.ReadStringValue(index); return true;
						case "UST": Ditem.Ust = reader.ReadDoubleValue(index); return true;
						case "BRUTTO": Ditem.Brutto = reader.ReadDoubleValue(index); return true;
						case "BUCHUNGSTEXT": Ditem.Buchungstext = reader.ReadStringValue(index); return true;
						case "ADRBUCH": Ditem.Adrbuch = reader.ReadIntValue(index); return true;
						case "LIEFERANT": Ditem.Lieferant = reader.ReadStringValue(index); return true;
						case "USTID": Ditem.Ustid = reader.ReadIntValue(index); return true;
						case "JAHR": Ditem.Jahr = reader.ReadIntValue(index); return true;
						case "ISTUST": Ditem.Istust = reader.ReadBoolValue(index); return true;
						case "SOLLHABEN": Ditem.Sollhaben = reader.ReadStringValue(index); return true;
						case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
						default: return base.LoadProperty(reader, propName, index);
						}
					}
	
				/// <summary>
				/// Returns true for null and for values that pass the column rule, and false for
				/// values that fail it or for any exception raised while checking. For example, a
				/// Datum of 1939-12-31 gives false and 1940-01-01 gives true, while an unparsable
				/// string makes Convert.ToDateTime throw, which the catch turns into false.
				/// </summary>
				protected override Boolean InternalCheckValue(Object value, String paramName)
					{
					try
						{
						// Null passes before any rule runs, so every column, Datum included,
						// accepts null.
						if(value == null)
							return true;
	
						// The name is upper-cased, so 'Datum', 'datum' and 'DATUM' reach the same
						// case; a null paramName throws here and ends in the catch with false.
						switch(paramName.ToUpper())
							{
							// Only the year is compared, so 1940 is the first year that passes; a
							// non-DateTime value is converted first, and a string is parsed using
							// the current culture.
							case "DATUM": if(Convert.ToDateTime(value).Year >= 1940) return true; break;
							// Object.Equals compares strings by value and is case-sensitive, so
							// only exactly "S" or "H" pass; "s", " S" or a char 'S' break out to
							// the false return.
							case "SOLLHABEN": if(Object.Equals(value, "S")) return true; if(Object.Equals(value, "H")) return true; break;
											// Other names return the base result directly and
											// never reach the false below.
											default: return base.InternalCheckValue(value, paramName);
							}
						return false;
						}
					catch(Exception)
						{
						// Any conversion or lookup error counts as an invalid value instead of
						// reaching the caller.
						return false;
						}
					}
			#endregion Interfaces -----------------------------------------------------------------

				}
