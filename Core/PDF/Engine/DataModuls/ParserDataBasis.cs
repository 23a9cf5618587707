/*
 * Holds the data a parser run works on and passes it between the parser, the database and script
 * code. Named values live in a globals dictionary, and database-backed records are grouped in
 * named record sets. A single master row comes from SetMasterTable, and THIS and LOOKUP tables
 * come from SetTable and SetLookupTable. Field terms are resolved in order through the master row,
 * then tables, then globals. Edits are tracked as changed record sets, and PostAll writes them in
 * one transaction. Subscribe must be called before any lookup that can fall back to the parser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using BraneRa;
using PDF.Engine.FunctionHandler;
using PDF.Engine.Interfaces;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using PDF.Records;
using ScriptEngine;
using LorleVel;
using static LorleVel.UnitTypeDefs;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.GZip;

namespace PDF.Engine.DataModuls
{
	/// <summary>
	/// Datenmodul für den Parser
	/// </summary>
	public class ParserDataBasis : DbConnectionBase, IViewModel, IParserData, IDataModul, IScriptData
	{
		/// <summary>
		/// Set only while PostAll runs its update loop, so GetNewId draws ids inside that
		/// transaction; at other times it is null.
		/// </summary>
		protected IDataTransaction CurrentTransaction;
		/// <summary>
		/// Single-record list returned for the table name LOOKUP; replaced on each SetLookupTable
		/// call.
		/// </summary>
		public RecordList<IRecBase> LookUp;
		/// <summary>
		/// First row of the table loaded by SetMasterTable; stays null when that load fails or
		/// yields no rows.
		/// </summary>
		protected RecordFields masterTable;
		private IParser parser;
		private readonly DataFunctionHandler dataFunctionHandler;
		/// <summary>
		/// Single-record list returned for the table name THIS; replaced on each SetTable call.
		/// </summary>
		public RecordList<IRecBase> ThisTable;
		private FormDataPreserver dataPreserver;

		/// <summary>
		/// Referenz auf die ParserRecordsets ohne Protokolle
		/// </summary>
		protected NamedItemCollection<IParserRecordSet> RecordSets { get; }

		/// <summary>
		/// Routes every add and lookup through the current dictionary, which Prepare(false) swaps
		/// for a copy.
		/// </summary>
		private Dictionary<string, object> GetGlobals => globals;

		public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

		public bool PreparePreview { get; set; }

		public IBefundParams MasterRec { get; set; }

		public IRec CurrentRecord { get; set; }

		public object ExchangeObject { get; set; }

		/// <summary>
		/// Hides the base property; the cast gives null when the base controller is not a
		/// DbController.
		/// </summary>
		public new ControllerBase Ctrl => base.Ctrl as DbController;

		/// <summary>
		/// Named values shared by scripts and field lookups; AddGlobal replaces an existing key
		/// instead of throwing.
		/// </summary>
		private Dictionary<string, object> globals;
		/// <summary>
		/// Upper-cased names of globals computed from WNScript fields; Prepare(false) removes these
		/// while keeping every other global.
		/// </summary>
		private List<string> localGlobals = new List<string>();

		public ParserDataBasis(DbController cont)
			: base(cont)
		{
			// The collection is created with true as its argument, and TableNameToRecordSet looks
			// record sets up in it by name.
			globals = new Dictionary<string, object>();
			dataFunctionHandler = new DataFunctionHandler(this);
			RecordSets = new NamedItemCollection<IParserRecordSet>(true);
		}

		public virtual object HandleAction(int actionid, object parameter)
		{
			return Controller.HandleAction(actionid, parameter);
		}

		/// <summary>
		/// Gibt di einer Message aus
		/// </summary>
		/// <param name="message"></param>
		/// <param name="caption"></param>
		public void ShowMessage(string message, string caption)
		{
			Controller.DisplayMessage(message, caption, MessageTyp.MtInformation);
		}

		/// <summary>
		/// Gibt einem RecordSet eine Aktion vor
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void AddProperty(string key, object value)
		{
			// Removing first makes a repeated key overwrite the old value instead of throwing on
			// Add.
			if (Properties.ContainsKey(key))
				Properties.Remove(key);
			Properties.Add(key, value);
		}

		/// <summary>
		/// Vorbereiten der Daten für eine neue Auswertung
		/// </summary>
		public void Prepare(bool doReset)
		{
			// A reset clears every global and resets each record set. Otherwise only
			// script-computed globals are dropped, so they are recalculated on the next lookup.
			if (doReset)
			{
				globals.Clear();
				foreach (var record in RecordSets)
				{
					record.Reset();
				}
			}
			else
			{
				// Works on a copy so that removing keys does not alter a dictionary that was
				// handed out earlier. The loop runs backwards by position so removals do not shift
				// keys still to be visited.
				globals = new Dictionary<string, object>(globals);
				for (var index = globals.Count - 1; index >= 0; index--)
				{
					var key = globals.Keys.ElementAt(index);
					if (localGlobals.Contains(key))
						globals.Remove(key);
				}
			}
			// GetRecordField casts this value to int, so it must exist before field terms are
			// resolved.
			AddGlobal("CURRENTPAGE", 0);
			PreparePreview = false;
		}

		public string GetDeleteFolder()
		{
			// Returns the "DEL" subfolder of the configured temp path; the folder is not created
			// here.
			return Path.Combine(Controller.DevInfo.Config.TempPath, "DEL");
		}

		/// <summary>
		/// Zugriff auf Grafik im Datenmodul
		/// </summary>
		/// <param name="objectTyp">0-DB-Object/1-Grafik</param>
		/// <param name="param">tabname,fieldname,filterfield1, filtervalue1, filterfield2, filtervalue2</param>
		/// <returns>image</returns>
		public object GetObject(int objectTyp, object[] param)
		{
			// Only type 1 is handled; every other type returns null.
			if (objectTyp == 1)
			{
				try
				{
					DateTime? dt = param[1] as DateTime?;
					if (param[0] == null || param[0] is DBNull)
						return null;

					// Without a date in param[1], an empty stream is used and filled below with
					// the raw bytes. With a date, the converted stream is used unless it comes
					// back empty.
					var stream = dt == null ? new MemoryStream() : ClassSignature.GetBitmapFromData((byte[])param[0],dt.Value);
					if (stream.Length == 0)
					{
						// Fallback: the raw bytes from param[0] are copied unchanged into the
						// returned stream, which is rewound to position 0.
						using (var mem = new MemoryStream())
						{
							mem.Write((byte[])param[0], 0, ((byte[])param[0]).Length);
							mem.Position = 0;
							mem.CopyTo(stream);
							stream.Position = 0;
						}
					}
					return stream;
				}
				catch (Exception exp)
				{
					// Failures such as param[0] not being a byte array are logged, and the method
					// then returns null.
					ErrorList.Instance.Add(exp, DalnoNor.MessageStatus.StsError);
				}
			}
			return null;
		}

		/// <summary>
		/// Falls es sich um eine Variable handelt, wird der Inhalt zurückgegben. 
		/// Ansonsten wird die Tabelle zurückgegeben
		/// </summary>
		public object GetVarOrTable(string tableName)
		{
			// A global with the same name wins over a table.
			return GetGlobal(tableName) ?? GetTable(tableName);
		}

		public int GetNewId()
		{
			return GetNextId(CurrentTransaction);
		}

		/// <summary>
		/// Daten für THIS-Tabelle festlegen
		/// </summary>
		/// <param name="rec">Der THIS-Record</param>
		public void SetTable(IRec rec)
		{
			// Wraps the one record in a new list; the previous THIS list is discarded.
			ThisTable = new RecordList<IRecBase> { rec };
		}

		/// <summary>
		/// Ergänzungs-Tabelle für die Auswertung
		/// </summary>
		/// <param name="rec">Der LOOKUP-Record</param>
		public void SetLookupTable(IRec rec)
		{
			LookUp = new RecordList<IRecBase> { rec };
		}

		/// <summary>
		/// Fügt eine Variable hinzu
		/// </summary>
		/// <param name="key">Namen</param>
		/// <param name="val">Wert</param>
		public void AddGlobal(string key, object val)
		{
			if (GetGlobals.ContainsKey(key))
				GetGlobals.Remove(key);
			GetGlobals.Add(key, val);
		}

		public virtual object GetGlobal(string key)
		{
			// Lookup uses the trimmed, upper-cased key, while AddGlobal stores keys exactly as
			// given.
			if (!GetGlobals.TryGetValue(key.ToUpper().Trim(), out object erg))
			{
				// On a miss the parser is asked to calculate the value, and the dictionary is then
				// read again, so a value stored during that call becomes the result. This needs
				// Subscribe to have been called.
				var field = parser.CalculateGlobal(key);
				GetGlobals.TryGetValue(key.ToUpper().Trim(), out erg);
				// Marks script-computed names so that Prepare(false) discards them before the next
				// run.
				if (field!=null && field.Fieldtype == FieldType.WNScript && localGlobals != null && 
					!localGlobals.Contains(key.ToUpper().Trim()))
					localGlobals.Add(key.ToUpper().Trim());
			}
			return erg;
		}

		public void Subscribe(IParser obs)
		{
			parser = obs;
		}

		public object RequestDefaults(IRec rec, string when)
		{
			// Returns null when no parser has subscribed.
			return parser?.GetDefaults(rec, when);
		}

		/// <summary>
		/// Sets the master table for thr sql.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <returns></returns>
		/// <inheritdoc />
		public bool SetMasterTable(ParserTable table)
		{
			masterTable = null;
			// Builds the SQL description from the table definition, then sets each parameter by
			// name. A parameter missing from the description throws here.
			var recList = new RecordList<RecordFields>(DbConn, GetArbitraryTable(Controller.DevInfo.DbLoader.DbVersion, table));
			foreach (var parserParameter in table.Parameters)
			{
				recList.Table.GetParameterByName(parserParameter.Name).Value = parserParameter.Value;
			}
			// Lesen der Tabelle aus der Datenbank
			if (recList.Load() && recList.Count > 0)
			{
				// Only the first row is kept; further rows are ignored.
				masterTable = recList[0];
			}
			else
				return false;
			return true;
		}

		/// <summary>
		/// Liefert einen RecordList der Arbiträren (Sql) Tabelle
		/// </summary>
		public IList GetSqlTable(string name, string sql)
		{
			var table = new ParserTable(name, sql, null);
			return GetArbitraryTable(table);
		}



		/// <summary>
		/// Weitere Handler für ScriptFunktionen hinzufügen
		/// </summary>
		/// <param name="handlers"></param>
		public virtual void AddFunctionHandler(List<IScriptFunctionHandler> handlers)
		{
			// Avoids registering the same handler instance twice in the shared list.
			if (!handlers.Contains(dataFunctionHandler))
				handlers.Add(dataFunctionHandler);
		}

		/// <summary>
		/// Liefert die Settings
		/// </summary>
		/// <param name="field">Name</param>
		public object GetSettings(string field)
		{
			// Settings are only available with an Android configuration; other configurations give
			// null.
			var cont = Controller.DevInfo.Config as IAndroidConfiguration;
			if (cont == null)
				return null;
			var set = cont.AndroidSettings;
			return (set as ISettings)?.GetPropertyIC(field);
		}

		public void AddSqlTable(ParserTable pt)
		{
			// The loaded list is stored as a global under the table name, or null if loading
			// failed, so TablenameToRecList can find it later.
			AddGlobal(pt.TableName, GetArbitraryTable(pt));
		}

		public void PreserveData(bool saved)
		{
			// The preserver module is fetched lazily on first use and cached. If the provider has
			// no module of that type, the call does nothing.
			if (dataPreserver == null)
				dataPreserver = Controller.DataProvider.GetDataModul("FormDataPreserver") as FormDataPreserver;

			dataPreserver?.PreserveData(parser.GetPreservedmasterRec(), parser.Doc.DocView.Tabs, parser.DestinationInfo.FormularName);
		}

		/// <summary>
		/// Lade den letzten Wert aus der Datenbank
		/// </summary>
		public void LoadPreservedValue(IParserControl currentControl)
		{
			if (dataPreserver == null)
				dataPreserver = Controller.DataProvider.GetDataModul("FormDataPreserver") as FormDataPreserver;

			dataPreserver?.LoadPreservedValue(MasterRec, currentControl, parser.DestinationInfo.FormularName);
		}

		public IList GetTable(string tableName, FilterConditions conditions)
		{
			// Resolves the name as GetTable does, then keeps only the records that pass every
			// condition.
			return GetTablewithCondition(TablenameToRecList(tableName), conditions);
		}

		public IList GetTable(string tableName)
		{
			return TablenameToRecList(tableName);
		}

		public IList FillTable(string tableName, object[] parameter)
		{
			var recList = GetTable(tableName) as IRecordList;
			if (recList == null)
				return null;
			// Values are assigned by position; more values than defined parameters throws. Returns
			// null when the name is unknown or loading fails.
			for (int p = 0; p < parameter.Length; p++)
			{
				recList.Table.Parameters[p].Value = parameter[p];
			}
			if (recList.Load())
				return recList;
			return null;
		}

		/// <summary>
		/// Concrete data module class
		/// </summary>
		/// <param name="recList"></param>
		/// <param name="trans"></param>
		/// <param name="table"></param>
		public virtual void PrepareParams(IRecordList recList, IDataTransaction trans, ParserTable table = null)
		{
			if (table == null || recList == null)
				return;

			// A plain SQL select with no condition replaces the table's select and clears its
			// ordering.
			if (!table.ConditionSpecified && table.SqlSelectSpecified)
			{
				recList.Table.SqlSelect = table.SqlSelect;
				recList.Table.SqlOrder = null;
			}
			if (!string.IsNullOrEmpty(table.Condition))
				recList.Table.Filter.Add(new WhereCondition("CONDITION", table.Condition));
			// Parameters the table lacks are added as strings before their values are set.
			foreach (var param in table.Parameters)
			{
				if (recList.Table.GetParameterByName(param.Name) == null)
					recList.Table.Parameters.Add(new SqlParameterData(param.Name, DbType.String));
				recList.Table.GetParameterByName(param.Name).Value = param.Value;
			}

			try
			{
				// @Objekt takes the master row's OBJEKT value, which is also passed to controller
				// action 1107. @Jahr takes the current year.
				var pd = recList.Table?.GetParameterByName("@Objekt");
				if (pd != null)
				{
					pd.Value = masterTable.GetValueIC("OBJEKT");
					Controller.HandleAction(1107, pd.Value);
				}
				pd = recList.Table?.GetParameterByName("@Jahr");
				if (pd != null)
				{
					pd.Value = DateTime.Today.Year;
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}

		#region IDataModul

		/// <summary>
		/// Speichern der (veränderten) Record in der Datenbank
		/// </summary>
		/// <param name="destInfo">Datei-Status wird hier wenn notwendig geändert</param>
		/// <param name="recordsToRefresh">Diese Records werden nach dem Speichern gezielt aus der Datenbank neu geladen</param>
		/// <returns></returns>
		public bool PostAll(ParserFileInfo destInfo,List<IRecBase> recordsToRefresh )
		{
			var ok = true;
			try
			{
				using (var conn = DbConn.OpenDataConnection())
				{
					// The transaction flag is true only when the configuration is not a PC one.
					using (var trans = conn.GetDataTransaction(!DevInfo.Config.IsPc))
					{
						CurrentTransaction = trans;
						// Record sets are written in collection order, and the loop stops at the
						// first failed update, leaving the later sets unwritten.
						foreach (var r in GetChangedTables())
						{
							ok = r.Update(trans);
							if (!ok)
								break;
						}
						CurrentTransaction = null;
						if (ok)
						{
						    // After success, the listed records are reloaded and then the master
						    // record is read again inside the same transaction.
						    if (recordsToRefresh!=null)
						    {
						        foreach (var r2 in recordsToRefresh)
						        {
						            r2.Refresh(trans);
						        }
						    }
							//Die Masterrecord neu lesen,um die UpdateStati/ Rowversion zu aktualisieren
							MasterRec.Refresh(trans);
						}
						else
						{
							// On failure the last transaction error is reported through destInfo
							// and the transaction is rolled back.
							destInfo.Success = ParserSucess.Failed;
							destInfo.ErrorInfo = trans.ErrorHandler.LastException?.Message;
							trans.Rollback();
						};
					}
				}
				return ok;
			}
			catch (Exception exp)
			{
				// Exceptions, such as a failed connection, mark destInfo failed, are logged, and
				// give false.
				destInfo.Success = ParserSucess.Failed;
				destInfo.ErrorInfo = exp.Message;
				ErrorList.Instance.Add(exp, DalnoNor.MessageStatus.StsError);
				return false;
			}
		}

		public void HandleTableEvents()
		{
			foreach (var rec in RecordSets)
			{
				rec.HandleEvents();
			}
		}

		#endregion

		/// <summary>
		/// Liefert den Wert der gewünschten Variablen
		/// </summary>
		/// <param name="fieldName">Name</param>
		public object GetFieldValue(string fieldName)
		{
			var erg = GetRecordField(fieldName);
			if (erg == null)
			{
				// Dotted terms are split once: for "ADR.NAME.FIRST" the global ADR must be an
				// IRec, and it is asked for "NAME.FIRST". A term without a dot is looked up as a
				// plain global.
				var fieldterm = fieldName.Split('.');
				if (fieldterm.Length <= 1)
				{
					erg = GetGlobal(fieldName);
					return erg;
				}
				var first = GetGlobal(fieldterm[0]);
				if (first == null)
					return null;
				var rec = first as IRec;
				StringBuilder remaining = new StringBuilder();
				for (int i = 1; i < fieldterm.Length; i++)
				{
					if (i > 1)
						remaining.Append("."); //Der gelöschte Punkt muss wieder eingefügt werden
					remaining.Append(fieldterm[i]);
				}

				if (rec == null)
					return null;
				return rec.GetValueIC(remaining.ToString());
			}
			return erg;
		}

		/// <summary>
		/// Neues Datensatz erzeugen
		/// </summary>
		/// <param name="tableName">Tabelle mit der Nummer des Records-Separiert mit:</param>
		/// <param name="parameter">Parameter, falls der Record eine Factory benutzt</param>
		/// <returns></returns>
		public IRec GetNewRecord(string tableName,string parameter)
		{
            // The term is parsed with 1 as the second argument. Without a record number the method
            // gives null.
            var pr = new ParserRecord(tableName, 1);
			if (!pr.RecordNo.HasValue)
				return null;
		    // A matching record set supplies the record; otherwise a global or table of that name
		    // is returned if it is an IRecBase.
		    var recSet = TableNameToRecordSet(pr.Properties[0]);
		    if (recSet != null)
		    {
		        return recSet.GetNewRecord(pr.RecordNo.Value, parameter, true);
		    }
		    return GetVarOrTable(pr.Properties[0]) as IRecBase;
		}

	    public bool DeleteNewRecords(string tableName)
	    {
            var pr = new ParserRecord(tableName, 1);
            // Returns false when no record number is parsed or no record set matches the name.
            if (!pr.RecordNo.HasValue)
                return false;
            var recSet = TableNameToRecordSet(pr.Properties[0]);
            return recSet?.DeleteNewRecords() ?? false;
	    }

		/// <summary>
		/// Schreibt den Wert des Records
		/// </summary>
		/// <param name="pf">Feldinformationen</param>
		/// <param name="finalvalue">Tatsächlicher Wert</param>
		public void WriteRecord(ParserRecord pf, object finalvalue)
		{
			// Terms without a record number are ignored.
			if (!pf.RecordNo.HasValue)
				return;

            var recSet = TableNameToRecordSet(pf.Properties[0]);
            // Uses the record set's record when the name matches one, otherwise a global or table
            // of that name.
            IRecBase rec = recSet != null ? recSet.GetNewRecord(pf.RecordNo.Value, "",false) : GetVarOrTable(pf.Properties[0]) as IRecBase;
            if (rec != null)
			{
				// Mutates pf by dropping its last property before the rest is passed as the
				// sub-path.
				pf.Properties.RemoveAt(pf.Properties.Count - 1);
				if (rec.UpdateSubValue(pf.FieldName, pf.Properties, finalvalue))
				{
					// Only records from a record set are flagged as changed; for globals the value
					// is written but not tracked.
					recSet?.SetChanged(rec);
				}
			}
		}

		/// <summary>
		/// Fügt einen Record ein bzw ersetzt ihn.
		/// </summary>
		/// <param name="rec">Der Record</param>
		public void InsertOrUpdateRecord(IRecBase rec)
		{
			// The record set is chosen by exact runtime type; a record of a derived type finds no
			// set and is ignored.
			var recSet = RecordSets.FirstOrDefault(p => p.GetRecordType() == rec.GetType());
		    if (recSet == null)
				return ;
			var recList = recSet.GetDbList;
			if (recList == null)
				return;
			// The record is added only if neither the same item nor its key is already present. A
			// record still NotSet becomes Created, and the record set receives it through
			// AddClonedRecord.
			if (recList.FindItem(rec)==null && recList.FindByKey(rec.GetKeyId()) == null)
			{
				if (rec.Table == null)
					rec.Table = recSet.GetDbList.Table;
				if (rec.UpdateState == UpdateStates.NotSet)
					rec.UpdateState = UpdateStates.Created;
				recSet.AddClonedRecord(rec);
			}
			// Records that exist and remain NotSet are not flagged as changed.
			if (rec.UpdateState != UpdateStates.NotSet)
				recSet.SetChanged(rec);
		}

		public void DeleteRecord(IRecBase rec)
		{
			var recSet = RecordSets.FirstOrDefault(p => p.GetRecordType() == rec.GetType());
			if (recSet == null)
				return;
            var recList = recSet.GetDbList;
			if (recList == null)
				return;
			var rec2 = recList.FindItem(rec);
			if (rec2 != null)
			{
				// Records never stored (Created or NotSet) are dropped from the list. Stored ones
				// are marked Deleted so the next PostAll removes them from the database.
				if (rec2.UpdateState == UpdateStates.Created || rec2.UpdateState == UpdateStates.NotSet)
					recList.RemoveItem(rec2);
				else
					rec2.UpdateState = UpdateStates.Deleted;
				recSet.SetChanged(rec2);
			}
		}

		public void MarkRecordAsChanged(IRec rec)
		{
			if (rec == null)
				return;
			var recSet = RecordSets.FirstOrDefault(p => p.GetRecordType() == rec.GetType());
			recSet?.SetChanged(rec);
		}

		protected void PrepareLoad(IRecordList recList, IDataTransaction trans)
		{
			// A subscribed parser takes over parameter preparation entirely; without one,
			// PrepareParams runs with no table and returns at once.
			if (parser != null)
			{
				parser.PrepareLoad(recList, trans);
				return;
			}
			PrepareParams(recList, trans);
		}

		/// <summary>
		/// Erzeugt eine arbiträre Roh-Tabelle aus den Select-Daten
		/// </summary>
		/// <param name="table">Tabellen-Felder</param>
		/// <returns></returns>
		private IRecordList GetArbitraryTable(ParserTable table)
		{
			var recList = new RecordList<RecordFields>(DbConn, GetArbitraryTable(Controller.DevInfo.DbLoader.DbVersion, table));
			// Parameter values are set before loading. A failed load gives null instead of a
			// partly loaded list.
			if (table.Parameters != null && table.Parameters.Count > 0)
			{
				foreach (var parserParameter in table.Parameters)
				{
					recList.Table.GetParameterByName(parserParameter.Name).Value = parserParameter.Value;
				}
				// Lesen der Tabelle aus der Datenbank
			}
			if (recList.Load())
			{
				return recList;
			}
			else
				return null;
		}

		protected IParserRecordSet TableNameToRecordSet(string tableName)
		{
			return RecordSets.GetItemByName(tableName);
		}

		protected IEnumerable<IParserRecordSet> GetChangedTables()
		{
			return RecordSets.Where(p => p.IsChanged);
		}

		/// <summary>
		/// Lese die Record-Daten aus
		/// </summary>
		private IRecordList TablenameToRecList(string tableName)
		{
			// A leading "#" forces a record set lookup by the rest of the name. If none matches,
			// the full name, including the "#", goes through the normal lookup below.
			if (tableName.StartsWith("#"))
			{
				var rec = TableNameToRecordSet(tableName.Substring(1));
				if (rec != null)
					return rec.GetDbList;
			}
			// Resolution order is THIS, LOOKUP, named record set, master table, then a global
			// holding a record list.
			switch (tableName.ToUpper())
			{
				case "THIS":
					return ThisTable;

				case "LOOKUP":
                    return LookUp;
			}
            var recList = TableNameToRecordSet(tableName);
			if (recList != null)
			    return recList.GetDbList;
			// The master row is wrapped in a new one-item list that shares the master table
			// description.
			if (masterTable?.Table != null && tableName.EqualsAlpha(masterTable.Table.Name))
			{
				var tempList = new RecordList<IRecBase> { masterTable };
				tempList.Table = masterTable.Table;
				return tempList;
			}
			return GetGlobal(tableName) as IRecordList;
		}

		private IRecordList GetTablewithCondition(IRecordList recList, FilterConditions conditions)
		{
			RecordList<IRecBase> newList = new RecordList<IRecBase>();
			// An empty source list gives null, not an empty list.
			if (recList.Count > 0)
			{
				foreach (var record in recList)
				{
                    // Scanning stops at the first item that is not an IRecBase; records added
                    // before it are kept.
                    var r = record as IRecBase;
                    if (r == null)
						break;
					var erg = true;
					foreach (var filterCondition in conditions)
					{
						erg = ConditionOk(r, filterCondition);
						if (!erg)
							break;
					}
					if (erg)
						newList.Add(r);
				}
				return newList;
			}
			if (newList.Count > 0)
				return newList;
			return null;
		}

		/// <summary>
		/// Lese im Record den gewünschten Wert anhand der Properties aus
		/// </summary>
		/// <param name="feld">Die Property-Struktur</param>
		/// <param name="record">Der Record</param>
		/// <returns>Der aktuelle Wert</returns>
		// ReSharper disable once ParameterHidesMember
		private object GetParserRecordValue(ParserRecord feld, IRecBase record)
		{
			// The first property is the table name, so only the remaining properties form the
			// value path.
			return record.GetValue(feld.Properties.GetRange(1, feld.Properties.Count - 1));
		}

		private bool ConditionOk(IRecBase record, FilterCondition cond)
		{
			var val = record.GetValueIC(cond.Name);
			return cond.IsTrue(val);
		}

		/// <summary>
		/// Liefert bestimmte Block-Felder
		/// </summary>
		/// <param name="term"></param>
		/// <returns></returns>
		private object GetRecordField(string term)
		{
			// CURRENTPAGE is used as the page for parsing the term; it must hold an int, which
			// Prepare guarantees.
			var feld = new ParserRecord(term, (int)GetGlobal("CURRENTPAGE"));
			var master = masterTable;
			// The master row is matched when the upper-cased first property equals the table name
			// exactly.
			if (master?.Table != null && feld.Properties[0].ToUpper().Equals(master.Table.Name)) //Masterrecord
			{
				feld.FieldName = feld.FieldName.ToUpper();
				return GetParserRecordValue(feld, master);
			}
			else
			{
				var tab = GetTable(feld.Properties[0]);
				if (tab != null)
				{
					// A record number inside the list range, with at least one property after the
					// table name, selects that single record.
					if (feld.RecordNo != null && (feld.RecordNo >= 0 && feld.RecordNo < tab.Count && feld.Properties.Count > 1))
					{
						var rec = tab[feld.RecordNo.Value] as IRecBase;
						return GetParserRecordValue(feld, rec);
					}
					else
					{
						// Record number -1 joins the value of every record with newlines, trimming
						// only the end. Two records with "a" and "b" give "a\nb".
						if (feld.RecordNo == -1 && tab.Count > 0) //alle Felder zusammen
						{
							var joined = "";
							foreach (var t in tab)
							{
								var rec = t as IRecBase;
								joined += GetParserRecordValue(feld, rec) + "\n";
							}
							return joined.TrimEnd();
						}
					}
				}
			}
			return null;
		}

		public static TableDescription GetArbitraryTable(DbInfo dbInfo, ParserTable table)
		{
			var erg = new TableDescription(table.TableName)
			{
				AutoGenerateChangeSql = true,
				RecordType = typeof(RecordFields),
				FirstFieldIndex = 0, //=RowVersion nach dem Select
				DbInfo = dbInfo
			};
			var sqlSelect = table.SqlSelect;
			// The select is split at the first case-sensitive "WHERE" found after position 0.
			// "SELECT * FROM T WHERE A=1" gives the select "SELECT * FROM T " and the condition
			// "WHERE A=1".
			if (sqlSelect.IndexOf("WHERE", StringComparison.Ordinal) > 0)
			{
				erg.SqlSelect = sqlSelect.Substring(0, sqlSelect.IndexOf("WHERE", StringComparison.Ordinal));
				erg.SqlCondition = sqlSelect.Substring(sqlSelect.IndexOf("WHERE", StringComparison.Ordinal));
			}
			else
				erg.SqlSelect = sqlSelect;
			if (table.Parameters != null && table.Parameters.Count > 0)
				foreach (var parserParameter in table.Parameters)
				{
					// Every parameter is declared as a string, whatever type its value has.
					erg.Parameters.Add(new SqlParameterData(parserParameter.Name, DbType.String));
				}
			return erg;
		}
	}
}
