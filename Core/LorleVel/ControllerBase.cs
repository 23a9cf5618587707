using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using LorleVel.MVC;

namespace LorleVel;

/// <summary>
/// Abstrakte Klasse, die die Logik der Anwendung bereitstellt und die einzige Instanz ist, die mit der View kommunizieren darf.
/// </summary>
public abstract partial class ControllerBase
{
	private readonly Dictionary<int, IViewModel> viewModels;
	private IViewModel dataEngine;
	private IDataModulProvider dataProvider;

	public ControllerBase(IPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
	{
		Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		// Runs before PlattformAdapter and ViewGenerator are assigned, so SetController must not
		// call back into members that use them.
		viewGen?.SetController(this);
		viewModels = [];
		PlattformAdapter = pfAdapter;
		ViewGenerator = viewGen;
		IsInDemo = false; // muss von der abgeleiteten Klasse explizit gesetzt werden

		// Event abonnieren
		PlattformAdapter.OnNotifyChange += PlattformAdapter_OnNotifyChange;
	}

	public IPlattformAdapter PlattformAdapter { get; }

	/// <summary>
	/// Provider fuer branchenspezifische Daten und Funktionen auf geringer sicherer Applikationsebene
	/// </summary>
	public IDataModulProvider DataProvider => dataProvider ??= CreateDataProvider(this);

	protected virtual IDataModulProvider CreateDataProvider(ControllerBase controllerBase) => null;

	/// <summary>
	/// Angemeldet als Demosoftware?
	/// </summary>
	public bool IsInDemo { get; set; }

	protected ViewGeneratorBase ViewGenerator { get; }

	public object? ExchangeObject { get; set; }

	public object? UnterschriftData { get; set; }

	/// <summary>
	/// Frei verwendbar zur Statusverwaltung einzelner Views. Darf nicht aus dem Model oder Controller geschrieben oder gelesen werden.
	/// Works like ExchangeData für einige wenige Controller aus denen Dialoge gemeinsam verwendet werden.
	/// </summary>
	public object? ExchangeState { get; set; }

	/// <summary>
	/// Setzt das View-Model, das Standardeinträge (SelfDataSource) vom Controller erhalten soll
	/// </summary>
	protected void SetDataEngine(IViewModel engine)
	{
		dataEngine = engine;
	}

	/// <summary>
	/// Adapter events are re-raised with this controller as sender, not the adapter.
	/// </summary>
	private void PlattformAdapter_OnNotifyChange(object? sender, NotifyChangeEventArgs e)
	{
		// Den Event weiterleiten
		InvokeNotifyChange(e.ChangeId, e.Parameter);
	}

	/// <returns>IViewModel. Ohne ID das des Controllers (SelfDataSource)</returns>
	public IViewModel GetViewModel(int modelId)
	{
		// Id 0 always returns the data engine, which is null until SetDataEngine is called.
		if (modelId == 0)
		{
			// Identifikation der eigenen
			return dataEngine;
		}

		if (viewModels.ContainsKey(modelId))
			return viewModels[modelId];

		// Models are created on demand and cached per id. A null result is not cached, so
		// AddViewModel is asked again on the next call.
		var viewModel = AddViewModel(modelId);
		if (viewModel == null)
			return null;
		viewModels.Add(modelId, viewModel);
		return viewModel;
	}

	protected virtual IViewModel AddViewModel(int modelId)
	{
		return null;
	}

	// Einige Anwendungen machen einen verkappten DoEvent auf die View-Ebene.
	// Damit das funktioniert, wird der Aufruf an den ViewGenerator weitergereicht.
	public void DoEvents()
	{
		ViewGenerator?.DoEvents();
	}

	public bool HandleAction(int actionId, object? actionParam = null)
	{
		HandleActionResult? actionResult = null;
		// Every entry point traces before dispatch. The first two overloads pass a null result
		// reference.
		TraceCall("ACTION", "HandleAction", actionId, actionParam);
		return InternalHandleAction(actionId, actionParam, ref actionResult);	
	}

	public bool HandleAction(int viewId, int actionId, object actionParam)
	{
		HandleActionResult? actionResult = null;
		TraceCall("ACTION", "HandleAction", viewId, actionId, actionParam);
		// viewId muss anders sein als actionId
		if (viewId.Equals(actionId))
			return false;
		return InternalHandleAction(actionId, actionParam, ref actionResult);
	}

	public bool HandleAction(int actionId, object actionParam, ref HandleActionResult actionResult)
	{
		TraceCall("ACTION", "HandleAction", actionId, actionParam);
		return InternalHandleAction(actionId, actionParam, ref actionResult);
	}

	/// <summary>
	/// Protokolliert einen Aufruf im Controller-Trace
	/// </summary>
	protected void TraceCall(string kind, string call, params object[] args)
	{
		// Runs on every trace with the current data path, which is null when no configuration is
		// available.
		ControllerTrace.Prepare(PlattformAdapter?.Configuration?.DataPath);
		ControllerTrace.Write(kind, call, args);
	}

	/// <summary>
	/// Asynchrone Variante von <seealso cref="HandleAction(int,object?)"/>
	/// </summary>
	/// <param name="actionId">Action-Id</param>
	/// <param name="actionParam">Parameter</param>
    public Task<bool> HandleActionAsync(int actionId, object? actionParam)
	{
	    TraceCall("ACTION", "HandleActionAsync", actionId, actionParam);
	    return InternalHandleActionAsync(actionId, actionParam);
    }
	
	protected virtual Task<bool> InternalHandleActionAsync(int actionId, object? actionParam)
	{
		HandleActionResult? actionResult = null;
		// By default the synchronous handler runs on the caller's thread and a completed task is
		// returned.
		return Task.FromResult(InternalHandleAction(actionId, actionParam, ref actionResult));
	}
	

	public bool HandleException(Exception exception)
	{
		return InternalHandleException(exception);
	}
	
	protected virtual bool InternalHandleException(Exception exception)
	{
		return false;
	}

	protected virtual bool InternalHandleAction(int actionId, object? actionParam, ref HandleActionResult? actionResult)
	{
		return false;
	}

	public bool DisplayMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
	{
		// Without a view generator nothing is shown and false is returned.
		return ViewGenerator?.ShowMessage(message, caption, messageTyp) ?? false;
	}

	public event DataRequestEventHandler? OnDataRequest;
	public bool InvokeDataRequest(DataRequestEventArgs e)
	{
		OnDataRequest?.Invoke(this, e);
		// Ok starts true, so with no subscribers the request succeeds. With several handlers, the
		// last one to set Ok decides.
		return e.Ok;
	}
	public class DataRequestEventArgs : EventArgs
	{
		public DataRequestEventArgs(int changeId)
		{
			ChangeId = changeId;
			Ok = true;
		}

		public int ChangeId { get; }

		public bool Ok { get; set; }

		public string Message { get; set; }
	}

	public delegate void DataRequestEventHandler(object? sender, DataRequestEventArgs? e);

	public event NotifyChangeEventHandler? OnNotifyChange;
	public void InvokeNotifyChange(int changeid, object? parameter)
	{
		OnNotifyChange?.Invoke(this, new NotifyChangeEventArgs(changeid, parameter));
	}
	public void InvokeNotifyChange(object sender, int changeid, object? parameter)
	{
		// Lets the original sender pass through, unlike the overload above, which always reports
		// this controller.
		OnNotifyChange?.Invoke(sender, new NotifyChangeEventArgs(changeid, parameter));
	}

	public class NotifyChangeEventArgs : EventArgs
	{
		public NotifyChangeEventArgs(int changeId, object? parameter)
		{
			ChangeId = changeId;
			Parameter = parameter;
		}

		public int ChangeId { get; }

		public object? Parameter { get; set; }
	}

	public delegate void NotifyChangeEventHandler(object? sender, NotifyChangeEventArgs e);
}
