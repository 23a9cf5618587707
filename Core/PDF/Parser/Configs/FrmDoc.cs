using PDF.Parser.Interfaces;
using BraneRa;
using PDF.Parser.Frm.Formfields;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace PDF.Parser.Configs
{
	/// <summary>
	/// Loads a form configuration from XML, or creates a new one on disk, and exposes its tabs,
	/// properties and the icon files it references. A new form is written out empty first, then
	/// given a config-file property and saved again with it. Saving strips user overrides through
	/// GetOwnProperties before serializing.
	/// </summary>
	public class FrmDoc : BaseDoc, IDocument
	{
		private string pdfPreviewName;
		public string PdfPreviewName
		{ get { return pdfPreviewName; } }

		public FrmDoc(FileInfo fileinfo, string configDir, bool isNew = false) : base(fileinfo, configDir)
		{
			if (isNew)
			{
				var tempSerializer = new XmlSerializer(typeof(FormConfig));
				Document = new FormConfig();
				using (var tw = new StreamWriter(fileinfo.FullName))
				{
					tempSerializer.Serialize(tw, Document);
				}
				Document.Name = fileinfo.Name;
				var configFile = Path.ChangeExtension(fileinfo.Name, ".xml");
				// This is the first Properties access; GetProperties installs a fresh list on
				// Document, so the value is stored in the document itself.
				Properties.Add("/CONFIGFILES", configFile + ";");
				DefineConfigFiles();
				// Rewrites the file at the same path, this time including the property added
				// above.
				SaveTemplate(null);
			}
			else
			{
				using (var tr = new StreamReader(fileinfo.FullName))
				{
					var tempSerializer = new XmlSerializer(typeof(FormConfig));
					Document = (FormConfig)tempSerializer.Deserialize(tr);
				}
				// The key lookup ignores case, and this read also triggers the merge of user
				// overrides into the cached properties.
				pdfPreviewName = GetProperty("/OPENPDF")?.Value;
				DefineConfigFiles();
			}
		}

		public FormConfig Document { get; }
		private IFormView formView;
		public IFormView FormView
		{ get { return formView; } }

		public IDocView DocView
		{ get { return FormView; } }

		public override List<IParserPage> Tabs
		{
			get
			{
				var config = Document;
				if (config == null) return null;
				return config.Tabs?.Cast<IParserPage>().ToList();
			}
		}

		/// <summary>
		/// Returns each icon file once, in order of first appearance: tab icons, button icons, and
		/// the add, delete and edit icons of list boxes. Other field types add nothing.
		/// </summary>
		public IEnumerable<string> GetRequiredFiles()
		{
			var files = new List<string>();
			if (Document?.Tabs != null)
			{
				foreach (var tab in Document?.Tabs)
				{
					if (tab.IconFile != null && !files.Contains(tab.IconFile)) files.Add(tab.IconFile);
					foreach (var field in tab.Fields)
					{
						switch (field)
						{
							case ButtonFormField button:
								if (button.IconFile != null && !files.Contains(button.IconFile)) files.Add(button.IconFile);
								break;
							case ListBoxFormField listBox:
							{
								if (listBox.IconAdd != null && !files.Contains(listBox.IconAdd)) files.Add(listBox.IconAdd);
								if (listBox.IconDelete != null && !files.Contains(listBox.IconDelete)) files.Add(listBox.IconDelete);
								if (listBox.IconEdit != null && !files.Contains(listBox.IconEdit)) files.Add(listBox.IconEdit);
								break;
							}
						}
					}
				}
			}
			return files;
		}



		public void SaveTemplate(string filename)
		{
			try
			{
				// Replaces Document.Properties with the form's own values, so user overrides are
				// not written into the form file.
				SaveProperties();
				var tempSerializer = new XmlSerializer(typeof(FormConfig));
				// A null filename saves over the loaded file; FileMode.Create truncates any
				// existing content, and the text is written in UTF-16.
				using (var fs = new FileStream(filename ?? FileInfo.FullName, FileMode.Create))
				using (var tw = new StreamWriter(fs, Encoding.Unicode))
				{
					tempSerializer.Serialize(tw, Document);
				}
			}
			catch (Exception ex)
			{
				SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
			}
		}

		public void PrepareDestination(IFormView view)
		{
			formView = view;
		}

		/// <summary>
		/// A non-empty list is returned as the same instance Document holds, so edits made through
		/// Properties change the document directly.
		/// </summary>
		protected override LorleVel.PropertyList GetProperties()
		{
			var tpl = new LorleVel.PropertyList();
			if (Document == null) return tpl;
			if (Document.Properties != null && Document.Properties.Items.Count > 0)
			{
				return Document.Properties;
			}
			Document.Properties = tpl;
			return tpl;
		}

		protected override void SaveProperties()
		{
			Document.Properties = GetOwnProperties();
		}

		protected override IParserFieldCollection GetTemplate()
		{
			return Document;
		}
	}
}
