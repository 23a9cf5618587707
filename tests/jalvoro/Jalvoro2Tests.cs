using System.Diagnostics;
using System.Runtime.CompilerServices;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using JALVORO.Engine.Service;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;
using Xunit;

namespace Tests;

/// <summary>Device names and the programs the service starts, through ControllerServer (issue 14).</summary>
[Collection("Jalvoro")]
public class Jalvoro2Tests : JalvoroTestBase, IDisposable
{
	private SyncServiceServer service;

	/// <summary>Runs the action with the service running and waits for the sync it starts to end ("Sync ruhend").</summary>
	private void WithService(Action action)
	{
		var ended = 0;
		var sh = (StatusEventHandler)Ctrl.DataProvider.GetDataModul("StatusEventHandler");
		StatusChangedEventHandler idle = (_, e) => { if (e.MessId == 2001) Interlocked.Increment(ref ended); };
		sh.StatusChanged += idle;
		Ctrl.RunApplication();
		service = (SyncServiceServer)Views.Service;
		Assert.True(Wait(() => ended > 0, 60), "no sync ended");
		ended = 0;
		action();
		Assert.True(Wait(() => ended > 0, 60), "no sync ended");
		sh.StatusChanged -= idle;
	}

	public new void Dispose()
	{
		service?.Stop();
		for (var i = 0; service != null && i < 30; i++, Thread.Sleep(100)) service.StartStopTimer(false);
		base.Dispose();
	}

	[Fact]
	public void NewDeviceUnderAUsedNameIsRefused()
	{
		HandleActionResult result = null;
		WithService(() => Ctrl.HandleAction(ActionId.FullSyncRequired, new FullSyncParams { SyncArt = FullSyncParams.Syncart.InsertDevice, DeviceKey = "WINDOWS", SelectedClients = [new RecordAnwender { Name = "JVDEV" }] }, ref result));
		Assert.False(result.IsSuccess);
		Assert.Contains("Fehler beim Anlegen des Clients JVDEV", result.Message);
		Assert.Equal("5", Scalar("SELECT TYP FROM ANWENDER WHERE NAME='JVDEV'"));
	}

	/// <summary>The dialog gives an empty tariff filter as "", the device's file has none: only real changes are sent.</summary>
	[Fact]
	public void DeviceSettingsSendOnlyChangedValues()
	{
		var dir = Directory.CreateDirectory(Path.Combine(Ctrl.DevInfo.Config.DataPath, "CONF", "JVDEV"));
		File.WriteAllText(Path.Combine(dir.FullName, "Settings.xml"), "<?xml version=\"1.0\"?>\n<RecordSettings><BildQualitaet>50</BildQualitaet></RecordSettings>");
		var before = DeviceFiles("JVDEV", "*.acc").ToList();
		string[] sent = [];
		try
		{
			var dm = new JALVORO.Engine.ViewModels.DataModulDeviceSettings(Ctrl, "JVDEV");
			dm.Settings.FilterNrTarife = "";
			dm.Settings.EditPreise = true;
			Assert.True(dm.SaveSettings());
			sent = DeviceFiles("JVDEV", "*.acc").Except(before).ToArray();
			Assert.Equal(new[] { "ChangeSetting:EditPreise=True" }, File.ReadAllLines(Assert.Single(sent)));
		}
		finally
		{
			dir.Delete(true);
			foreach (var file in sent) File.Delete(file);
		}
	}
}

/// <summary>The programs the service starts (FillPdf, PDFManager) are built into the folder JALVORO looks for them in: its own.</summary>
public class JalvoroProgramsTests
{
	private static string TargetPath(string project, [CallerFilePath] string source = "")
	{
		var root = Path.GetDirectoryName(source);
		while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root);
		using var p = Process.Start(new ProcessStartInfo("dotnet", $"msbuild {root}/{project} -getProperty:TargetPath") { UseShellExecute = false, RedirectStandardOutput = true });
		var path = p!.StandardOutput.ReadToEnd().Trim();
		p.WaitForExit();
		return path;
	}

	[Fact]
	public void FillPdfAndPdfManagerAreBuiltBesideJalvoro()
	{
		var dir = Path.GetDirectoryName(TargetPath("014_JALVORO/JALVORO.csproj"));
		Assert.Equal(Path.Combine(dir, "FillPdf.exe"), TargetPath("041_FillPdf/FillPdf.csproj"));
		Assert.Equal(Path.Combine(dir, "PDFManager.exe"), TargetPath("004_PDFManager/PDFManager.csproj"));
	}
}
