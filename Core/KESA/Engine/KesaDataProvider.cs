/*
 * Creates the KESA data module for the name "KESA"; any other name gives null.
 */
using LorleVel;
using MeldaVex.DBLoader;

namespace KESA.Engine;

public class KesaDataProvider(DbController controller) : DataModulProviderBase(controller)
{
	public override IDataModul CreateDataModul(string moduleName) => moduleName switch
	{
		"KESA" => new DataModuleKesa(Controller),
		_ => null,
	};
}
