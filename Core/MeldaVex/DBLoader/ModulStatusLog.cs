/*
 * Collects status messages as StatusEntry objects and groups them by client and service.
 * AddLogMessage parses each message, keeps entries with MessId below 2000, and updates the groups.
 * CreateStatusFile writes the kept entries out and clears them, while Groups persist across calls.
 * ConfirmStorage and GetUnstoredList track which entries have been stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LorleVel;

namespace MeldaVex.DBLoader
{
	public class ModulStatusLog : CtrlBaseModul
	{
		private readonly string appName;

		private readonly string clientName;

		public List<StatusGroup> Groups { get; }

		public List<StatusEntry> Entries { get; }

		public ModulStatusLog(ControllerBase cont)
			: base(cont)
		{
			Entries = new List<StatusEntry>();
			Groups = new List<StatusGroup>();
			appName = cont.PlattformAdapter?.Configuration?.ApplicationName;
			clientName = cont.PlattformAdapter?.Configuration?.DeviceName;
		}

		public StatusEntry AddLogMessage(StatusChangedEventArgs clientMess)
		{
			// Client-closed messages produce no entry and return null.
			if (clientMess.MessageTyp == StatusMessageTyp.ClientClosed)
			{
				return null;
			}
			StatusEntry statusEntry = new StatusEntry();
			// A message containing '*' is split into up to four fields, so "A*B*C*D" gives Objekt
			// A, Name B, Adresse C and Bearbeitung D. Further parts are ignored.
			if (!string.IsNullOrEmpty(clientMess.Message) && clientMess.Message.Contains("*"))
			{
				string[] array = clientMess.Message.Split('*');
				if (array.Length >= 1)
				{
					statusEntry.Objekt = array[0];
				}
				if (array.Length >= 2)
				{
					statusEntry.Name = array[1];
				}
				if (array.Length >= 3)
				{
					statusEntry.Adresse = array[2];
				}
				if (array.Length >= 4)
				{
					statusEntry.Bearbeitung = array[3];
				}
			}
			else
			{
				statusEntry.Bearbeitung = clientMess.Message;
			}
			statusEntry.ClientName = clientMess.ClientName;
			// Falls back to the configured device name.
			if (string.IsNullOrEmpty(statusEntry.ClientName))
			{
				statusEntry.ClientName = clientName;
			}
			// ServiceName is derived from AppName, so an empty AppName is replaced by the
			// configured application name.
			statusEntry.AppName = clientMess.AppName;
			if (string.IsNullOrEmpty(statusEntry.ServiceName))
			{
				statusEntry.AppName = appName;
			}
			statusEntry.Uhrzeit = clientMess.Uhrzeit ?? DateTime.Now;
			statusEntry.MessId = clientMess.MessId;
			// Entries with MessId 2000 or higher are returned and still grouped, but not kept in
			// Entries.
			if (statusEntry.MessId < 2000)
			{
				Entries.Add(statusEntry);
			}
			if (!string.IsNullOrEmpty(statusEntry.ClientName))
			{
				CreateGroup(statusEntry);
			}
			return statusEntry;
		}

		public void RefreshGroups()
		{
			foreach (StatusEntry entry in Entries)
			{
				CreateGroup(entry);
			}
		}

		public IList GetClientList(string clientname, string applicationName)
		{
			return Entries.Where((StatusEntry record) => record.ClientName.Equals(clientname) && applicationName.Equals(record.ServiceName)).ToList();
		}

		public IList GetUnstoredList()
		{
			// Excludes entries whose AppName maps to the ServiceName "Service".
			return Entries.Where((StatusEntry record) => !record.Stored && !record.ServiceName.Equals("Service")).ToList();
		}

		public void CreateStatusFile(IConfiguration config)
		{
			StatusMessage logEntry = new StatusMessage
			{
				ApplicationName = config.ApplicationName,
				ClientName = config.DeviceName,
				DataPath = config.DataPath,
				Id = 0,
				IsServer = false,
				Message = ""
			};
			// Only Entries is cleared after writing, so Groups keep their contents.
			DataExchange.WriteStatusEntries(logEntry, Entries);
			Entries.Clear();
		}

		public void ConfirmStorage()
		{
			foreach (StatusEntry item in Entries.Where((StatusEntry record) => !record.Stored))
			{
				item.Stored = true;
			}
		}

		/// <summary>
		/// Keeps one group per client name and one GroupEntry per service. LastSync is set only
		/// when the entry is first created and is not updated afterward.
		/// </summary>
		private void CreateGroup(StatusEntry entry)
		{
			StatusGroup statusGroup = Groups.FirstOrDefault((StatusGroup p) => entry.ClientName.Equals(p.ClientName));
			if (statusGroup == null)
			{
				statusGroup = new StatusGroup
				{
					ClientName = entry.ClientName
				};
				Groups.Add(statusGroup);
			}
			if (statusGroup.GroupEntries == null)
			{
				statusGroup.GroupEntries = new List<GroupEntry>
				{
					new GroupEntry
					{
						ServiceName = entry.ServiceName,
						LastSync = entry.Uhrzeit
					}
				};
			}
			else if (!statusGroup.GroupEntries.Any((GroupEntry p) => p.ServiceName.Equals(entry.ServiceName)))
			{
				statusGroup.GroupEntries.Add(new GroupEntry
				{
					ServiceName = entry.ServiceName,
					LastSync = entry.Uhrzeit
				});
			}
		}
	}
}
