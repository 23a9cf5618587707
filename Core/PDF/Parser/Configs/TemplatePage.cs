/*
 * Serializable named page of template fields, identified by a zero-based page number.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.Parser.Configs
{
	[XmlInclude(typeof(TemplateField))]
	[Serializable]
	public class TemplatePage : INamedItem
	{
		public int PageNumber;

		NamedItemCollection<TemplateField> templatefields = new(true);

		public TemplatePage(int pageNumber)
		{
			PageNumber = pageNumber;
		}

		public TemplatePage(int pageNumber, string name = "")
		{
			PageNumber = pageNumber;
			Name = name;
		}

		public TemplatePage() { }

		[XmlArrayItem("TemplateField")]
		public NamedItemCollection<TemplateField> TemplateFields
		{
			get { return templatefields; }
			set { templatefields = value; }
		}

		public string Name { get; set; }
		public string GetName()
		{ return Name; }
		public void SetName(string title)
		{ Name = title; }

		public override string ToString()
		{
			// Shows the page number as one-based: page 0 named "Standard Page" gives "(1) Standard
			// Page", and without a name " 1".
			return string.IsNullOrEmpty(Name)
				? $" {PageNumber+1}"
				: $"({PageNumber+1}) {Name}";
		}

		public void CleanUp()
		{
			if (TemplateFields == null) return;
			// Walks backward so that each RemoveAt leaves the indices still to be visited
			// unchanged.
			for (var p = TemplateFields.Count() - 1; p > 0; p--)
			{
				if (!TemplateFields.Items[p].HasScript())
				{
					TemplateFields.Items.RemoveAt(p);
				}
			}
		}
	}
}
