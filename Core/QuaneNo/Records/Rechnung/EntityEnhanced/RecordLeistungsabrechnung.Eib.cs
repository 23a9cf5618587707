using System.Data;
using LorleVel;

namespace QuaneNo.Records.Rechnung.EntityEnhanced;

/// <summary>
/// The columns of a service line that the e-invoice query adds (TableFactoryEIB.GetTableRechPos):
/// the line amount f_GetNewPreis computes (net) and the tax rate and tax code of its account.
/// </summary>
public partial class RecordLeistungsabrechnung
{
	public double? Summe { get; private set; }

	public float? Ust_proz { get; private set; }

	public string Taxcode { get; private set; }

	public override bool LoadProperty(IDataReader reader, string propName, int index)
	{
		switch (CheckPrefix(propName))
		{
			case "SUMME": Summe = reader.ReadDoubleValue(index); return true;
			case "UST_PROZ": Ust_proz = reader.ReadFloatValue(index); return true;
			case "TAXCODE": Taxcode = reader.ReadStringValue(index); return true;
			default: return base.LoadProperty(reader, propName, index);
		}
	}
}
