/*
 * Controller of the e-invoice module. The constructor binds the "EIB" data module as the data
 * engine, RunApplication opens the main window through the view generator, and actions and
 * exceptions come back through the two overrides.
 */
using BraneRa;
using EIB.Engine;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;

namespace EIB.Controller;

public class ControllerEib : DbController
{
	/// <summary>Action and view id of the settings dialog (menu Einstellungen).</summary>
	public const int SETTINGS = 1;

	public ControllerEib(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen) : base(pfAdapter, viewGen)
	{
		// FormEibSync reads the e-invoice module as view model 0.
		SetDataEngine(DataProvider.GetDataModul("EIB") as DataModuleEib);
	}

	public void RunApplication()
	{
		ViewGenerator.RunApplication(null);
	}

	protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase)
	{
		return new EibDataProvider(this);
	}

	/// <summary>
	/// Handles only SETTINGS and returns false for any other id. The settings view is disposed once
	/// ShowDlg returns, and the dialog's result is returned.
	/// </summary>
	protected override bool InternalHandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
	{
		if (actionId != SETTINGS)
			return false;
		using var view = ViewGenerator.CreateView(this, SETTINGS);
		return view.ShowDlg();
	}

	protected override bool InternalHandleException(Exception exception)
	{
		ErrorList.Instance.Add(exception);
		return false;
	}
}
