/*
 * Builds the JALVORO, FillPdf and PDFManager projects' target paths through msbuild and checks
 * that the two helper executables land in JALVORO's output folder.
 */
using System.Diagnostics;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using JALVORO.Engine.Service;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;
using Xunit;

namespace Tests;

/// <summary>The programs the service starts (FillPdf, PDFManager) are built into the folder JALVORO looks for them in: its own.</summary>
public class JalvoroProgramsTests
{
	private static string TargetPath(string project)
	{
		// Runs msbuild with -getProperty:TargetPath, which prints the output path; the whole
		// trimmed stdout is read before the process is waited for.
		using var p = Process.Start(new ProcessStartInfo("dotnet", $"msbuild {Checkout.Root}/{project} -getProperty:TargetPath") { UseShellExecute = false, RedirectStandardOutput = true });
		var path = p!.StandardOutput.ReadToEnd().Trim();
		p.WaitForExit();
		return path;
	}

	[Fact]
	public void FillPdfAndPdfManagerAreBuiltBesideJalvoro()
	{
		var dir = Path.GetDirectoryName(TargetPath("JALVORO/JALVORO.csproj"));
		Assert.Equal(Path.Combine(dir, "FillPdf.exe"), TargetPath("FillPdf/FillPdf.csproj"));
		Assert.Equal(Path.Combine(dir, "PDFManager.exe"), TargetPath("PDFManager/PDFManager.csproj"));
	}
}
