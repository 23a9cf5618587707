using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using LorleVel;
using MAIL.View;
using MAILController;
using MAILPlattformAdapter;
using MAILTypes;
using MeldaVex.FtpService;
using Microsoft.Win32;
using MimeKit;
using Xunit;

namespace Tests.Mail;

[CollectionDefinition("mail")]
public class MailCollection : ICollectionFixture<MailFixture> { }

/// <summary>
/// Lays down what MAIL reads at start (registry IniPath, Beldadex.ini with PDFPFAD, email.xml) in a temp folder and
/// starts the SMTP sink (smtpsink.py beside this file) on 127.0.0.1. The registry value is put back afterwards.
/// </summary>
public class MailFixture : IDisposable
{
  public const string User = "mailuser", Password = "geheim-42", Absender = "kanzlei@rauchfang.test", Bcc = "archiv@rauchfang.test";
  static readonly string RegKey = IntPtr.Size == 8 ? @"SOFTWARE\Wow6432Node\BELDADEX\CONFIG\STANDARD" : @"SOFTWARE\BELDADEX\CONFIG\STANDARD";
  readonly object oldIniPath;
  readonly Process sink;
  public readonly string Root = Path.Combine(Path.GetTempPath(), "mailtest-" + Guid.NewGuid().ToString("N"));
  public string IniDir => Path.Combine(Root, "ini");
  public string PdfDir => Path.Combine(Root, "pdf");
  public string SinkDir => Path.Combine(Root, "sink");
  public int SmtpPort { get; }

  public MailFixture()
  {
    Directory.CreateDirectory(IniDir);
    using (var key = Registry.LocalMachine.CreateSubKey(RegKey))
    {
      oldIniPath = key.GetValue("IniPath");
      key.SetValue("IniPath", IniDir + "/");
    }
    File.WriteAllText(Path.Combine(IniDir, "Beldadex.ini"), "[PFADE]\r\nPDFPFAD=" + PdfDir + "/\r\n");
    sink = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Here(), "smtpsink.py")}\" --dir \"{SinkDir}\" --user {User} --password {Password}")
      { UseShellExecute = false, RedirectStandardOutput = true });
    var ready = sink.StandardOutput.ReadLine();
    SmtpPort = int.Parse(ready.Split(' ')[1]);
  }

  static string Here([CallerFilePath] string path = null) => Path.GetDirectoryName(path);

  /// <summary>Fresh PDF folders and email.xml, the PDFs <paramref name="pdfs"/> writes, then the controller as
  /// Program.cs joins it (it reads the folders at start).</summary>
  public ControllerMailSender NewController(Action pdfs, Action<EmailSettings> settings = null, ViewGeneratorMail view = null)
  {
    if (Directory.Exists(PdfDir))
      Directory.Delete(PdfDir, true);
    Directory.CreateDirectory(Path.Combine(PdfDir, "ERSTELLT"));
    var s = new EmailSettings { Typ = EmailTyp.Mime, Server = "127.0.0.1", Port = SmtpPort, DisableCertCheck = true, User = User,
      Absender = Absender, Bcc = Bcc, Subject = "Rechnung [0]", Body = "Sehr geehrte(r) [101]" };
    s.Passwort = Password;
    settings?.Invoke(s);
    using (var sw = new StreamWriter(Path.Combine(IniDir, "email.xml")))
      new XmlSerializer(typeof(EmailSettings)).Serialize(sw, s);
    pdfs?.Invoke();
    return new ControllerMailSender(PlattformAdapterMail.NewInstance(), view ?? new RecordingView());
  }

  /// <summary>
  /// The local FTP server of .ci/ftp-servers.sh (127.0.0.1:2121, ftptest/ftptest, folder FtpRoot) and an account file
  /// for it. DmsHandler accepts only the server name data.dmsworld.at, so that name is pointed at 127.0.0.1 in
  /// /etc/hosts (a machine setting; the name in Dms.xml stays).
  /// </summary>
  public void FtpAccount(string fileName, string server)
  {
    new FtpServers();
    if (server != "127.0.0.1" && !File.ReadAllLines("/etc/hosts").Any(l => l.Split(' ', '\t').Contains(server)))
      File.AppendAllText("/etc/hosts", "127.0.0.1 " + server + "\n");
    using var sw = new StreamWriter(Path.Combine(IniDir, fileName));
    new XmlSerializer(typeof(FtpParams)).Serialize(sw, new FtpParams { FtpServer = server, Port = 2121, Username = "ftptest", Password = "ftptest" });
  }

  public const string FtpRoot = "/tmp/ftptest/ftp";

  public string EmailXml => File.ReadAllText(Path.Combine(IniDir, "email.xml"));

  /// <summary>A PDF as the invoice programs write it: Subject = recipient, Keywords = invoice no., salutation, name,
  /// then the named lines in <paramref name="more"/> (e.g. "Betreff=...").</summary>
  public string Pdf(string name, string email, string sub = "ERSTELLT", string more = null)
  {
    var path = Path.Combine(PdfDir, sub, name);
    Directory.CreateDirectory(Path.GetDirectoryName(path));
    using var fs = new FileStream(path, FileMode.Create);
    var doc = new Document();
    PdfWriter.GetInstance(doc, fs);
    doc.AddSubject(email);
    doc.AddTitle("Rechnung " + name);
    doc.AddKeywords("R-" + Path.GetFileNameWithoutExtension(name) + "\nHerr\nJosef Maier" + (more == null ? "" : "\n" + more));
    doc.Open();
    doc.Add(new Paragraph(name));
    doc.Close();
    return path;
  }

  public int SinkCount => Directory.GetFiles(SinkDir, "*.eml").Length;

  /// <summary>The mails the sink received after the first <paramref name="skip"/>, oldest first; the envelope
  /// recipients (To and BCC) are in the X-Envelope-To header.</summary>
  public List<MimeMessage> Received(int skip) => Directory.GetFiles(SinkDir, "*.eml")
    .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Skip(skip).Select(f => MimeMessage.Load(f)).ToList();

  public string Erstellt => Path.Combine(PdfDir, "ERSTELLT");
  public string GesendetHeute => Path.Combine(PdfDir, "GESENDET", DateTime.Today.ToString("yyyy.MM.dd"));
  public static string[] Names(string dir) => Directory.Exists(dir) ? Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];

  public void Dispose()
  {
    try { sink.Kill(); } catch { }
    using (var key = Registry.LocalMachine.CreateSubKey(RegKey))
    {
      if (oldIniPath == null)
        key.DeleteValue("IniPath", false);
      else
        key.SetValue("IniPath", oldIniPath);
    }
    try { Directory.Delete(Root, true); } catch { }
  }
}

/// <summary>The program's view generator, with the message boxes recorded and answered with yes.</summary>
public class RecordingView : ViewGeneratorMail
{
  public readonly List<string> Messages = new();

  public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
  {
    Messages.Add(message);
    return true;
  }
}
