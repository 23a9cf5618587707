/*
 * Data types for the status log: event arguments, entries, a file header and per-client groups of
 * services with their last sync time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MeldaVex.DBLoader
{
	public class StatusEntryEventArgs : EventArgs
	{
		public string Message { get; }

		public StatusEntry Entry { get; }

		public StatusEntryEventArgs(string message, StatusEntry entry)
		{
			Message = message;
			Entry = entry;
		}
	}

	[Serializable]
	public class StatusEntry
	{
		/// <summary>
		/// Marked so that neither binary nor XML serialization persists the stored flag, which
		/// lives only in memory.
		/// </summary>
		[NonSerialized]
		private bool stored;

		public string ClientName { get; set; }

		public string AppName { get; set; }

		/// <summary>
		/// The remote service's application name maps to "Service", and ModulStatusLog filters that
		/// name out. Every other AppName passes through unchanged.
		/// </summary>
		public string ServiceName
		{
			get
			{
				if (!"WinchimRemoteService".Equals(AppName))
				{
					return AppName;
				}
				return "Service";
			}
		}

		public int MessId { get; set; }

		public string Objekt { get; set; }

		public string Name { get; set; }

		public string Adresse { get; set; }

		public string Bearbeitung { get; set; }

		public DateTime Uhrzeit { get; set; }

		[XmlIgnore]
		public bool Stored
		{
			get
			{
				return stored;
			}
			set
			{
				stored = value;
			}
		}

		/// <summary>
		/// With an Objekt, this gives, for example, "05.03 14:07: (A) B, C: D". Without one it
		/// gives "05.03 14:07: D".
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(Objekt))
			{
				return Uhrzeit.ToString("dd.MM HH:mm: (") + Objekt + ") " + Name + ", " + Adresse + ": " + Bearbeitung;
			}
			return Uhrzeit.ToString("dd.MM HH:mm") + ": " + Bearbeitung;
		}
	}

	public class StatusMessage
	{
		public string DataPath { get; set; }

		public string ClientName { get; set; }

		public string ApplicationName { get; set; }

		public bool IsServer { get; set; }

		public string Message { get; set; }

		public int Id { get; set; }
	}

	public class StatusGroup
	{
		public string ClientName { get; set; }

		public List<GroupEntry> GroupEntries { get; set; }
	}

	public class GroupEntry
	{
		public string ServiceName { get; set; }

		public DateTime LastSync { get; set; }
	}
}
