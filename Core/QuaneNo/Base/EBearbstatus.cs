/*
 * EBearbstatus wraps the Kurz, Bez and Typ values of one row in a DiBearbstatus that is created on
 * first access. Setters route changes through SetPropValue and store its return value.
 * LoadProperty copies reader columns into the item by the upper-case key that CheckPrefix yields,
 * and passes any other name to the base class.
 */
#nullable disable
using System;
using System.Data;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class EBearbstatus : RecordId
				{
				private DiBearbstatus ditem = null;
				public DiBearbstatus Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiBearbstatus); } }
		
			#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				protected override DiBase CreateDataItem()
					{
					return new DiBearbstatus();
					}
				
				public override T GetData<T>() where T: class
					{
					return Ditem as T;
					}

				protected override Int32? IdGetter() { return Ditem.Id; }
				protected override void IdSetter(Int32? value) { Ditem.Id = value; }
			#endregion Interfaces -----------------------------------------------------------------
			
				public EBearbstatus() : base()
					{
					// Kurz is set to null and Typ to 0 directly on the item, bypassing
					// SetPropValue; Bez is not touched and so starts null.
					Ditem.Kurz = null;
					Ditem.Typ = 0;
					}

				public String Kurz
					{
					get { return Ditem.Kurz; }
					set
						{
						Ditem.Kurz = this.SetPropValue(nameof(Kurz), Ditem.Kurz, value);
						}
					}

				public String Bez
					{
					get { return Ditem.Bez; }
					set
						{
						Ditem.Bez = this.SetPropValue(nameof(Bez), Ditem.Bez, value);
						}
					}

				public Int16? Typ
					{
					get { return Ditem.Typ; }
					set
						{
						// Typ is an Int16?, so callers must fit values into -32768 to 32767 before
						// assigning them.
						Ditem.Typ = this.SetPropValue(nameof(Typ), Ditem.Typ, value);
						}
					}

		#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				public override Boolean LoadProperty(IDataReader reader, String propName, Int32 index)
					{
					switch(CheckPrefix(propName))
						{
						case "KURZ": Ditem.Kurz = reader.ReadStringValue(index); return true;
						case "BEZ": Ditem.Bez = reader.ReadStringValue(index); return true;
						// TYP is read with ReadShortValue to match the Int16? property.
						case "TYP": Ditem.Typ = reader.ReadShortValue(index); return true;
						// Any other column name goes to the base class, which decides whether it
						// is consumed.
						default: return base.LoadProperty(reader, propName, index);
						}
					}
			#endregion Interfaces -----------------------------------------------------------------

				}
		
public class DiBearbstatus : DiId
				{
				[DbProperty] public String Kurz { get; set; }
				[DbProperty] public String Bez { get; set; }
				[DbProperty] public Int16? Typ { get; set; }
				}
