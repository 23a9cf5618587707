/*
 * EBankkonto holds one DiBankkonto, created lazily, and exposes each of its columns as a property.
 * Setters pass the property name, the current value and the new value to SetPropValue and keep its
 * result. LoadProperty writes reader values directly into the item, chosen by the upper-case key
 * CheckPrefix yields. Aktiv is the one Boolean: it is tagged for a CHAR column and read with
 * ReadBoolValue.
 */
#nullable disable
using System;
using System.Data;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class EBankkonto : RecordId
				{
				private DiBankkonto ditem = null;
				/// <summary>
				/// The item is built on first access, which happens in the constructor; the cast
				/// works because CreateDataItem returns a DiBankkonto.
				/// </summary>
				public DiBankkonto Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiBankkonto); } }
		
			#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				protected override DiBase CreateDataItem()
					{
					return new DiBankkonto();
					}
				
				public override T GetData<T>() where T: class
					{
					// Gives null rather than an exception when T does not match DiBankkonto or one
					// of its base types.
					return Ditem as T;
					}

				protected override Int32? IdGetter() { return Ditem.Id; }
				protected override void IdSetter(Int32? value) { Ditem.Id = value; }
			#endregion Interfaces -----------------------------------------------------------------
			
				public EBankkonto() : base()
					{
					// Blz starts at 0, Ktonr explicitly null and Aktiv false. These are direct
					// writes to Ditem, so SetPropValue does not see them, and every other column
					// stays null until it is set or loaded.
					Ditem.Blz = 0;
					Ditem.Ktonr = null;
					Ditem.Aktiv = false;
					}

				public Int32? Blz
					{
					get { return Ditem.Blz; }
					set
						{
						Ditem.Blz = this.SetPropValue(nameof(Blz), Ditem.Blz, value);
						}
					}

				public String Ktonr
					{
					get { return Ditem.Ktonr; }
					set
						{
						Ditem.Ktonr = this.SetPropValue(nameof(Ktonr), Ditem.Ktonr, value);
						}
					}

				public Int32? Konto
					{
					get { return Ditem.Konto; }
					set
						{
						Ditem.Konto = this.SetPropValue(nameof(Konto), Ditem.Konto, value);
						}
					}

				public String Sender
					{
					get { return Ditem.Sender; }
					set
						{
						Ditem.Sender = this.SetPropValue(nameof(Sender), Ditem.Sender, value);
						}
					}

				public String Empfaenger
					{
					get { return Ditem.Empfaenger; }
					set
						{
						Ditem.Empfaenger = this.SetPropValue(nameof(Empfaenger), Ditem.Empfaenger, value);
						}
					}

				public String Iban
					{
					get { return Ditem.Iban; }
					set
						{
						Ditem.Iban = this.SetPropValue(nameof(Iban), Ditem.Iban, value);
						}
					}

				public Boolean Aktiv
					{
					get { return Ditem.Aktiv; }
					set
						{
						// Aktiv is a non-nullable Boolean, so unlike the other properties it
						// cannot be cleared to null, and false is its only off state.
						Ditem.Aktiv = this.SetPropValue(nameof(Aktiv), Ditem.Aktiv, value);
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

				public String Empfaengerzeile1
					{
					get { return Ditem.Empfaengerzeile1; }
					set
						{
						Ditem.Empfaengerzeile1 = this.SetPropValue(nameof(Empfaengerzeile1), Ditem.Empfaengerzeile1, value);
						}
					}

				public String Empfaengerzeile2
					{
					get { return Ditem.Empfaengerzeile2; }
					set
						{
						Ditem.Empfaengerzeile2 = this.SetPropValue(nameof(Empfaengerzeile2), Ditem.Empfaengerzeile2, value);
						}
					}

		#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				public override Boolean LoadProperty(IDataReader reader, String propName, Int32 index)
					{
					// Each case returns true to mark the column as consumed, and the reader helper
					// has to match the property type: ReadIntValue for Int32?, ReadStringValue for
					// String, ReadBoolValue for Boolean. A new column needs a DbProperty on
					// DiBankkonto, a wrapper property and a case here; without the case it falls
					// through to base.LoadProperty.
					switch(CheckPrefix(propName))
						{
						case "BLZ": Ditem.Blz = reader.ReadIntValue(index); return true;
						case "KTONR": Ditem.Ktonr = reader.ReadStringValue(index); return true;
						case "KONTO": Ditem.Konto = reader.ReadIntValue(index); return true;
						case "SENDER": Ditem.Sender = reader.ReadStringValue(index); return true;
						case "EMPFAENGER": Ditem.Empfaenger = reader.ReadStringValue(index); return true;
						case "IBAN": Ditem.Iban = reader.ReadStringValue(index); return true;
						case "AKTIV": Ditem.Aktiv = reader.ReadBoolValue(index); return true;
						case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
						case "EMPFAENGERZEILE1": Ditem.Empfaengerzeile1 = reader.ReadStringValue(index); return true;
						case "EMPFAENGERZEILE2": Ditem.Empfaengerzeile2 = reader.ReadStringValue(index); return true;
						// Names not listed above go to the base implementation, and its result is
						// returned unchanged.
						default: return base.LoadProperty(reader, propName, index);
						}
					}
			#endregion Interfaces -----------------------------------------------------------------

				}
		
public class DiBankkonto : DiId
				{
				[DbProperty] public Int32? Blz { get; set; }
				[DbProperty] public String Ktonr { get; set; }
				[DbProperty] public Int32? Konto { get; set; }
				[DbProperty] public String Sender { get; set; }
				[DbProperty] public String Empfaenger { get; set; }
				[DbProperty] public String Iban { get; set; }
				/// <summary>
				/// The CHAR argument gives Aktiv's column type explicitly, whereas the other
				/// columns pass no type to the attribute.
				/// </summary>
				[DbProperty(DataBaseTypes.CHAR)] public Boolean Aktiv { get; set; }
				[DbProperty] public Int32? Lastchangeid { get; set; }
				[DbProperty] public String Empfaengerzeile1 { get; set; }
				[DbProperty] public String Empfaengerzeile2 { get; set; }
				}
