/*
 * Checks that ErrorList writes two adds of the same exception to a Log_*.txt file in a fresh
 * directory set on ErrorLogger, and to an Entries_*.xml file. The text must show the message and a
 * second repetition, while the XML must deserialize to one entry with count 1.
 */
using System.Xml.Serialization;
using BraneRa;
using Xunit;

namespace Tests;

public class CrashLogTests
{
	[Fact]
	public void AddedExceptionIsSavedToTheLogFileAndReadBack()
	{
		// A new GUID-named directory per run lets Single() on the Log_ and Entries_ patterns find
		// only this run's files.
		var dir = Path.Combine(Path.GetTempPath(), "crashlog-" + Guid.NewGuid().ToString("N"));
		ErrorLogger.SetLogDirectory(dir);
		var log = new ErrorList();

		log.Add(new InvalidOperationException("Verbindung verloren"));
		log.Add(new InvalidOperationException("Verbindung verloren"), DalnoNor.MessageStatus.Warning);
		log.SaveToFile();

		var text = File.ReadAllText(Directory.GetFiles(dir, "Log_*.txt").Single());
		Assert.Contains("Verbindung verloren", text);
		Assert.Contains("Wiederholung #2", text);
		using var reader = new StreamReader(Directory.GetFiles(dir, "Entries_*.xml").Single());
		var entries = (List<DalnoNor>)new XmlSerializer(typeof(List<DalnoNor>)).Deserialize(reader);
		var entry = Assert.Single(entries);
		Assert.Equal("Verbindung verloren", entry.Message);
		Assert.Equal(1, entry.Cnt);
	}
}
