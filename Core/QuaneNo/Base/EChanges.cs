/*
 * Pairs the DiChanges data item with EChanges, which builds the item lazily, sets each property
 * through SetPropValue, and copies reader columns in by upper-case key in LoadProperty. No value
 * checks are added here, and the constructor gives only Transid, Tabid and State a starting value
 * of 0.
 */
#nullable disable
using System;
using System.Data;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class DiChanges : DiId
				{
				[DbProperty] public Int32? Transid { get; set; }
				[DbProperty] public Int16? Tabid { get; set; }
				[DbProperty] public Int16? State { get; set; }
				[DbProperty] public Int32? Referenzid { get; set; }
				[DbProperty] public String Data { get; set; }
				[DbProperty] public String Errormess { get; set; }
				[DbProperty] public Int16? Cnt { get; set; }
				[DbProperty] public DateTime? Datum { get; set; }
}
public class EChanges : RecordId
				{
				private DiChanges ditem = null;
				/// <summary>
				/// The item is created on first read, which the constructor triggers; the cast
				/// works because CreateDataItem returns a DiChanges.
				/// </summary>
				public DiChanges Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiChanges); } }
		
			#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				protected override DiBase CreateDataItem()
					{
					return new DiChanges();
					}
				
				public override T GetData<T>() where T: class
					{
					return Ditem as T;
					}

				protected override Int32? IdGetter() { return Ditem.Id; }
				protected override void IdSetter(Int32? value) { Ditem.Id = value; }
			#endregion Interfaces -----------------------------------------------------------------
			
				public EChanges() : base()
					{
					// Transid, Tabid and State start at 0 and are written directly to Ditem, so
					// SetPropValue is not involved; Referenzid, Data, Errormess, Cnt and Datum
					// start null.
					Ditem.Transid = 0;
					Ditem.Tabid = 0;
					Ditem.State = 0;
					}

				public Int32? Transid
					{
					get { return Ditem.Transid; }
					set
						{
						Ditem.Transid = this.SetPropValue(nameof(Transid), Ditem.Transid, value);
						}
					}

				/// <summary>
				/// Tabid, State and Cnt are Int16?, so any value assigned to them must fit in
				/// -32768 to 32767.
				/// </summary>
				public Int16? Tabid
					{
					get { return Ditem.Tabid; }
					set
						{
						Ditem.Tabid = this.SetPropValue(nameof(Tabid), Ditem.Tabid, value);
						}
					}

				public Int16? State
					{
					get { return Ditem.State; }
					set
						{
						Ditem.State = this.SetPropValue(nameof(State), Ditem.State, value);
						}
					}

				public Int32? Referenzid
					{
					get { return Ditem.Referenzid; }
					set
						{
						Ditem.Referenzid = this.SetPropValue(nameof(Referenzid), Ditem.Referenzid, value);
						}
					}

				public String Data
					{
					get { return Ditem.Data; }
					set
						{
						Ditem.Data = this.SetPropValue(nameof(Data), Ditem.Data, value);
						}
					}

				public String Errormess
					{
					get { return Ditem.Errormess; }
					set
						{
						Ditem.Errormess = this.SetPropValue(nameof(Errormess), Ditem.Errormess, value);
						}
					}

				public Int16? Cnt
					{
					get { return Ditem.Cnt; }
					set
						{
						Ditem.Cnt = this.SetPropValue(nameof(Cnt), Ditem.Cnt, value);
						}
					}

				public DateTime? Datum
					{
					get { return Ditem.Datum; }
					set
						{
						Ditem.Datum = this.SetPropValue(nameof(Datum), Ditem.Datum, value);
						}
					}

		#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				public override Boolean LoadProperty(IDataReader reader, String propName, Int32 index)
					{
					// The reader helper follows the property type: ReadShortValue for the three
					// Int16? columns, ReadIntValue for the two Int32? ones, ReadStringValue for
					// Data and Errormess, and TryGetDateTime for DATUM.
					switch(CheckPrefix(propName))
						{
						case "TRANSID": Ditem.Transid = reader.ReadIntValue(index); return true;
						case "TABID": Ditem.Tabid = reader.ReadShortValue(index); return true;
						case "STATE": Ditem.State = reader.ReadShortValue(index); return true;
						case "REFERENZID": Ditem.Referenzid = reader.ReadIntValue(index); return true;
						case "DATA": Ditem.Data = reader.ReadStringValue(index); return true;
						case "ERRORMESS": Ditem.Errormess = reader.ReadStringValue(index); return true;
						case "CNT": Ditem.Cnt = reader.ReadShortValue(index); return true;
						case "DATUM": Ditem.Datum = reader.TryGetDateTime(index); return true;
						// Names that match no case above are left to base.LoadProperty, and its
						// result is returned unchanged.
						default: return base.LoadProperty(reader, propName, index);
						}
					}
			#endregion Interfaces -----------------------------------------------------------------

				}
