/*
 * Describes one database table for SQL work. It holds select, insert, update and delete text,
 * filters, parameters, paging values and linked sub and detail tables, and assembles the final
 * query from them. When no select text was set and AutoGenerateSelectSql is true, SqlSelect is
 * produced lazily by the ISqlGenerator. SelectQuery then appends the condition built from
 * SqlCondition and Filter, the order clause, and a row limit whose form depends on DbInfo.Mobile.
 * RemoveField edits all stored SQL text to drop a column.
 */
using System.Text;
using LorleVel;

namespace MeldaVex.DBConnection;


public class TableDescription
{
	private Dictionary<string, TableDescription>? detailTables;
	private string? sqlSelect;
	private short? tableId;
	private Dictionary<string, TableDescription>? subTables;
	private IList<SqlParameterData> parameters;

	public TableDescription(string name)
	{
		Name = name;
		Tablename = name;
		this.parameters = new List<SqlParameterData>();
		this.SqlExecute = new List<SqlExecute>();
		Filter = new NamedItemCollection<WhereCondition>();
	}

	/// <summary>
	/// A shallow copy, so the SqlExecute list, the parameters and the sub and detail dictionaries
	/// stay shared with the original. Only Filter gets a new collection, so filters added to the
	/// copy leave this instance unchanged.
	/// </summary>
	public TableDescription GetCopy()
	{
		TableDescription? copy = this.MemberwiseClone() as TableDescription;
		if (copy == null)
		{
			return null;
		}
		copy.Filter = new NamedItemCollection<WhereCondition>();
		foreach (WhereCondition f in Filter)
		{
			copy.Filter.Add(f);
		}
		return copy; 
	}

	public void AddSubTable(TableDescription subTable)
	{
		if (SubTables == null) { this.subTables = new Dictionary<string, TableDescription>(); }
		// Dictionary.Add throws on a duplicate Name, so each sub or detail table name can be added
		// only once.
		SubTables?.Add(subTable.Name, subTable);
	}

	public void AddDetailTable(TableDescription detailTable)
	{
		if (this.detailTables == null) { this.detailTables = new Dictionary<string, TableDescription>(); }
		detailTables.Add(detailTable.Name, detailTable);
	}

	/// <summary>
	/// Reading SqlSelect here may first generate it. SqlOrder and every SqlExecute command are
	/// rewritten as well.
	/// </summary>
	public void RemoveField(string fieldName)
	{
		this.SqlSelect = GetSqlWithoutField(this.SqlSelect, fieldName);
		this.SqlOrder = GetSqlWithoutField(this.SqlOrder, fieldName);
		foreach (SqlExecute sqlExecute in SqlExecute)
		{
			sqlExecute.Command = GetSqlWithoutField(sqlExecute.Command, fieldName);
		}
	}

	private string GetSqlWithoutField(string sql, string fieldName)
	{
		if (string.IsNullOrEmpty(sql) || string.IsNullOrEmpty(fieldName)) { return sql; }
		if (sql.IndexOf(fieldName, StringComparison.InvariantCultureIgnoreCase) < 0) { return sql; }
		string[] splitted = sql.Split(',');
		StringBuilder sb = new StringBuilder();
		int index = 0;
		bool multilineCopy = true;
		foreach (string s in splitted)
		{
			int j = s.IndexOf(fieldName, StringComparison.InvariantCultureIgnoreCase);
			string copy;
			// Because of &&, index is counted only while multilineCopy is true. A part left empty
			// passes its own comma decision on to the next part, so dropping the first item gives
			// the next one no leading comma.
			bool appendComma = multilineCopy && index++ > 0;
			multilineCopy = true;
			if (j >= 0)
			{
				int k = fieldName.Length;
				string rest = s.Substring(j + k).Replace('\t', ' ').Replace("\r\n", " ").Trim();
				if (rest.StartsWith("="))
				{
					int c = rest.IndexOf("@", StringComparison.InvariantCultureIgnoreCase);
					if (c < 0) { c = rest.Length - rest.Substring(1).TrimStart().Length; }
					int a = rest.IndexOf(" ", c, StringComparison.InvariantCultureIgnoreCase);
					rest = a < 0 ? "" : rest.Substring(a);
					multilineCopy = false;
				}
				if (j > 0 && s[j - 1] == '@') { j--; }
				int i = rest.IndexOf("WHERE", StringComparison.InvariantCultureIgnoreCase);
				if (i < 0) { i = rest.IndexOf("FROM", StringComparison.InvariantCultureIgnoreCase); }
				if (i < 0) { i = rest.IndexOf(")", StringComparison.InvariantCultureIgnoreCase); }
				if (i >= 0)
				{
					appendComma = false;
					copy = s.Substring(0, j) + " " + rest;
				}
				else
				{
					copy = s.Substring(0, j);
				}
			}
			else
			{
				copy = s;
			}
			if (!string.IsNullOrEmpty(copy.Trim()))
			{
				sb.Append((appendComma ? ", " : " ") + copy);
			}
			else
			{
				multilineCopy = appendComma;
			}
		}
		return sb.ToString();
	}

	public bool IgnoreFillErrors { get; set; }
	public bool AutoLoad { get; set; }
	public bool AutoGenerateChangeSql { get; set; } = true;
	public bool AutoGenerateSelectSql { get; set; } = true;
	public DbInfo DbInfo { get; set; }
	public int Limit { get; set; }
	public int Offset { get; set; }

	/// <summary>
	/// With Offset 20 and Limit 10 this yields "20,10"; with Offset 0 it yields only "10".
	/// </summary>
	private string offlimit
	{
		get
		{
			if (Offset != 0) { return Offset.ToString() + "," + Limit.ToString(); }
			return Limit.ToString() ?? "";
		}
	}
	public bool ParameterCreated { get; set; }
	public bool AutoPostSubRecords { get; set; }

	public ISqlGenerator SqlGenerator { get; set; }
	public Type RecordType { get; set; }
	public int FirstFieldIndex { get; set; }
	public string FirstFieldName { get; set; }
	public string FieldPrefix { get; set; }
	public string Tablename { get; set; }
	public string Name { get; set; }
	public short TableId
	{
		// An explicitly set value wins; otherwise the generator's TableId is used, and 0 when
		// there is no generator.
		get { return tableId ?? SqlGenerator?.TableId ?? 0; }
		set { tableId = value; }
	}
	public string PrimaryKey { get; set; }
	public bool SuppressChangeLog { get; set; }

	public object Tag { get; set; }

	public Dictionary<string, TableDescription>? SubTables
	{
		get { return subTables; }
	}

	public TableDescription? GetDetailTable(string tableName)
	{
		// Exact, case-sensitive key match. Returns null when the name is absent or no detail table
		// was added.
		return this.detailTables?.FirstOrDefault(p => p.Key.Equals(tableName)).Value;
	}
	public IList<SqlParameterData> Parameters
	{
		get { return this.parameters; }
	}

	public NamedItemCollection<WhereCondition> Filter { get; private set; }

	/// <summary>
	/// Takes the generator's parameter list and adds any earlier parameter whose name, ignoring
	/// case, the generator did not produce. Without a generator only ParameterCreated changes.
	/// </summary>
	public void CreateParameter()
	{
		ParameterCreated = true;
		if (this.SqlGenerator != null)
		{
			IList<SqlParameterData> p = this.SqlGenerator.CreateParameters();
			foreach (SqlParameterData param in this.Parameters)
			{
				if (!p.Any(p => p.Name.Equals(param.Name, StringComparison.InvariantCultureIgnoreCase))) { p.Add(param); }
			}
			this.parameters = p;
		}
	}

	/// <summary>
	/// Looks up an existing parameter by name, ignoring case. Otherwise it asks the generator for a
	/// new one and stores it, so later lookups find it. Returns null when there is no generator.
	/// </summary>
	public SqlParameterData GetParameterByName(string name)
	{
		foreach(SqlParameterData p in this.Parameters)
		{
			if (p.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase)) { return p; }
		}
		SqlParameterData? created = this.SqlGenerator?.CreateParameter(name);
		if (created != null)
		{
			this.Parameters.Add(created);
		}
		return created;
	}

	/// <summary>
	/// Backed by the SqlExecute entry with state Inserted and Order 0. Reading gives "" if that
	/// entry is absent; writing updates it or inserts a new one at the front. SqlDelete and
	/// SqlUpdate behave the same for Deleted and Modified.
	/// </summary>
	public string SqlInsert
	{
		get
		{
			SqlExecute? s = this.SqlExecute.FirstOrDefault(p => p.State==UpdateStates.Inserted && p.Order==0);
			if (s != null) { return s.Command; }
			return "";
		}
		set 
		{
			SqlExecute? s = this.SqlExecute.FirstOrDefault(p => p.State == UpdateStates.Inserted && p.Order == 0);
			if (s != null)
			{
				s.Command = value;
			}
			else
			{
				this.SqlExecute.Insert(0, new SqlExecute
				{
					State = UpdateStates.Inserted,
					Order = 0,
					Command = value,
				});
			}
		}
	}

	public string SqlDelete
	{
		get
		{
			SqlExecute? s = this.SqlExecute.FirstOrDefault(p => p.State == UpdateStates.Deleted && p.Order == 0);
			if (s != null) { return s.Command; }
			return "";
		}
		set 
		{
			SqlExecute? s = this.SqlExecute.FirstOrDefault(p => p.State == UpdateStates.Deleted && p.Order == 0);
			if (s != null) { s.Command = value; } else { this.SqlExecute.Insert(0, new SqlExecute { State = UpdateStates.Deleted, Order = 0, Command = value }); }
		}	
	}
	public string SqlUpdate
	{
		get 
		{
			SqlExecute? s = this.SqlExecute.FirstOrDefault(p => p.State == UpdateStates.Modified && p.Order == 0);
			if (s != null) { return s.Command; }
			return "";
		}
		set 
		{
			SqlExecute? s = SqlExecute.FirstOrDefault(p => p.State == UpdateStates.Modified && p.Order == 0);
			if (s != null) { s.Command = value; } else { this.SqlExecute.Insert(0, new SqlExecute { State = UpdateStates.Modified, Order = 0, Command = value }); }
		}
	}
	public string SqlSelect
	{
		get 
		{
			// Generated text is cached, so later generator changes only take effect after
			// SqlSelect is set to null or empty.
			if (string.IsNullOrEmpty(this.sqlSelect))
			{
				if (AutoGenerateSelectSql && this.SqlGenerator != null)
				{
					this.sqlSelect = SqlGenerator.GetSqlSelect();
				}
			}
			return this.sqlSelect; 
		}
		set { this.sqlSelect = value; }
	}
	public string SqlCondition { get; set; }
	public string RefreshCondition { get; set; }

	public string RefreshQuery
	{
		get 
		{ 
			// Without a RefreshCondition, a row is reloaded through the Id parameter.
			return this.SqlSelect + "  " + (string.IsNullOrEmpty(RefreshCondition) ? "WHERE ID=@Id" : RefreshCondition); 
		}
	}

	public string SqlOrder { get; set; }

	public string SelectQuery
	{
		get
		{
			// Limit 0 means no row limit. With DbInfo present and Mobile false, the limit becomes
			// "FIRST n" after SELECT, which also upper-cases the whole select text. Otherwise "
			// LIMIT " plus offlimit is appended, for example " LIMIT 20,10".
			if (Limit == 0) { return this.SqlSelect + "  " + GetSelectCondition() + " " + this.SqlOrder; }
			if (!(DbInfo?.Mobile ?? true)) 
			{ 
				return this.SqlSelect.ToUpper().Replace("SELECT ", "SELECT FIRST " + Limit.ToString() + " ") + "  " + GetSelectCondition() + " " + this.SqlOrder; 
			}
			return this.SqlSelect + "  " + GetSelectCondition() + " " + this.SqlOrder + " LIMIT " + offlimit;

		}

	}

	private string GetSelectCondition()
	{
		// SqlCondition is used as is, so any WHERE must be part of it. Filter conditions, one per
		// line and joined with AND, follow it after " AND ", or get their own " WHERE " when
		// SqlCondition is empty.
		if (string.IsNullOrEmpty(SqlCondition) && !Filter.Any()) { return ""; };
		if (!Filter.Any()) { return SqlCondition; };
		StringBuilder sb = new StringBuilder();
		int idx = 0;
		foreach (WhereCondition f in Filter)
		{
			if (idx++ > 0) { sb.AppendLine("AND " + f.Condition); }
			else sb.AppendLine(f.Condition);
		}
		if (!string.IsNullOrEmpty(SqlCondition))
		{
			return SqlCondition + " AND " + sb?.ToString();
		}
		else
		{
			return " WHERE " + sb?.ToString();
		}
	}

	/// <summary>
	/// Holds commands by update state and order; the SqlInsert, SqlUpdate and SqlDelete properties
	/// read and write its order-0 entries.
	/// </summary>
	public List<SqlExecute> SqlExecute { get; }

}
