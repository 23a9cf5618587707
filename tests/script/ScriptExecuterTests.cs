using System;
using System.Collections;
using System.Collections.Generic;
using LorleVel;
using PDF.Engine.FunctionHandler;
using PDF.Parser.FunctionHandler;
using QuaneNo.Base;
using ScriptEngine;
using ScriptEngine.FunctionHandlers;
using Xunit;

namespace Tests;

public class ScriptExecuterTests
{
	/// <summary>
	/// Script data as a data module gives it to the interpreter: it adds its DataFunctionHandler and
	/// records the actions a script sends.
	/// </summary>
	private class ScriptData : IScriptData
	{
		public readonly List<(int, object)> Actions = new();
		private readonly DataFunctionHandler dataFunctions;
		public ScriptData() { dataFunctions = new DataFunctionHandler(this); }
		public void AddFunctionHandler(List<IScriptFunctionHandler> handlers) { if (!handlers.Contains(dataFunctions)) handlers.Add(dataFunctions); }
		public object HandleAction(int actionid, object parameter) { Actions.Add((actionid, parameter)); return Actions.Count; }
		public ControllerBase Ctrl => null;
		public IRec CurrentRecord { get; set; }
		public object ExchangeObject { get; set; }
		public void Prepare(bool doReset) { }
		public void AddProperty(string key, object value) { }
		public object GetFieldValue(string fieldName) => throw new NotSupportedException();
		public IList GetSqlTable(string name, string sql) => throw new NotSupportedException();
		public object GetVarOrTable(string tableName) => throw new NotSupportedException();
		public void AddGlobal(string key, object global) { }
		public IList GetTable(string tableName) => throw new NotSupportedException();
		public object GetSettings(string field) => throw new NotSupportedException();
		public IList GetTable(string tableName, FilterConditions conditions) => throw new NotSupportedException();
		public int GetNewId() => throw new NotSupportedException();
		public void SetTable(IRec recs) { }
		public void SetLookupTable(IRec recs) { }
		public object GetObject(int objectTyp, params object[] param) => throw new NotSupportedException();
		public IRec GetNewRecord(string tableName, string parameter) => throw new NotSupportedException();
		public bool DeleteNewRecords(string tableName) => throw new NotSupportedException();
		public void MarkRecordAsChanged(IRec rec) { }
		public object RequestDefaults(IRec rec, string when) => throw new NotSupportedException();
		public void ShowMessage(string message, string caption) { }
		public IList FillTable(string tableName, params object[] parameter) => throw new NotSupportedException();
	}

	private static (ScriptExecuter, ScriptData) NewExecuter()
	{
		var data = new ScriptData();
		var holder = new FunctionHolder(data);
		holder.AddHandler(new FormFunctionHandler(data, null) { Document = new object() });
		return (new ScriptExecuter(data, holder), data);
	}

	/// <summary>
	/// A field reference, an int value (PdfParser casts INDEX to int), calls nested in calls, a
	/// function of the form handler and one of the data handler run in order; the unknown function
	/// at the end is reported and the values assigned before it are kept.
	/// </summary>
	[Fact]
	public void ScriptRunsItsCallsThroughTheHandlersAndReportsAnUnknownFunction()
	{
		var (executer, data) = NewExecuter();
		var gemeinde = new EGemeinde { Gemeinde = "Gänserndorf" };
		var results = new Dictionary<string, object>();

		var error = Assert.Throws<ScriptException>(() => executer.Execute(
			"Name = [Current.Gemeinde]; Index = 2;\n SetValue([Current], 'Gemeinde', 'Strasshof');\n" +
			"Erg = HandleAction(75, Find([Current.Gemeinde]));\n Typ = GetDocType(); Gibtsnicht(1);", gemeinde, results));

		Assert.Contains("Gibtsnicht", error.Message);
		Assert.Equal("Gänserndorf", results["NAME"]);
		Assert.Equal(2, results["INDEX"]);
		Assert.Equal("Strasshof", gemeinde.Gemeinde);
		Assert.Equal((75, (object)"Strasshof"), Assert.Single(data.Actions));
		Assert.Equal(1, results["ERG"]);
		Assert.Equal(UnitTypeDefs.Doctype.FRM, results["TYP"]);
	}

	/// <summary>
	/// SETDATAITEMPROP wraps its condition as "ACCESSED = condition" and reads the outcome from
	/// ResultList; numbers compare by value, text as text.
	/// </summary>
	[Fact]
	public void ConditionIsReadBackFromResultList()
	{
		var (executer, _) = NewExecuter();
		var gemeinde = new EGemeinde { Nr = 30801, Gemeinde = "Strasshof" };

		executer.Execute("ACCESSED = [Current.Nr] >= 30801.0", gemeinde, null);
		Assert.Equal(true, executer.ResultList["ACCESSED"]);
		executer.Execute("ACCESSED = [Current.Gemeinde] <> 'Strasshof'", gemeinde, null);
		Assert.Equal(false, executer.ResultList["ACCESSED"]);
	}
}
