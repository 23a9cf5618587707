using System.Diagnostics;
using System.Runtime.CompilerServices;
using Xunit;

namespace Tests;

/// <summary>The checkout the tests run in, and its database of `./start.sh --services`.</summary>
public static class Checkout
{
  /// <summary>The folder above the tests that holds start.sh.</summary>
  public static readonly string Root = FindRoot();

  private static string FindRoot([CallerFilePath] string source = "")
  {
    var root = Path.GetDirectoryName(source);
    while (root != null && !File.Exists(Path.Combine(root, "start.sh")))
      root = Path.GetDirectoryName(root);
    return root;
  }

  /// <summary>Runs an SQL file, named relative to the calling test's folder, against the database (start.sh --load).</summary>
  public static void LoadSql(string file, [CallerFilePath] string source = "")
  {
    using var p = Process.Start(new ProcessStartInfo("bash", $"{Root}/start.sh --load {Path.GetDirectoryName(source)}/{file}") { UseShellExecute = false });
    p!.WaitForExit();
    Assert.True(p.ExitCode == 0, "start.sh --load " + file + " failed");
  }
}
