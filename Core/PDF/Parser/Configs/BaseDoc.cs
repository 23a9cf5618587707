/*
 * Defines the shared base for parser form documents: it reads and edits the property list, renames
 * or deletes template fields, and rebuilds the template pages of the main config from the
 * document's tabs. Subclasses supply the template and the saving of properties. RefreshConfig and
 * PresetTypes both work through MainConfig, so they rely on DefineConfigFiles having run first.
 */
using BraneRa;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDF.Parser.Configs
{
	public abstract class BaseDoc : ConfigFilesHolder
	{
		public virtual IParserFieldCollection Template
		{
			get { return GetTemplate(); }
		}

		protected abstract void SaveProperties();

		protected abstract IParserFieldCollection GetTemplate();

		// ReSharper disable once MemberCanBeProtected.Global
		protected BaseDoc(FileInfo fileInfo, string configDir) : base(fileInfo, configDir) { }

		/// <summary>
		/// Keys are matched case-insensitively and the value is split on ';' with empty parts
		/// dropped, so "a.xml;;b.xml;" gives ["a.xml", "b.xml"]. Returns null when there are no
		/// properties, no matching key, or a null value.
		/// </summary>
		public override List<string> GetSplittedStringProperty(string propertyname)
		{
			if (Properties == null) return null;
			var pv = Properties.Items.FirstOrDefault(x => x.Key.ToUpper().Equals(propertyname.ToUpper()));
			return pv?.Value?.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		/// <summary>
		/// Unlike the lookups above, the key match here is case-sensitive. A null value removes an
		/// existing key, but if the key is missing it adds a new item holding null.
		/// </summary>
		public void ChangeProperty(string propertyName, string propValue)
		{
			var prop = Properties.Items.FirstOrDefault(x => string.Equals(x.Key, propertyName));
			if (prop != null && propValue == null)
			{
				Properties.Items.Remove(prop);
				return;
			}

			if (prop != null)
			{
				prop.Value = propValue;
			}
			else
			{
				prop = new LorleVel.PropertyItem {Key = propertyName, Value = propValue};
				Properties.Items.Add(prop);
			}
		}

		public List<string> GetFieldNames()
		{
			return Template.GetAllFields().Select(p => p.FieldName).ToList();
		}

		public void ChangeOrDeleteTemplateField(string oldname, string newname)
		{
			try
			{
				// The matches are copied with ToList first so that removing a field does not
				// change the sequence being enumerated. Names are compared ignoring case; an empty
				// newname means delete.
				foreach (var p in Template.GetAllFields().Where(p => p.Name.Equals(oldname, StringComparison.CurrentCultureIgnoreCase)).ToList())
				{
					if (string.IsNullOrEmpty(newname))
					{
						Template.GetAllFields().Remove(p);
					}
					else
					{
						p.Name = newname;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are logged to the shared error list and not rethrown, so callers see no
				// exception.
				SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
			}
		}

		/// <summary>
		/// Copies each template field's type onto the main config's template field of the same
		/// name, but only where that field still has the default Text type, so types already set
		/// are kept.
		/// </summary>
		public void PresetTypes()
		{
			if (Template == null) return;
			foreach (var p in Template.GetAllFields())
			{
				var tf = GetTemplateField(p.Name);
				if (tf is { Fieldtype: FieldType.Text })
				{
					tf.Fieldtype = p.FieldType;
				}
			}
		}

		/// <summary>
		/// Rebuilds MainConfig.TemplatePages as one page 0 named "Standard Page". Fields whose
		/// trimmed name starts with "RBT_" (any case) and nested pages are skipped. Names are
		/// de-duplicated by trimmed upper case, so the first entry wins. If pages already exist,
		/// their fields are kept ahead of new ones taken from the tabs. Returns early, leaving
		/// pages untouched, when there are no tabs.
		/// </summary>
		public virtual void RefreshConfig()
		{
			if (Tabs == null) return;
			var tps = new List<TemplatePage>();
			var tp = new TemplatePage(0, "Standard Page");
			if (MainConfig?.TemplatePages == null || !MainConfig.TemplatePages.Any())
			{
				for (var pi = 0; pi < Tabs.Count; pi++)
				{
					foreach (var field in Tabs[pi].GetAllFields().Where(x => x is not IParserPage && !x.FieldName.ToUpper().Trim().StartsWith("RBT_")))
					{
						var tf = new TemplateField(field.FieldName, field.FieldType);
						if (tp.TemplateFields.FirstOrDefault(x => x.TemplateName.ToUpper().Trim().Equals(tf.TemplateName.ToUpper().Trim())) == null)
						{
							tp.TemplateFields.Add(tf);
						}
					}
				}
			}
			else if (MainConfig?.TemplatePages != null &&
				MainConfig.TemplatePages.Any())
			{
				foreach (var page in MainConfig.TemplatePages)
				{
					foreach (var tf in page.TemplateFields.Where(x => !x.TemplateName.ToUpper().Trim().StartsWith("RBT_")))
					{
						if (tp.TemplateFields.FirstOrDefault(x => x.TemplateName.ToUpper().Trim().Equals(tf.TemplateName.ToUpper().Trim())) == null)
						{
							tp.TemplateFields.Add(tf);
						}
					}
				}

				foreach (var tab in Tabs)
				{
					foreach (var field in tab.GetAllFields().Where(x => x is not IParserPage && !x.FieldName.ToUpper().Trim().StartsWith("RBT_")))
					{
						var tf = new TemplateField(field.FieldName, field.FieldType);
						if (tp.TemplateFields.FirstOrDefault(x => x.TemplateName.ToUpper().Trim().Equals(tf.TemplateName.ToUpper().Trim())) == null)
						{
							tp.TemplateFields.Add(tf);
						}
					}
				}
			}
			tps.Add(tp);
			if (MainConfig != null) MainConfig.TemplatePages = tps;
		}
	}
}
