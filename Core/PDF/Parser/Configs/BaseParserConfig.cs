/*
 * Holds the XML-serialized parser configuration: its tables, its template pages with their fields,
 * and its global fields. The table list is loaded lazily through the overridable LoadConfig.
 */
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using LorleVel;

namespace PDF.Parser.Configs
{
	[Serializable]
	public class BaseParserConfig : IParserConfig
	{
		private List<ParserTable> parsertables;

		private float version = 1.0f;

		private List<TemplatePage> templatepages = new ();

		private NamedItemCollection<TemplateField> globals = new();

		public ParserTable GetMaster(int masterIndex)
		{
			if (masterIndex == 0)
			{
				// Master 0 is the first master table whose name contains no digit 1–9. A name such
				// as "Master0" still qualifies.
				return ParserTables.FirstOrDefault(p => p.MasterTableSpecified && p.TableName.IndexOfAny(new []{'1','2','3','4','5','6','7','8','9'}) < 0);
			}
			var indexText = masterIndex.ToString();
			// Any other index matches by substring, so index 1 accepts "Master1" and also
			// "Master12", whichever comes first.
			return ParserTables.FirstOrDefault(p => p.MasterTableSpecified && p.TableName.Contains(indexText));
		}

		public void ResetParserTables()
		{
			TemplatePages.Clear();
			// Clearing the field makes the following ParserTables access call LoadConfig, so the
			// loop resets parameters on the freshly loaded tables.
			parsertables = null;
			foreach (var t in ParserTables)
			{
				foreach (var p in t.Parameters)
				{
					p.Value = null;
				}
			}
		}

		public TemplateField GetTemplateFeld(string id)
		{
			if (string.IsNullOrEmpty(id)) return null;

			// Pages are searched in order, and the first page holding the name wins.
			foreach (var tp in TemplatePages)
			{
				var t = tp.TemplateFields.GetItemByName(id);
				if (t != null) return t;
			}

			return null;
		}

		[XmlIgnore]
		public string Name { get; set; }

		[XmlArray("Tables")]
		[XmlArrayItem("Table")]
		public List<ParserTable> ParserTables
		{
			get
			{
				if (parsertables == null) LoadConfig();

				return parsertables;
			}
			set => parsertables = value;
		}

		public float Version
		{
			get { return version; }
			set { version = value; }
		}

		[XmlArrayItem("TemplatePage")]
		public List<TemplatePage> TemplatePages
		{
			get { return templatepages; }
			set { templatepages = value; }
		}

		[XmlArrayItem("Global")]
		public NamedItemCollection<TemplateField> TemplateGlobals
		{
			get { return globals; }
			set { globals = value; }
		}

		public virtual void LoadConfig()
		{
			parsertables = new();
		}
	}
}
