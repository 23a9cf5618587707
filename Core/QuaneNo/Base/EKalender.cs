/*
 * Wraps one DiKalender item: each public property reads from that item, and each write passes
 * through SetPropValue and stores whatever it returns. LoadProperty fills the item column by
 * column from an IDataReader. InternalCheckValue accepts null for any name and limits Jahr to
 * 1800–2200. The record's Id lives in the item through the IdGetter and IdSetter overrides.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public class EKalender : RecordId
{
	private DiKalender ditem;

	/// <summary>
	/// Built on first access through CreateDataItem, so the constructor's first touch of Ditem
	/// creates the item.
	/// </summary>
	public DiKalender Ditem => ditem ?? (ditem = (CreateDataItem() as DiKalender));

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

	public byte[] Daten
	{
		get
		{
			return Ditem.Daten;
		}
		set
		{
			Ditem.Daten = SetPropValue("Daten", Ditem.Daten, value);
		}
	}

	public string Geselle
	{
		get
		{
			return Ditem.Geselle;
		}
		set
		{
			Ditem.Geselle = SetPropValue("Geselle", Ditem.Geselle, value);
		}
	}

	public bool Vererbt
	{
		get
		{
			return Ditem.Vererbt;
		}
		set
		{
			Ditem.Vererbt = SetPropValue("Vererbt", Ditem.Vererbt, value);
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

	protected override DiBase CreateDataItem()
	{
		return new DiKalender();
	}

	public override T GetData<T>()
	{
		return Ditem as T;
	}

	protected override int? IdGetter()
	{
		return Ditem.Id;
	}

	protected override void IdSetter(int? value)
	{
		Ditem.Id = value;
	}

	/// <summary>
	/// Writes defaults straight into the item, bypassing SetPropValue; Jahr starts at 0, which lies
	/// below the 1800 floor that InternalCheckValue enforces for Jahr.
	/// </summary>
	public EKalender()
	{
		Ditem.Jahr = 0;
		Ditem.Vererbt = false;
	}

	/// <summary>
	/// Matches CheckPrefix's result against upper-case column names. Returns true when the column
	/// was read into the item here; any other name is handed to the base class.
	/// </summary>
	public override bool LoadProperty(IDataReader reader, string propName, int index)
	{
		switch (CheckPrefix(propName))
		{
			case "JAHR":
				Ditem.Jahr = CommonExtensions.ReadShortValue(reader, index);
				return true;
			case "DATEN":
				Ditem.Daten = CommonExtensions.ReadBlobValue(reader, index);
				return true;
			case "GESELLE":
				Ditem.Geselle = CommonExtensions.ReadStringValue(reader, index);
				return true;
			case "VERERBT":
				Ditem.Vererbt = CommonExtensions.ReadBoolValue(reader, index);
				return true;
			case "LASTCHANGEID":
				Ditem.Lastchangeid = CommonExtensions.ReadIntValue(reader, index);
				return true;
			default:
				return base.LoadProperty(reader, propName, index);
		}
	}

	protected override bool InternalCheckValue(object value, string paramName)
	{
		try
		{
			if (value == null)
			{
				return true;
			}

			if (paramName.ToUpper() == "JAHR")
			{
				// Convert.ToInt16 throws for non-numeric text or values beyond short's range (e.g.
				// 40000), and the catch turns that into false. For example, 2024 passes, while
				// 1799 and 2201 fail.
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
			return false;
		}
	}
}
