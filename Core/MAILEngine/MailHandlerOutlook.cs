/*
 * Sends mail through classic Outlook by COM late binding. The constructor records whether
 * OUTLOOK.EXE was already running and then creates the Outlook.Application object. PrepareEmail
 * turns each group of PDFs into one saved mail item with subject, body, attachments, sender,
 * recipient and BCC. Dispose releases the COM object. Failures are reported through
 * SetErrorMessage and a false or null result rather than thrown.
 */
#pragma warning disable CA1416 // Diese Datei implementiert eine Windows-Automatisierungsschicht (Outlook COM).
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using MAILTypes;
using BraneRa;

namespace MAILEngine;

public class MailHandlerOutlook : AbstactMailHandler
{
	/// <summary>
	/// Stays null until OpenMailServer succeeds and is reset to null in Dispose; as dynamic, every
	/// member is resolved at run time.
	/// </summary>
	dynamic? oApp;
	private EmailSettings settings;

	private readonly bool outlookWarGestartet;

	private const string OUTLOOK_NICHT_KOMPATIBEL =
		"Es wurde kein kompatibles Outlook gefunden.\n\n"
		+ "Mögliche Ursachen:\n"
		+ "• Es ist nur das \"neue Outlook\" aktiv – dieses unterstützt keinen Mailversand aus dem "
		+ "Programm. Bitte oben rechts in Outlook auf das klassische Outlook zurückschalten.\n"
		+ "• Das klassische Outlook (Office-Desktop) ist nicht installiert.\n"
		+ "• Die Office-Installation ist beschädigt – bitte eine Office-Reparatur durchführen.";

	public MailHandlerOutlook(EmailSettings settings) : base(settings)
	{
		this.settings = settings;
		// Checked before OpenMailServer because creating the Outlook COM object can itself start
		// OUTLOOK.EXE.
		outlookWarGestartet = IsOutlookRunning();
		// The returned task is ignored, so on failure oApp stays null and the oApp! access in
		// PrepareEmail throws into its catch.
		OpenMailServer();
	}

	protected sealed override Task<bool> OpenMailServer()
	{
		try
		{
			// Repeated calls reuse the existing instance instead of creating a second one.
			if (oApp == null)
			{
				var outlookType = Type.GetTypeFromProgID("Outlook.Application");
				if (outlookType == null)
				{
					// COM-Klasse "Outlook.Application" nicht registriert: statt einer
					// ArgumentNullException aus Activator.CreateInstance eine erklaerende Fehlermeldung.
					throw new COMException(OUTLOOK_NICHT_KOMPATIBEL);
				}
				oApp = Activator.CreateInstance(outlookType);
			}
			return Task.FromResult(true);
		}
		catch (Exception ex) when (ex is InvalidCastException or COMException)
		{
			SetErrorMessage(OUTLOOK_NICHT_KOMPATIBEL);
			SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.ERROR, null);
			return Task.FromResult(false);
		}
		catch (Exception ex)
		{
			SetErrorMessage(ex.Message);
			SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.ERROR, null);
			return Task.FromResult(false);
		}
	}

	protected override void CloseMailServer()
	{
	}

	/// <summary>
	/// Prüft, ob klassisches Outlook (OUTLOOK.EXE) bereits läuft.
	/// </summary>
	private static bool IsOutlookRunning() =>
		System.Diagnostics.Process.GetProcessesByName("OUTLOOK").Length > 0;

	protected override IMailItem? PrepareEmail(IGrouping<string, PdfInfo> pdfGroup)
	{
		try
		{
			// 0 = olMailItem
			var mailItem = oApp!.CreateItem(0);
			mailItem.ReadReceiptRequested = settings.Lesebestaetigung;

			// A fresh item with a null Body gives position 1; a 10-character body gives 11,
			// placing attachments after the text.
			int attachmentPosition = mailItem.Body?.Length + 1 ?? 1;
			bool isEmailset = false;
			BodyLoader.BodyType bodyType = BodyLoader.BodyType.NotAvailable;

			string? email = null;
			int iPdfCount = 0;
			string attachmentName = settings.AttachmentName;
			foreach (var entry in pdfGroup)
			{
				// Post-increment leaves the first name unchanged, and the prefix accumulates
				// because attachmentName is reassigned: the second entry gets "2_X", the third
				// "3_2_X".
				if (iPdfCount++ > 0)
				{
					attachmentName = iPdfCount.ToString() + "_" + attachmentName;
				}

				string name = BodyLoader.GetAttachmentName(attachmentName, entry);

				// Subject and recipient address come only from the first entry of the group.
				if (!isEmailset)
				{
					try
					{
						mailItem.Subject = BodyLoader.GetSubjectText(settings.Subject, entry);
					}
					catch (Exception ex)
					{
						SetErrorMessage("Fehler beim Schreiben der Betreffzeile:\n" + ex.Message);
						System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
						return null;
					}
					email = entry.Email;
					isEmailset = true;
				}
				try
				{
					// The else branch never leaves bodyType as NotAvailable, so the body is
					// written once, from the first entry.
					if (bodyType == BodyLoader.BodyType.NotAvailable)
					{
						bodyType = BodyLoader.GetBodyType(entry.Firma, entry.Ertragsgruppe);

						if (bodyType == BodyLoader.BodyType.Html)
						{
							mailItem.BodyFormat = 2;
							mailItem.HTMLBody = BodyLoader.GetBodyText(entry);
						}
						else if (bodyType == BodyLoader.BodyType.Text)
						{
							mailItem.BodyFormat = 1;
							mailItem.Body = BodyLoader.GetBodyText(entry);
						}
						else
						{
							// to be safe...
							bodyType = BodyLoader.BodyType.Text;
							mailItem.BodyFormat = 1;
							mailItem.Body = BodyLoader.GetBodyLine(settings.Body, entry);
						}
					}
				}
				catch (Exception ex)
				{
					SetErrorMessage("Fehler beim Schreiben des Mailtextes:\n" + ex.Message);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
					return null;
				}

				// 1 = olByValue
				mailItem.Attachments.Add(entry.FileInfo.FullName, 1, attachmentPosition, name);
			}

			// Reached only when the group is empty and the loop never ran.
			if (bodyType == BodyLoader.BodyType.NotAvailable)
			{
				mailItem.BodyFormat = 1;
				mailItem.Body = settings.Body;
			}

			foreach (var pdfFile in settings.AdditionalAttachments)
			{
				if (System.IO.File.Exists(pdfFile))
				{
					// Positions continue from iPdfCount, which now equals the number of PDFs in
					// the group.
					mailItem.Attachments.Add(pdfFile, 1, iPdfCount++);
				}
			}

			if(!string.IsNullOrEmpty(settings.Absender))
			{
				// Outlook collections are indexed from 1, so the loop runs from 1 to Count
				// inclusive.
				var accounts = oApp.Session.Accounts;
				dynamic? absenderaccount = null;
				for(int i = 1; i <= accounts.Count; i++)
				{
					dynamic account = accounts[i];
					// Case-sensitive exact match on the account display name; the first match
					// wins.
					if (string.Equals(((string)account.DisplayName), settings.Absender))
					{
						absenderaccount = account;
						break;
					}
				}	
				if (absenderaccount != null)
				{
					object mailObject = mailItem;
					// SendUsingAccount is set by reflection on the COM object instead of a dynamic
					// assignment.
					mailObject.GetType().InvokeMember("SendUsingAccount", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, mailObject, new object?[] { absenderaccount });
				}
				else if (settings.Absender.Contains('@'))
				{
					mailItem.SentOnBehalfOfName = settings.Absender;
				}
			}
			var recipients = mailItem.Recipients;
			// In test mode the mail goes to the sender setting instead of the entry address, and
			// no BCC recipients are added.
			var recipient = recipients.Add(Testmode ? settings.Absender : email);
			recipient.Resolve();
			System.Runtime.InteropServices.Marshal.ReleaseComObject(recipient);
			if (!Testmode)
			{
				foreach (var bcc in settings.GetBccAdressen())
				{
					var bcc_recipient = recipients.Add(bcc);
					bcc_recipient.Type = 3; // olBCC
					bcc_recipient.Resolve();
					System.Runtime.InteropServices.Marshal.ReleaseComObject(bcc_recipient);
				}
			}

			System.Runtime.InteropServices.Marshal.ReleaseComObject(recipients);
			// Test mode passes no output path; the wrapper is created before the item is saved.
			var item = new OutlookMailItem(mailItem, Testmode ? null : OutputPfad, pdfGroup);
			mailItem.Save();
			return item;
		}
		catch (Exception ex)
		{
			// If Outlook was not running at construction, any failure is reported as Outlook not
			// started and is not added to the ErrorList.
			if (!outlookWarGestartet)
			{
				SetErrorMessage("Outlook nicht gestartet!\nBitte öffnen Sie Outlook, damit die Mails gesendet werden können!");
			}
			else
			{
				SetErrorMessage(ex.Message);
				SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.ERROR, null);
			}
			return null;
		}
	}

	/// <summary>
	/// Errors while releasing are swallowed so that disposal never throws; nothing is released when
	/// disposing is false.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (oApp != null)
			{
				try
				{
					CloseMailServer();
					System.Runtime.InteropServices.Marshal.ReleaseComObject(oApp);
					oApp = null;
				}
				catch { }
			}
		}
	}
}
