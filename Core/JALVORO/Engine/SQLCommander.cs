/*
 * Converts one recorded change, which carries XML for a single table, into SQL commands in
 * SqlCommands and sets applyState. Initialize maps the record state to a change kind and lets
 * SQLHelperFKSolver collect substitutions and possibly alter that kind. It then calls
 * CreateSQLCommand, which parses the XML, builds the statement text with the Define helpers and
 * attaches parameters. For mobile users an insert or update is sent as an INSERT OR IGNORE
 * followed by an UPDATE. Virtual members let subclasses change the table id, table name, condition
 * and column filters.
 */
using System;
using System.Text;
using BraneRa;
using System.Linq;
using LorleVel;
using System.Collections.Generic;
using WINExtensions;
using QuaneNo.Base;
using MeldaVex;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.SQLCommFolder;

namespace JALVORO.Engine
{
    internal class SQLCommander : SQLCommanderBase
    {
	    private readonly DbSchema dbSchema;
	    private readonly int tableId;
	    private readonly DbTableInfo currentTable;

        /// <summary>
        /// GetTableId is virtual and runs here before any subclass constructor body. The table id
        /// it returns selects the DbTableInfo that is later handed to the XML parser.
        /// </summary>
        protected SQLCommander(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema): base(record, devInfo)
		{
			MobOpt = mobileOptions;
			
			this.dbSchema = dbSchema;
			this.tableId = GetTableId(record);
			currentTable = dbSchema.GetCurrentTable(tableId);
			
            SqlCommands.Clear();
        }

        protected virtual short GetTableId(RecordChange record)
        {
	        return record.Tabid;
        }

        protected DbTableInfo CurrentTable { get { return currentTable; } }

		protected short MobOpt { get; }

		public static SQLCommander NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
		{
			SQLCommander commander = new SQLCommander(record, devInfo, mobileOptions, dbSchema);
			commander.Initialize(record);
			return commander;
		}

		protected RecordAnwender GetSender(RecordChange record)
		{
			int? idRange = EAnwender.IdRangeFromId(record.Id);
			return DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Idrange == idRange);
		}

		protected void Initialize(RecordChange record)
		{
			// Only the last decimal digit of State counts, read as bit flags in the order delete,
			// insert, update. The value 5 is tested first because it would otherwise match the
			// delete bit. Example: State 17 gives 7, which is a delete if SQLDeleteRules agrees
			// and otherwise nothing; 13 gives 3, an Insert; 12 gives an Update; 0 or 8 do nothing.
			int flags = record.State % 10;
			UpdateStates updState;
			if (flags == 5)
			{
				updState = UpdateStates.DoNothing;
			}
			else if ((flags & 4) == 4)
			{
				updState = SQLDeleteRules.DoDelete(DevInfo.DbLoader, record) ? UpdateStates.Delete : UpdateStates.DoNothing;
			}
			else if ((flags & 1) == 1)
			{
				updState = UpdateStates.Insert;
			}
			else if ((flags & 2) == 2)
			{
				updState = UpdateStates.Update;
			}
			else
			{
				updState = UpdateStates.DoNothing;
			}

			// collect field substitution
			var substitutions = SQLHelperFKSolver.GetFieldSubstitutions(record);

			// Update State kann sich hier durch primary key violation in den Zustand <insert-only-if-not-exists> ändern
			updState = SQLHelperFKSolver.CheckPrimaryViolation(record, updState);

            // Only an XML parse failure marks a syntax error. Otherwise the base class decides the
            // apply state, even when no command was produced.
            applyState = CreateSQLCommand(updState, record.Data, record.Referenzid, substitutions) ?
	            this.CheckApplyState(record) : ApplyMode.SyntaxErrorXml;
		}

        // ReSharper disable once VirtualMemberNeverOverridden.Global
        protected virtual bool CreateSQLCommand(UpdateStates updState, string data, int? key, IList<SqlParameterData> substitutions)
        {
	        // construct DataParser and check if XML was correct
	        var parser = new XmlDataRecord(currentTable, null, data, substitutions);
	        if (!parser.XmlOk)
		        return false;

	        // Create SQL Commands
	        if (!InternalHandleFields(parser, key))
		        return true;

			// For mobile users, insert, insert-or-update and update run two passes: an INSERT OR
			// IGNORE that adds a missing row, then an UPDATE that writes the values. This way the
			// values land whether or not the row existed.
			bool isUpsert = DevInfo.DbLoader.DieserAnwender.IsMobile 
			                && (updState == UpdateStates.Insert || updState == UpdateStates.InsertOrUpdate || updState == UpdateStates.Update);

	        for (int i=0; i < (isUpsert ? 2 : 1); ++i)
	        {
		        UpdateStates state = !isUpsert ? updState : i == 0 ? UpdateStates.Insert : UpdateStates.Update;

		        // True means there is nothing to send, for example no usable columns. Delete
		        // leaves it false and so always yields a command, while do-nothing sets it true.
		        bool returnValue = false;
		        StringBuilder str = new StringBuilder();

				switch (state)
				{
					case UpdateStates.Update:
						str.AppendLine("UPDATE " + GetTableName(parser) + " SET ");
						returnValue = DefineUpdateColumns(str, parser);
						DefineCondition(str, key, parser);
						break;
					case UpdateStates.Insert:
						// Nulls are left out of this INSERT. In the mobile two-pass case the
						// following UPDATE still writes them, since IsUpdateable ignores the
						// value.
						str.AppendLine((isUpsert ? "INSERT OR IGNORE INTO " : "INSERT INTO ") + GetTableName(parser));
						returnValue = DefineInsertColumns(str, parser, false, false);
						str.AppendLine("VALUES");
						DefineInsertColumns(str, parser, true, false);
						break;
					// Reached only for non-mobile users, because mobile users are mapped to Insert
					// and Update above; nulls are kept in this statement.
					case UpdateStates.InsertOrUpdate:
                        // Mobiles Upsert true... nicht doppelt insert versenden !!!!! 
                        str.AppendLine(DevInfo.DbLoader.DieserAnwender.IsMobile ? "INSERT OR IGNORE INTO " : "UPDATE OR INSERT INTO " + GetTableName(parser));
						returnValue = DefineInsertColumns(str, parser, false, true);
						str.AppendLine("VALUES");
						DefineInsertColumns(str, parser, true, true);
						SQLHelperFKSolver.DefineMatchingColums(str, GetTableName(parser).ToUpperInvariant());
						break;
					case UpdateStates.Delete:
						str.AppendLine("DELETE FROM " + GetTableName(parser));
						DefineCondition(str, key, parser);
						break;
					default:
						returnValue = true;
						break;
				}

		        if (!returnValue)
		        {
			        // Parameters cover every value in the parser list, even fields that the
			        // filters left out of the statement text.
			        SqlCommand cmd = new SqlCommand(str.ToString());
			        LoadCommandParams(parser, cmd);
			        SqlCommands.Add(cmd);
		        }
	        }
	        
			return true;
        }

		/// <summary>
		/// Copies each value into a new parameter. Sets the inherited containsCurrentDay flag when
		/// a date value is at or before the coming midnight: a value from today at 23:00 sets it,
		/// one from tomorrow at 08:00 does not.
		/// </summary>
		protected void LoadCommandParams(XmlDataRecord parser, SqlCommand cmd)
        {
            foreach (SqlParameterData pair in parser.Valuelist)
            {
	            if (MhConvert.IsDateType(pair.DataTyp))
	            {
		            DateTime? val = MhConvert.AsDateTime(pair.Value) as DateTime?;
		            if (val != null)
		            {
			            // encrypted dates are stored in the jalvoro db... avoid to insert a next date
			            if (val <= DateTime.Today.AddDays(1))
				            containsCurrentDay = true;
		            }

	            }
                cmd.Parameters.Add(new SqlParameterData(pair.Name, pair.DataTyp, pair.Size, pair.Value));
            }
        }

		// ReSharper disable once VirtualMemberNeverOverridden.Global
		protected virtual bool InternalHandleFields(XmlDataRecord parser, int? key)
        {
	        return true;
        }

		// ReSharper disable once VirtualMemberNeverOverridden.Global
		protected virtual string GetTableName(XmlDataRecord parser)
        {
			return parser.TableName;
        }

		/// <summary>
		/// Writes the insertable fields in parentheses, as column names or, with asParam, as @
		/// parameters, and returns true when none qualified. With fields A and B the text is "(",
		/// "A ,", "B ,"; the last comma in the buffer is then removed and ")" added. An empty list
		/// returns right after "(", and the caller then drops the text.
		/// </summary>
		private bool DefineInsertColumns(StringBuilder str, XmlDataRecord parser, bool asParam, bool insertOrUpdate)
		{
			str.AppendLine("(");
			var returnValue = true;

			if (parser.Valuelist.IsEmpty())
				return true;

			foreach (SqlParameterData pair in parser.Valuelist)
			{
				if (IsInsertable(pair, insertOrUpdate))
				{
					str.AppendLine((asParam ? "@" : "") + pair.Name + " ,");
					returnValue = false;
				}
			}

			int lastCommaIndex = str.ToString().LastIndexOf(',');
			if (lastCommaIndex > 0)
				str.Remove(lastCommaIndex, 1);
			str.AppendLine(")");
			return returnValue;
		}

		// ReSharper disable once VirtualMemberNeverOverridden.Global
		protected virtual void DefineCondition(StringBuilder str, int? key, XmlDataRecord parser)
		{
			if (key == null)
				str.AppendLine("WHERE ID IS NULL");
			else
				str.AppendLine("WHERE ID = " + key);
		}

		protected bool DefineUpdateColumns(StringBuilder str, XmlDataRecord parser)
		{
			var returnValue = true;

			if (parser.Valuelist.IsEmpty())
				return true;

			foreach (SqlParameterData pair in parser.Valuelist)
			{
				if (IsUpdateable(pair))
				{
					str.AppendLine(pair.Name + "=@" + pair.Name + " ,");
					returnValue = false;
				}
			}
			int lastCommaIndex = str.ToString().LastIndexOf(',');
			if (lastCommaIndex > 0)
				str.Remove(lastCommaIndex, 1);
			return returnValue;
		}

		// ReSharper disable once VirtualMemberNeverOverridden.Global
		protected virtual bool IsInsertable(SqlParameterData dataPair, bool insertOrUpdate)
		{
			if (dataPair.IsDbField == false)
				return false;

			// dBatch fails if someone try to insert a null value
			if (!insertOrUpdate && dataPair.Value == null)
				return false;

			return true;
		}

		// ReSharper disable once VirtualMemberNeverOverridden.Global
		protected virtual bool IsUpdateable(SqlParameterData dataPair)
		{
			return dataPair.IsDbField;
		}

    }
}
