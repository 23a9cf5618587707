/*
 * A database controller for the KESA sync program: it takes its data module, named "KESA", from
 * its own provider, hands the start to the view generator, and records exceptions in ErrorList,
 * returning false.
 */
using BraneRa;
using KESA.Engine;
using LorleVel;
using MeldaVex.DBLoader;

namespace KESA.Controller;

public class ControllerKesa : DbController
{
	public ControllerKesa(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
	{
		SetDataEngine(DataProvider.GetDataModul("KESA") as DataModuleKesa);
	}

	public void RunApplication()
	{
		ViewGenerator.RunApplication(null);
	}

	protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
	{
		return new KesaDataProvider(this);
	}

	protected override bool InternalHandleException(Exception exception)
	{
		ErrorList.Instance.Add(exception);
		return false;
	}
}
