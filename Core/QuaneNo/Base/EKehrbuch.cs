/*
 * Wraps one Kehrbuch row in the same way EKalender does. Each column property forwards to a lazily
 * created DiKehrbuch, and writes go through SetPropValue. LoadProperty maps reader columns by
 * upper-case name, and InternalCheckValue restricts Jahr to 1800–2200. Unlike EKalender it derives
 * from RecordBase and overrides no Id accessors.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public class EKehrbuch : RecordBase
{
	/// <summary>
	/// Backing field for Ditem; it stays null until the first property access.
	/// </summary>
	private DiKehrbuch ditem;

	/// <summary>
	/// The as-cast relies on CreateDataItem returning a DiKehrbuch; with any other type this yields
	/// null and every property access would throw a NullReferenceException.
	/// </summary>
	public DiKehrbuch Ditem => ditem ?? (ditem = (CreateDataItem() as DiKehrbuch));

	public int? Kbid
	{
		get
		{
			return Ditem.Kbid;
		}
		set
		{
			// Every setter below follows this pattern: the property's name, its current value and
			// the new value go to SetPropValue, and what that method returns is what gets stored
			// in the item.
			Ditem.Kbid = SetPropValue("Kbid", Ditem.Kbid, value);
		}
	}

	public int? Planleistung
	{
		get
		{
			return Ditem.Planleistung;
		}
		set
		{
			Ditem.Planleistung = SetPropValue("Planleistung", Ditem.Planleistung, value);
		}
	}

	public short? Jahr
	{
		get
		{
			return Ditem.Jahr;
		}
		set
		{
			Ditem.Jahr = SetPropValue("Jahr", Ditem.Jahr, value);
		}
	}

	public string Tarif
	{
		get
		{
			return Ditem.Tarif;
		}
		set
		{
			Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value);
		}
	}

	public string Kehrungplan
	{
		get
		{
			return Ditem.Kehrungplan;
		}
		set
		{
			Ditem.Kehrungplan = SetPropValue("Kehrungplan", Ditem.Kehrungplan, value);
		}
	}

	public string Kehrung
	{
		get
		{
			return Ditem.Kehrung;
		}
		set
		{
			Ditem.Kehrung = SetPropValue("Kehrung", Ditem.Kehrung, value);
		}
	}

	public string Mitarbeiter
	{
		get
		{
			return Ditem.Mitarbeiter;
		}
		set
		{
			Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value);
		}
	}

	public string Plantag
	{
		get
		{
			return Ditem.Plantag;
		}
		set
		{
			Ditem.Plantag = SetPropValue("Plantag", Ditem.Plantag, value);
		}
	}

	public string Kehrtag
	{
		get
		{
			return Ditem.Kehrtag;
		}
		set
		{
			Ditem.Kehrtag = SetPropValue("Kehrtag", Ditem.Kehrtag, value);
		}
	}

	public string Versuche
	{
		get
		{
			return Ditem.Versuche;
		}
		set
		{
			Ditem.Versuche = SetPropValue("Versuche", Ditem.Versuche, value);
		}
	}

	public string Erschwernis
	{
		get
		{
			return Ditem.Erschwernis;
		}
		set
		{
			Ditem.Erschwernis = SetPropValue("Erschwernis", Ditem.Erschwernis, value);
		}
	}

	public string Brennstoff
	{
		get
		{
			return Ditem.Brennstoff;
		}
		set
		{
			Ditem.Brennstoff = SetPropValue("Brennstoff", Ditem.Brennstoff, value);
		}
	}

	public float? Stk
	{
		get
		{
			return Ditem.Stk;
		}
		set
		{
			Ditem.Stk = SetPropValue("Stk", Ditem.Stk, value);
		}
	}

	public float? Gm
	{
		get
		{
			return Ditem.Gm;
		}
		set
		{
			Ditem.Gm = SetPropValue("Gm", Ditem.Gm, value);
		}
	}

	/// <summary>
	/// Pauschale is the only double; Stk, Gm, Zuschlag and Gebzuschlag are float, and LoadProperty
	/// reads each with the matching ReadDoubleValue or ReadFloatValue.
	/// </summary>
	public double? Pauschale
	{
		get
		{
			return Ditem.Pauschale;
		}
		set
		{
			Ditem.Pauschale = SetPropValue("Pauschale", Ditem.Pauschale, value);
		}
	}

	public float? Zuschlag
	{
		get
		{
			return Ditem.Zuschlag;
		}
		set
		{
			Ditem.Zuschlag = SetPropValue("Zuschlag", Ditem.Zuschlag, value);
		}
	}

	public float? Gebzuschlag
	{
		get
		{
			return Ditem.Gebzuschlag;
		}
		set
		{
			Ditem.Gebzuschlag = SetPropValue("Gebzuschlag", Ditem.Gebzuschlag, value);
		}
	}

	public bool Aktiviert
	{
		get
		{
			return Ditem.Aktiviert;
		}
		set
		{
			Ditem.Aktiviert = SetPropValue("Aktiviert", Ditem.Aktiviert, value);
		}
	}

	public int? Lastchangeid
	{
		get
		{
			return Ditem.Lastchangeid;
		}
		set
		{
			Ditem.Lastchangeid = SetPropValue("Lastchangeid", Ditem.Lastchangeid, value);
		}
	}

	public string Kehrinfo
	{
		get
		{
			return Ditem.Kehrinfo;
		}
		set
		{
			Ditem.Kehrinfo = SetPropValue("Kehrinfo", Ditem.Kehrinfo, value);
		}
	}

	public int? Route
	{
		get
		{
			return Ditem.Route;
		}
		set
		{
			Ditem.Route = SetPropValue("Route", Ditem.Route, value);
		}
	}

	public string Planmitarbeiter
	{
		get
		{
			return Ditem.Planmitarbeiter;
		}
		set
		{
			Ditem.Planmitarbeiter = SetPropValue("Planmitarbeiter", Ditem.Planmitarbeiter, value);
		}
	}

	public short? Abrstatus
	{
		get
		{
			return Ditem.Abrstatus;
		}
		set
		{
			Ditem.Abrstatus = SetPropValue("Abrstatus", Ditem.Abrstatus, value);
		}
	}

	public string Zusatzinfo
	{
		get
		{
			return Ditem.Zusatzinfo;
		}
		set
		{
			Ditem.Zusatzinfo = SetPropValue("Zusatzinfo", Ditem.Zusatzinfo, value);
		}
	}

	public short? Abrextra
	{
		get
		{
			return Ditem.Abrextra;
		}
		set
		{
			Ditem.Abrextra = SetPropValue("Abrextra", Ditem.Abrextra, value);
		}
	}

	/// <summary>
	/// Supplies the concrete item that the Ditem getter casts to DiKehrbuch, so it must keep
	/// returning that type.
	/// </summary>
	protected override DiBase CreateDataItem()
	{
		return new DiKehrbuch();
	}

	/// <summary>
	/// Returns the wrapped item cast to T, or null when DiKehrbuch cannot be cast to T.
	/// </summary>
	public override T GetData<T>()
	{
		return Ditem as T;
	}

	/// <summary>
	/// Sets defaults directly on the item, so SetPropValue is not called for them. Kbid,
	/// Planleistung, Jahr and Abrstatus start at 0, Stk and Gm at 0.0, and Aktiviert at false.
	/// Tarif, Kehrungplan and Kehrung are set to null, their default anyway. Jahr 0 lies outside
	/// the 1800–2200 range InternalCheckValue accepts for Jahr.
	/// </summary>
	public EKehrbuch()
	{
		Ditem.Kbid = 0;
		Ditem.Planleistung = 0;
		Ditem.Jahr = 0;
		Ditem.Tarif = null;
		Ditem.Kehrungplan = null;
		Ditem.Kehrung = null;
		Ditem.Stk = 0.0f;
		Ditem.Gm = 0.0f;
		Ditem.Aktiviert = false;
		Ditem.Abrstatus = 0;
	}

	/// <summary>
	/// Called with one column's name and index; CheckPrefix's result picks the field, and the Read
	/// helper for that field's type converts the reader value. Returns true once a field is filled.
	/// </summary>
	public override bool LoadProperty(IDataReader reader, string propName, int index)
	{
		switch (CheckPrefix(propName))
		{
			case "KBID":
				Ditem.Kbid = CommonExtensions.ReadIntValue(reader, index);
				return true;
			case "PLANLEISTUNG":
				Ditem.Planleistung = CommonExtensions.ReadIntValue(reader, index);
				return true;
			case "JAHR":
				Ditem.Jahr = CommonExtensions.ReadShortValue(reader, index);
				return true;
			case "TARIF":
				Ditem.Tarif = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "KEHRUNGPLAN":
				Ditem.Kehrungplan = CommonExtensions.ReadStringValue(reader, index);
				return true;
			// Cases match whole names, so KEHRUNG and KEHRUNGPLAN, like ABRSTATUS and ABREXTRA,
			// never catch each other's columns.
			case "KEHRUNG":
				Ditem.Kehrung = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "MITARBEITER":
				Ditem.Mitarbeiter = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "PLANTAG":
				Ditem.Plantag = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "KEHRTAG":
				Ditem.Kehrtag = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "VERSUCHE":
				Ditem.Versuche = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "ERSCHWERNIS":
				Ditem.Erschwernis = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "BRENNSTOFF":
				Ditem.Brennstoff = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "STK":
				Ditem.Stk = CommonExtensions.ReadFloatValue(reader, index);
				return true;
			case "GM":
				Ditem.Gm = CommonExtensions.ReadFloatValue(reader, index);
				return true;
			case "PAUSCHALE":
				Ditem.Pauschale = CommonExtensions.ReadDoubleValue(reader, index);
				return true;
			case "ZUSCHLAG":
				Ditem.Zuschlag = CommonExtensions.ReadFloatValue(reader, index);
				return true;
			case "GEBZUSCHLAG":
				Ditem.Gebzuschlag = CommonExtensions.ReadFloatValue(reader, index);
				return true;
			// Read with ReadBoolValue into Aktiviert, the one non-nullable field.
			case "AKTIVIERT":
				Ditem.Aktiviert = CommonExtensions.ReadBoolValue(reader, index);
				return true;
			case "LASTCHANGEID":
				Ditem.Lastchangeid = CommonExtensions.ReadIntValue(reader, index);
				return true;
			case "KEHRINFO":
				Ditem.Kehrinfo = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "ROUTE":
				Ditem.Route = CommonExtensions.ReadIntValue(reader, index);
				return true;
			case "PLANMITARBEITER":
				Ditem.Planmitarbeiter = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "ABRSTATUS":
				Ditem.Abrstatus = CommonExtensions.ReadShortValue(reader, index);
				return true;
			case "ZUSATZINFO":
				Ditem.Zusatzinfo = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "ABREXTRA":
				Ditem.Abrextra = CommonExtensions.ReadShortValue(reader, index);
				return true;
			// Unknown names go to RecordBase, whose result is passed back unchanged.
			default:
				return base.LoadProperty(reader, propName, index);
		}
	}

	/// <summary>
	/// Validates a value offered under a property name. Null passes for every name, only Jahr has
	/// its own rule here, and every other name is left to the base check.
	/// </summary>
	protected override bool InternalCheckValue(object value, string paramName)
	{
		try
		{
			if (value == null)
			{
				return true;
			}

			// ToUpper makes the name match case-insensitive, so "jahr" and "Jahr" both reach this
			// branch.
			if (paramName.ToUpper() == "JAHR")
			{
				// Convert.ToInt16 rounds fractional numbers, so 1999.6 becomes 2000 and passes. It
				// throws for non-numeric text or values past short's range such as 40000. For
				// example, 2024 is accepted, while 1799 and 2201 are rejected.
				var num = Convert.ToInt16(value);
				if (num >= 1800 && num <= 2200)
				{
					return true;
				}

				return false;
			}
			return base.InternalCheckValue(value, paramName);
		}
		catch (Exception)
		{
			// Any exception, including one raised inside the base check, is reported as an invalid
			// value instead of propagating.
			return false;
		}
	}
}
