/*
 * Checks that the KESA data module's sync makes its tables match CSV catalogue files. Each test
 * works on a catalogue folder filled from the katalog directory beside this source, and the
 * original folder is put back afterwards. Tables and files are compared row by row as normalized
 * text, and the controller's change notices are collected for the assertions.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using JALVORO.Config;
using KESA.Controller;
using KESA.Engine;
using KESA.View;
using Xunit;

namespace Tests.Kesa;

/// <summary>
/// Needs the database of `./start.sh --services`. The catalogue files (katalog/ beside this file) are put into the
/// data folder's KESA directory, which is restored afterwards; the four KESA tables end up equal to them.
/// </summary>
public class KesaSyncTests : IDisposable
{
	private readonly ControllerKesa ctrl = new(new PlattformAdapterWinchim(), new ViewGeneratorKesa());
	private readonly List<(int Id, string Text)> notices = [];
	private readonly DataModuleKesa data;
	private readonly string backup = Path.Combine(Path.GetTempPath(), "kesa-" + Guid.NewGuid().ToString("N"));

	/// <summary>
	/// An existing catalogue folder is moved aside, so Dispose can delete the test copy and move
	/// the original back; the notice handler is attached before any sync runs.
	/// </summary>
	public KesaSyncTests()
	{
		data = (DataModuleKesa)ctrl.GetViewModel(0);
		ctrl.OnNotifyChange += (_, e) => notices.Add((e.ChangeId, e.Parameter?.ToString()));
		if (Directory.Exists(data.KatalogPfad))
			Directory.Move(data.KatalogPfad, backup);
		Directory.CreateDirectory(data.KatalogPfad);
		foreach (var file in Directory.GetFiles(Path.Combine(Here(), "katalog")))
			File.Copy(file, Path.Combine(data.KatalogPfad, Path.GetFileName(file)));
	}

	public void Dispose()
	{
		Directory.Delete(data.KatalogPfad, true);
		if (Directory.Exists(backup))
			Directory.Move(backup, data.KatalogPfad);
	}

	/// <summary>
	/// CallerFilePath supplies this source file's path at compile time, so the katalog folder is
	/// found beside the source, not beside the build output.
	/// </summary>
	private static string Here([CallerFilePath] string path = null) => Path.GetDirectoryName(path);

	private string Datei(string table) => Path.Combine(data.KatalogPfad, table + ".csv");

	/// <summary>
	/// Makes file values and table values comparable: null becomes empty, strings lose trailing
	/// spaces, and numbers print with at most three decimals, so 32.500 becomes 32.5.
	/// </summary>
	private static string Norm(object v) => v switch
	{
		null => "",
		string s => s.TrimEnd(),
		_ => Convert.ToDecimal(v).ToString("0.###", CultureInfo.InvariantCulture),
	};

	/// <summary>
	/// Rows are ordered by Id, and each becomes its columns' normalized values joined with ';'.
	/// </summary>
	private static IEnumerable<string> Rows(IEnumerable<RecKesaZeile> rows, string[] spalten) =>
		rows.OrderBy(r => r.Id).Select(r => string.Join(";", spalten.Select(s => Norm(r.Werte[s]))));

	private void AssertTablesEqualFiles()
	{
		foreach (var table in data.Tabellen)
		{
			var spalten = DataModuleKesa.GetSpalten(table);
			Assert.Equal(Rows(DataModuleKesa.LeseDatei(Datei(table.Tablename.ToUpper()), table), spalten), Rows(data.Lade(table), spalten));
		}
	}

	[Fact]
	public void SyncMakesTheTablesEqualToTheCatalogueFilesByInsertUpdateAndDelete()
	{
		Assert.True(data.Synchronisieren());
		AssertTablesEqualFiles();

		var lines = File.ReadAllLines(Datei("KESAKESSELTYPEN")).ToList();
		lines.RemoveAll(l => l.StartsWith("11;"));
		// One row removed, one changed and one added, which the notice reports as 1 neu, 1
		// geändert and 1 gelöscht.
		lines[lines.FindIndex(l => l.StartsWith("10;"))] = "10;1;1;Vitodens 200-W B2HF;1;2;32,5;1;55.5;W;80;2019;Brennwert";
		lines.Add("30;3;1;Logamax plus GB192i;1;2;25;1;50;W;80;2020;");
		File.WriteAllLines(Datei("KESAKESSELTYPEN"), lines);
		notices.Clear();

		Assert.True(data.Synchronisieren());
		AssertTablesEqualFiles();
		Assert.Contains((40002, "KESAKESSELTYPEN: 3 im Katalog, 1 neu, 1 geändert, 1 gelöscht"), notices);
		Assert.Contains((40002, "KESAKESSELHERSTELLER: 3 im Katalog, 0 neu, 0 geändert, 0 gelöscht"), notices);
		Assert.NotNull(data.LetzterAbgleich);
	}

	[Fact]
	public void MalformedFileIsReportedAndNoTableIsChanged()
	{
		Assert.True(data.Synchronisieren());
		File.AppendAllText(Datei("KESAKESSELHERSTELLER"), "9;NEU;Neuer Hersteller;;;\n");
		File.AppendAllText(Datei("KESAFANGTYPEN"), "300;2;x;Falsch\n");
		notices.Clear();

		// One bad line fails the whole run: the file, the line and the field counts come in a
		// negative notice, manufacturer row 9 is not written, and 40004 is the last notice.
		Assert.False(data.Synchronisieren());

		Assert.Contains((-40002, "KESAFANGTYPEN.csv Zeile 5: 4 statt 21 Felder"), notices);
		Assert.DoesNotContain(data.Lade(data.Tabellen[0]), r => r.Id == 9);
		Assert.Equal(40004, notices.Last().Id);
	}
}
