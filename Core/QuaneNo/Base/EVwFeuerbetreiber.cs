/*
 * Wraps a DiVwFeuerbetreiber data item in a RecordBase so its four columns can be read from an
 * IDataReader and changed through tracked setters. The data item is created lazily and shared by
 * the constructor, the property accessors, GetData and LoadProperty. Setters route every change
 * through SetPropValue. Loading writes straight into the data item instead.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public class EVwFeuerbetreiber : RecordBase
	{
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
		private DiVwFeuerbetreiber ditem;

		public DiVwFeuerbetreiber Ditem
		{
			get
			{
				// Created on first access through CreateDataItem and cached in ditem, so every
				// caller works on one shared instance. With the CreateDataItem shown here, the
				// as-cast never yields null.
				return this.ditem ?? (this.ditem = this.CreateDataItem() as DiVwFeuerbetreiber);
			}
		}
#pragma warning restore CS0108

		protected override DiBase CreateDataItem() { return new DiVwFeuerbetreiber(); }

		public override T GetData<T>()
		{
			// If T is not a type that DiVwFeuerbetreiber converts to, as gives null instead of
			// throwing.
			return this.Ditem as T;
		}

		public EVwFeuerbetreiber()
			: base()
		{
			// Defaults go straight into the data item, so no SetPropValue call runs. Feuerid
			// starts at 0 rather than null, and Betreiberid keeps its default null.
			this.Ditem.Objekt = null;
			this.Ditem.Bezeichnung = null;
			this.Ditem.Feuerid = 0;
		}

		public string Objekt
		{
			get { return this.Ditem.Objekt; }
			// Each setter passes the name, the current value and the new value to SetPropValue and
			// stores whatever it returns, so the base class decides the final value.
			set { this.Ditem.Objekt = SetPropValue("Objekt", this.Ditem.Objekt, value, true); }
		}

		public string Bezeichnung
		{
			get { return this.Ditem.Bezeichnung; }
			set { this.Ditem.Bezeichnung = SetPropValue("Bezeichnung", this.Ditem.Bezeichnung, value, true); }
		}

		public int? Feuerid
		{
			get { return this.Ditem.Feuerid; }
			set { this.Ditem.Feuerid = SetPropValue("Feuerid", this.Ditem.Feuerid, value, true); }
		}

		public int? Betreiberid
		{
			get { return this.Ditem.Betreiberid; }
			set { this.Ditem.Betreiberid = SetPropValue("Betreiberid", this.Ditem.Betreiberid, value, true); }
		}

		public override bool LoadProperty(IDataReader reader, String propName, int index)
		{
			// CheckPrefix maps propName to an upper-case key. A matching column is read at index
			// directly into the data item, bypassing SetPropValue, and true is returned. Any other
			// name falls through to the base class.
			switch (this.CheckPrefix(propName))
			{
				case "OBJEKT":
					Ditem.Objekt = reader.ReadStringValue(index, null);
					return true;
				case "BEZEICHNUNG":
					Ditem.Bezeichnung = reader.ReadStringValue(index, null);
					return true;
				case "FEUERID":
					Ditem.Feuerid = reader.ReadIntValue(index);
					return true;
				case "BETREIBERID":
					Ditem.Betreiberid = reader.ReadIntValue(index);
					return true;
			}
			return base.LoadProperty(reader, propName, index);
		}


	}
}
