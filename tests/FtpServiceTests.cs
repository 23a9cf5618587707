/*
 * Exercises JalvoroFtpService against the local FTP and SFTP servers, running most tests once per
 * protocol through the ssh flag. FtpServers is the xUnit class fixture: it is built before the
 * class's tests run and starts both servers through the script. Tests that touch files make their
 * own GUID-named local folder and remote file names, so repeated runs on the shared ftptest
 * account don't collide. Tests that upload delete the remote file they created.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using BraneRa;
using LorleVel;
using MeldaVex.FtpService;
using MeldaVex.GZip;
using Xunit;

namespace Tests;

/// <summary>
/// The local FTP (127.0.0.1:2121) and SFTP (127.0.0.1:10422) servers of .ci/ftp-servers.sh, started if not running.
/// </summary>
public class FtpServers
{
	public FtpServers() => Start();

	/// <summary>
	/// Walks up from this source file's compile-time folder, given by CallerFilePath, until one
	/// holds .ci/ftp-servers.sh; if no folder does, dir ends null and Path.Combine throws.
	/// </summary>
	private static void Start([CallerFilePath] string source = "")
	{
		var dir = Path.GetDirectoryName(source);
		while (dir != null && !File.Exists(Path.Combine(dir, ".ci", "ftp-servers.sh")))
			dir = Path.GetDirectoryName(dir);
		using var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir!, ".ci", "ftp-servers.sh")) { UseShellExecute = false });
		p!.WaitForExit();
		Assert.True(p.ExitCode == 0, ".ci/ftp-servers.sh failed (needs root, python3-pyftpdlib, openssh-server)");
	}
}

public class FtpServiceTests : IClassFixture<FtpServers>
{
	/// <summary>
	/// The port picks the protocol: 10422 for SFTP, 2121 for plain FTP. The password parameter lets
	/// the wrong-password test reuse the same account.
	/// </summary>
	private static FtpParams Account(bool ssh, string password = "ftptest") =>
		new() { FtpServer = "127.0.0.1", Port = ssh ? 10422 : 2121, Username = "ftptest", Password = password, Ssh = ssh };

	private static string NewLocalDir()
	{
		// LOG is created up front because the upload tests write their files into the local LOG
		// folder.
		var dir = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "LOG"));
		return dir;
	}

	// JALVORO's sync channel: local LOG files go to remote TMP and are renamed into remote LOG once the size matches.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void UploadStagesInTmpRenamesIntoLogListsAndDeletes(bool ssh)
	{
		var local = NewLocalDir();
		var name = "1_" + Guid.NewGuid().ToString("N") + ".txt";
		File.WriteAllText(Path.Combine(local, "LOG", name), "Kehrtermine 2025");
		using var ftp = new JalvoroFtpService(Account(ssh), true);
		ftp.SetLocalPath(local);

		Assert.True(ftp.Connect());
		Assert.Equal(ssh, ftp.IsSftp);
		// The remote folders outlive each run, so they are created only when missing.
		foreach (var d in new[] { "TMP", "LOG" })
			if (!ftp.DirectoryExists(d))
				Assert.True(ftp.MakeDir(d));

		Assert.True(ftp.Upload(new[] { name }));
		// 16 is the byte length of "Kehrtermine 2025". The file must be in remote LOG, gone from
		// TMP and removed from the local LOG folder.
		Assert.Contains(ftp.GetFileList("LOG", "1_*.txt"), f => f.Filename == name && f.Size == 16);
		Assert.DoesNotContain(ftp.GetFileList("TMP", "*.*"), f => f.Filename == name);
		Assert.False(File.Exists(Path.Combine(local, "LOG", name)));

		Assert.True(ftp.DeleteFiles("LOG", new[] { name }));
		Assert.DoesNotContain(ftp.GetFileList("LOG", "*.*"), f => f.Filename == name);
	}

	// A rename into an existing remote file that fails (its source is gone) keeps that file.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FailedRenameKeepsTheExistingTarget(bool ssh)
	{
		var local = NewLocalDir();
		var name = "1_" + Guid.NewGuid().ToString("N") + ".txt";
		File.WriteAllText(Path.Combine(local, "LOG", name), "Kehrtermine 2025");
		using var ftp = new JalvoroFtpService(Account(ssh), true);
		ftp.SetLocalPath(local);
		Assert.True(ftp.Connect());
		foreach (var d in new[] { "TMP", "LOG" })
			if (!ftp.DirectoryExists(d))
				Assert.True(ftp.MakeDir(d));
		Assert.True(ftp.Upload(new[] { name }));

		// The upload already moved the file out of TMP, so this rename has no source and fails.
		// The check below shows the LOG copy still holds its 16 bytes.
		Assert.False(ftp.RenameFile("TMP/" + name, "LOG/" + name));

		Assert.Contains(ftp.GetFileList("LOG", "1_*.txt"), f => f.Filename == name && f.Size == 16);
		Assert.True(ftp.DeleteFiles("LOG", new[] { name }));
	}

	// A progress handler that cancels stops the upload: it fails and the remote file stays incomplete.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CancelFromTheProgressHandlerStopsTheUpload(bool ssh)
	{
		var file = new FileInfo(Path.Combine(NewLocalDir(), "big_" + Guid.NewGuid().ToString("N") + ".bin"));
		// 16 << 20 is 16,777,216 zero bytes, so the transfer is still under way when the handler
		// cancels it.
		File.WriteAllBytes(file.FullName, new byte[16 << 20]);
		using var ftp = new JalvoroFtpService(Account(ssh), true);
		ftp.OnFtpProgress += (_, e) => e.Cancel = true;
		Assert.True(ftp.Connect());

		Assert.False(ftp.Upload(file));
		// A remote size below the local length shows the upload stopped part way.
		Assert.True(ftp.GetDirFileSize(file.Name) < file.Length);
		ftp.Delete(file.Name);
		file.Delete();
	}

	// MAIL's DMS/support sending: account from an XML file with encrypted credentials, upload under a
	// temporary name, then renamed to the real one.
	[Fact]
	public void UploadAndRenameWithEncryptedConfigFile()
	{
		var local = NewLocalDir();
		// The same UnitLogin.GetPw key encrypts the credentials here and is handed to the service
		// constructor below to decrypt them.
		var crypto = new CryptoService(UnitLogin.GetPw(""));
		var config = Path.Combine(local, "Dms.xml");
		using (var w = new StreamWriter(config))
			new XmlSerializer(typeof(FtpParams)).Serialize(w, new FtpParams
			{
				FtpServer = "ftp://127.0.0.1", Port = 2121, FtpKey = "1",
				Username = crypto.Encrypt("ftptest"), Password = crypto.Encrypt("ftptest")
			});
		var stem = "dms_" + Guid.NewGuid().ToString("N");
		var file = new FileInfo(Path.Combine(local, stem + ".pdf"));
		File.WriteAllText(file.FullName, "%PDF-1.4 Befund");
		using var ftp = new JalvoroFtpService(config, UnitLogin.GetPw(""), true);

		Assert.True(ftp.Connect());
		Assert.True(ftp.UploadAndRename(file));

		// 15 is the length of "%PDF-1.4 Befund". The size of -1 under the .inprocess name shows no
		// file is left under the temporary name.
		Assert.Equal(15, ftp.GetDirFileSize(stem + ".pdf"));
		Assert.Equal(-1, ftp.GetDirFileSize(stem + ".inprocess"));
		Assert.True(ftp.Delete(stem + ".pdf"));
	}

	[Fact]
	public void WrongPasswordRefusesTheConnectionAndLogsTheServerAnswer()
	{
		ErrorList.Instance.GetErrorsAsString();
		using var ftp = new JalvoroFtpService(Account(false, "falsch"), true);

		Assert.False(ftp.Connect());
		Assert.False(ftp.IsConnected());
		Assert.Contains("Authentication failed", ErrorList.Instance.GetErrorsAsString());
	}
}
