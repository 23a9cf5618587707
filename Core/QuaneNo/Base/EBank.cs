/*
 * EBank wraps one DiBank row, created lazily, and exposes its columns as properties. Each setter
 * hands the property name, the current value and the new value to SetPropValue and stores what it
 * returns. LoadProperty fills the same DiBank straight from an IDataReader: it matches the name
 * CheckPrefix returns against upper-case keys and passes unknown names to the base class. The
 * record id lives in DiBank.Id and is reached through IdGetter and IdSetter.
 */
#nullable disable
using System;
using System.Data;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class EBank : RecordId
				{
				private DiBank ditem = null;
				/// <summary>
				/// The item is created on first read, so the constructor's first access builds it;
				/// the as-cast succeeds because CreateDataItem returns a DiBank.
				/// </summary>
				public DiBank Ditem { get { return ditem ?? (ditem = CreateDataItem() as DiBank); } }
		
			#region Interfaces - Implement - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
				protected override DiBase CreateDataItem()
					{
					return new DiBank();
					}
				
				public override T GetData<T>() where T: class
					{
					// Returns null instead of throwing when T is not a type DiBank converts to;
					// for example, GetData<String>() gives null.
					return Ditem as T;
					}

				protected override Int32? IdGetter() { return Ditem.Id; }
				protected override void IdSetter(Int32? value) { Ditem.Id = value; }
			#endregion Interfaces -----------------------------------------------------------------
			
				public EBank() : base()
					{
					// Blz starts at 0 and is written directly to the item, so SetPropValue is not
					// called for it.
					Ditem.Blz = 0;
					}

				public Int32? Blz
					{
					get { return Ditem.Blz; }
					set
						{
						Ditem.Blz = this.SetPropValue(nameof(Blz), Ditem.Blz, value);
						}
					}

				public String Swift
					{
					get { return Ditem.Swift; }
					set
						{
						Ditem.Swift = this.SetPropValue(nameof(Swift), Ditem.Swift, value);
						}
					}

				public String Bankname
					{
					get { return Ditem.Bankname; }
					set
						{
						Ditem.Bankname = this.SetPropValue(nameof(Bankname), Ditem.Bankname, value);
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
					switch(CheckPrefix(propName))
						{
						case "BLZ": Ditem.Blz = reader.ReadIntValue(index); return true;
						case "SWIFT": Ditem.Swift = reader.ReadStringValue(index); return true;
						case "BANKNAME": Ditem.Bankname = reader.ReadStringValue(index); return true;
						case "LASTCHANGEID": Ditem.Lastchangeid = reader.ReadIntValue(index); return true;
						default: return base.LoadProperty(reader, propName, index);
						}
					}
			#endregion Interfaces -----------------------------------------------------------------

				}
		
public class DiBank : DiId
				{
				[DbProperty] public Int32? Blz { get; set; }
				[DbProperty] public String Swift { get; set; }
				[DbProperty] public String Bankname { get; set; }
				[DbProperty] public Int32? Lastchangeid { get; set; }
				}
