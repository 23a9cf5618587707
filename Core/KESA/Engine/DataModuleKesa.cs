using System.Data;
using System.Globalization;
using System.IO;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace KESA.Engine;

/// <summary>
/// The KESA catalogue of boiler and flue makers and types. Its source is one file per table in the
/// data folder's KESA directory (KESAKESSELHERSTELLER.csv ...): UTF-8, ';'-separated, a header line
/// with the columns of the table's SELECT, an empty field is NULL, numbers with '.' or ','.
/// Synchronisieren makes the four tables equal to the files by Id (insert, update, delete) in one
/// transaction and stores the time in the option KESALASTSYNC. A malformed file changes nothing.
/// Notices: 40003/40004 run start/end, 40002 a line (negative: error), 10001 refresh.
/// </summary>
public class DataModuleKesa : DataModulBase, IViewModel
{
	private static readonly Func<DbInfo, TableDescription>[] tabellen =
	[
		TableFactory.GetTableKesaKesselHersteller, TableFactory.GetTableKesaFangHersteller,
		TableFactory.GetTableKesaKesselTypen, TableFactory.GetTableKesaFangTypen,
	];

	public DataModuleKesa(DbController cont) : base(cont)
	{
	}

	public IList<TableDescription> Tabellen => tabellen.Select(p => p(DevInfo.DbLoader.DbVersion)).ToList();

	public string KatalogPfad => Path.Combine(DevInfo.Config.DataPath, "KESA");

	public static string[] GetSpalten(TableDescription table)
	{
		var sql = table.SqlSelect;
		var von = sql.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase) + 6;
		return sql.Substring(von, sql.IndexOf("FROM", StringComparison.OrdinalIgnoreCase) - von)
			.Split(',').Select(p => p.Trim().ToUpper()).ToArray();
	}

	public RecordList<RecKesaZeile> Lade(TableDescription table)
	{
		var list = new RecordList<RecKesaZeile>(DbConn, table);
		list.Load();
		return list;
	}

	private const string KO_LASTSYNC = "KESALASTSYNC";

	/// <summary>The option row that keeps the time of the last sync, or null.</summary>
	private RecKesaZeile LadeLastSync(TableDescription table) => Lade(table).FirstOrDefault(p => KO_LASTSYNC.Equals(p.GetValue("NAME")));

	public string LetzterAbgleich => LadeLastSync(TableFactory.GetTableKesaOptions(DevInfo.DbLoader.DbVersion))?.GetValue("WERT")?.ToString();

	/// <summary>
	/// Reads one catalogue file into rows typed by the table's parameters; every fault is thrown
	/// as an InvalidDataException naming file and line.
	/// </summary>
	public static List<RecKesaZeile> LeseDatei(string fileName, TableDescription table)
	{
		var name = Path.GetFileName(fileName);
		var lines = File.ReadAllLines(fileName).Where(p => p.Trim().Length > 0).ToArray();
		var spalten = GetSpalten(table);
		var kopf = lines.FirstOrDefault()?.Split(';').Select(p => p.Trim().ToUpper()).ToArray() ?? [];
		var fehlt = spalten.Except(kopf).Concat(kopf.Except(spalten)).ToList();
		if (fehlt.Any() || kopf.Distinct().Count() != kopf.Length)
			throw new InvalidDataException($"{name} Zeile 1: Spalten passen nicht ({string.Join(", ", fehlt)})");
		var result = new List<RecKesaZeile>();
		var ids = new HashSet<int>();
		for (var i = 1; i < lines.Length; i++)
		{
			var felder = lines[i].Split(';');
			if (felder.Length != kopf.Length)
				throw new InvalidDataException($"{name} Zeile {i + 1}: {felder.Length} statt {kopf.Length} Felder");
			var rec = new RecKesaZeile { Table = table };
			for (var k = 0; k < kopf.Length; k++)
			{
				try
				{
					rec.Werte[kopf[k]] = Wert(table.GetParameterByName("@" + kopf[k]), felder[k]);
				}
				catch (Exception ex)
				{
					throw new InvalidDataException($"{name} Zeile {i + 1}, {kopf[k]}: {ex.Message}");
				}
			}
			if (rec.Werte["ID"] == null || !ids.Add(rec.Id))
				throw new InvalidDataException($"{name} Zeile {i + 1}: Id fehlt oder doppelt");
			result.Add(rec);
		}
		return result;
	}

	private static object Wert(SqlParameterData param, string text)
	{
		text = text.Trim();
		if (text.Length == 0)
			return null;
		var zahl = text.Replace(',', '.');
		switch (param.DataTyp)
		{
			case DbType.Int32 when int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i): return i;
			case DbType.Int16 when short.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var s): return s;
			case DbType.Single when float.TryParse(zahl, NumberStyles.Float, CultureInfo.InvariantCulture, out var f): return f;
			case DbType.Int32 or DbType.Int16 or DbType.Single: throw new FormatException($"'{text}' ist keine gültige Zahl");
			default:
				if (param.Size > 0 && text.Length > param.Size)
					throw new FormatException($"'{text}' ist länger als {param.Size} Zeichen");
				return text;
		}
	}

	private static bool Gleich(object a, object b, DbType typ)
	{
		if (a == null || b == null)
			return a == null && b == null;
		return typ switch
		{
			DbType.Int32 or DbType.Int16 => Convert.ToInt64(a) == Convert.ToInt64(b),
			DbType.Single => Convert.ToSingle(a) == Convert.ToSingle(b),
			_ => a.ToString().TrimEnd() == b.ToString().TrimEnd(),
		};
	}

	/// <summary>
	/// Returns false when a file was malformed or the database refused a change; then no table is
	/// changed.
	/// </summary>
	public bool Synchronisieren()
	{
		InvokeDataChange(40003, null);
		try
		{
			var aenderungen = new List<RecKesaZeile>();
			var loeschungen = new List<RecKesaZeile>();
			var fehler = false;
			foreach (var table in Tabellen)
			{
				var datei = Path.Combine(KatalogPfad, table.Tablename.ToUpper() + ".csv");
				if (!File.Exists(datei))
				{
					InvokeDataChange(40002, Path.GetFileName(datei) + ": keine Katalogdatei, Tabelle übersprungen");
					continue;
				}
				List<RecKesaZeile> katalog;
				try
				{
					katalog = LeseDatei(datei, table);
				}
				catch (Exception ex) when (ex is InvalidDataException or IOException)
				{
					InvokeDataChange(-40002, ex.Message);
					fehler = true;
					continue;
				}
				var bestand = Lade(table).ToDictionary(p => p.Id);
				var spalten = GetSpalten(table);
				int neu = 0, geaendert = 0;
				foreach (var rec in katalog)
				{
					if (!bestand.TryGetValue(rec.Id, out var alt))
						neu++;
					else if (spalten.All(s => Gleich(rec.Werte[s], alt.Werte[s], table.GetParameterByName("@" + s).DataTyp)))
						continue;
					else
						geaendert++;
					rec.UpdateState = alt == null ? UpdateStates.Inserted : UpdateStates.Modified;
					aenderungen.Add(rec);
				}
				var katalogIds = new HashSet<int>(katalog.Select(k => k.Id));
				var weg = bestand.Values.Where(p => !katalogIds.Contains(p.Id)).ToList();
				weg.ForEach(p => p.UpdateState = UpdateStates.Deleted);
				loeschungen.InsertRange(0, weg);
				InvokeDataChange(40002, $"{table.Tablename.ToUpper()}: {katalog.Count} im Katalog, {neu} neu, {geaendert} geändert, {weg.Count} gelöscht");
			}
			if (fehler)
			{
				InvokeDataChange(-40002, "Abgleich abgebrochen: fehlerhafte Katalogdatei, keine Änderungen gespeichert");
				return false;
			}
			using (var conn = DbConn.OpenDataConnection())
			using (var trans = conn.GetDataTransaction())
			{
				// Makers before types on insert, types before makers on delete.
				if (!aenderungen.Concat(loeschungen).All(trans.PostUpdates) || !StoreLastSync(trans))
				{
					trans.Rollback();
					InvokeDataChange(-40002, "Fehler beim Speichern: " + trans.LastException?.Message);
					return false;
				}
				trans.Commit();
			}
			InvokeDataChange(40002, "Abgleich beendet");
			return true;
		}
		finally
		{
			InvokeDataChange(10001, this);
			InvokeDataChange(40004, null);
		}
	}

	private bool StoreLastSync(IDataTransaction trans)
	{
		var table = TableFactory.GetTableKesaOptions(DevInfo.DbLoader.DbVersion);
		var rec = LadeLastSync(table);
		if (rec == null)
		{
			rec = new RecKesaZeile { Table = table, UpdateState = UpdateStates.Inserted };
			rec.Werte["NAME"] = KO_LASTSYNC;
			rec.Werte["ID"] = GetNextId(trans);
		}
		else
			rec.UpdateState = UpdateStates.Modified;
		rec.Werte["WERT"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		return trans.PostUpdates(rec);
	}
}
