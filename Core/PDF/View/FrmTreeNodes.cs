using System;
using System.Collections.Generic;
using System.Linq;
using LorleVel;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;

namespace PDF.View
{
    /// <summary>
    /// Node of the structure trees. The image keys are the names in the forms' icon lists
    /// ("Page", "Table", "Text", ...); Tag holds the item shown, so WinFormHelper.SelectNode finds
    /// it by name.
    /// </summary>
    public class FrmTreeNode : TreeNode
    {
        public FrmTreeNode(string text, NodeType type, string imageKey, object tag = null) : base(text)
        {
            Type = type;
            Tag = tag;
            SetImage(imageKey);
        }

        public NodeType Type { get; }

        protected void SetImage(string key)
        {
            ImageKey = key;
            SelectedImageKey = key;
        }
    }

    /// <summary>
    /// A heading node: the form itself, a page, or a group such as "Tabellen".
    /// </summary>
    public class FrmTextTreeNode(string text, NodeType type, string imageKey = "Doc", object tag = null)
        : FrmTreeNode(text, type, imageKey, tag);

    /// <summary>
    /// A field: a form field of a .frm structure (FormField, replaced in Tag when its type is
    /// changed) or a template field of a config (Field).
    /// </summary>
    public class FrmFieldNode : FrmTreeNode
    {
        public FrmFieldNode(FormField formField) : base(formField.Name, NodeType.Field, ImageKeyOf(formField.FieldType), formField)
        {
        }

        public FrmFieldNode(TemplateField field) : base(field.TemplateName, NodeType.Field, ImageKeyOf(field.Fieldtype), field)
        {
        }

        public FormField FormField => Tag as FormField;

        public TemplateField Field => Tag as TemplateField;

        public void RefreshImage()
        {
            SetImage(ImageKeyOf(FormField?.FieldType ?? Field?.Fieldtype ?? FieldType.Undefined));
        }

        internal static string ImageKeyOf(FieldType type) => type switch
        {
            FieldType.Text => "Text",
            FieldType.Image => "Image",
            FieldType.Combobox => "Combobox",
            FieldType.Listbox => "Listbox",
            FieldType.Radiobutton => "Radiobutton",
            FieldType.Checkbox => "Checkbox",
            FieldType.Tab => "Tab",
            FieldType.Group => "Group",
            FieldType.Button => "Button",
            FieldType.Property => "Global",
            FieldType.LocalProperty => "Property",
            _ => "None"
        };
    }

    /// <summary>
    /// A tab of a .frm structure; it is a field node as well, so the field editor works on it.
    /// </summary>
    public class FrmTabTreeNode(FormTab tab) : FrmFieldNode(tab)
    {
        public FormTab Tab => FormField as FormTab;
    }

    public class FrmTableTreeNode : FrmTreeNode
    {
        /// <summary>
        /// withoutParameters: only the table (the default-fields tree adds its categories).
        /// </summary>
        public FrmTableTreeNode(ParserTable table, bool withoutParameters = false) : base(table.TableName, NodeType.Table, "Table", table)
        {
            if (withoutParameters || table.Parameters == null)
                return;
            foreach (var parameter in table.Parameters)
                Nodes.Add(new FrmParameterTreeNode(parameter));
        }

        public ParserTable Table => Tag as ParserTable;
    }

    public class FrmParameterTreeNode(ParserParameter parameter)
        : FrmTreeNode(parameter.Name, NodeType.Parameter, "Parameter", parameter)
    {
        public ParserParameter Parameter => Tag as ParserParameter;
    }

    public class FrmDefaultCategoryTreeNode(DefaultCategory category)
        : FrmTreeNode(category.When, NodeType.Category, "Category", category)
    {
        public DefaultCategory Category => Tag as DefaultCategory;
    }

    public class FrmGlobalTreeNode(TemplateField global)
        : FrmTreeNode(global.TemplateName, NodeType.Global, "Global", global)
    {
        public TemplateField Global => Tag as TemplateField;
    }

    public class FrmPropertyTreeNode(PropertyItem property)
        : FrmTreeNode(property.ToString(), NodeType.Property, "Property", property)
    {
        public PropertyItem Property => Tag as PropertyItem;
    }

    /// <summary>
    /// Builds the trees of the structure editor and the XML editor and writes an edited .frm tree
    /// back into its FormConfig.
    /// </summary>
    public static class TreeNodeBuilder
    {
        /// <summary>
        /// .frm structure: the form node with its tabs, their fields and the fields of groups.
        /// </summary>
        public static void BuildTree(TreeView tv, FormConfig config)
        {
            tv.BeginUpdate();
            tv.Nodes.Clear();
            if (config != null)
            {
                var root = new FrmTextTreeNode(config.Name, NodeType.Frm, "Doc", config);
                foreach (var tab in config.Tabs)
                    root.Nodes.Add(CreateNode(tab));
                tv.Nodes.Add(root);
                root.Expand();
            }
            tv.EndUpdate();
        }

        /// <summary>
        /// Pages of a config with their template fields.
        /// </summary>
        public static void BuildTree(TreeView tv, IEnumerable<TemplatePage> pages)
        {
            tv.BeginUpdate();
            tv.Nodes.Clear();
            foreach (var page in pages ?? [])
                tv.Nodes.Add(PageNode(page));
            tv.EndUpdate();
        }

        /// <summary>
        /// The whole config of a document: properties, tables with parameters, globals and pages.
        /// </summary>
        public static void BuildTree(TreeView tv, IParserMainConfig config)
        {
            tv.BeginUpdate();
            tv.Nodes.Clear();
            if (config != null)
            {
                var properties = new FrmTextTreeNode("Eigenschaften", NodeType.Property, "Property");
                foreach (var item in config.FrmFile?.Properties?.Items ?? [])
                    properties.Nodes.Add(new FrmPropertyTreeNode(item));
                var tables = new FrmTextTreeNode("Tabellen", NodeType.Table, "Table");
                foreach (var table in config.ParserTables ?? [])
                    tables.Nodes.Add(new FrmTableTreeNode(table));
                var globals = new FrmTextTreeNode("Globale Felder", NodeType.Global, "Global");
                foreach (var global in config.TemplateGlobals ?? [])
                    globals.Nodes.Add(new FrmGlobalTreeNode(global));
                var pages = new FrmTextTreeNode("Seiten", NodeType.Page, "Page");
                foreach (var page in config.TemplatePages ?? [])
                    pages.Nodes.Add(PageNode(page));
                tv.Nodes.AddRange([properties, tables, globals, pages]);
                pages.Expand();
            }
            tv.EndUpdate();
        }

        /// <summary>
        /// Writes the order and nesting of the tree back: the tabs under the form node, the fields
        /// under each tab or group.
        /// </summary>
        public static void SaveTree(TreeView tv, FormConfig config)
        {
            if (tv.Nodes.Count == 0 || config == null)
                return;
            config.Tabs.Clear();
            foreach (TreeNode node in tv.Nodes[0].Nodes)
            {
                if ((node as FrmFieldNode)?.FormField is not FormTab tab)
                    continue;
                config.Tabs.Add(tab);
                SaveChildren(tab, node);
            }
        }

        /// <summary>
        /// The field node below root whose template field name (or name) is the given one, at any
        /// depth; null if there is none.
        /// </summary>
        public static TreeNode GetNodeByTemplateName(TreeNode root, string name)
        {
            foreach (TreeNode node in root.Nodes)
            {
                var field = (node as FrmFieldNode)?.FormField;
                if (field != null && (string.Equals(field.FieldName, name, StringComparison.InvariantCultureIgnoreCase)
                                      || string.Equals(field.Name, name, StringComparison.InvariantCultureIgnoreCase)))
                    return node;
                var found = GetNodeByTemplateName(node, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static FrmFieldNode CreateNode(FormField field)
        {
            var node = field is FormTab tab ? new FrmTabTreeNode(tab) : new FrmFieldNode(field);
            if (field is IParserPage page)
                foreach (var child in page.GetNextLevelFields().OfType<FormField>())
                    node.Nodes.Add(CreateNode(child));
            return node;
        }

        private static FrmTreeNode PageNode(TemplatePage page)
        {
            var node = new FrmTextTreeNode(page.ToString(), NodeType.Page, "Page", page);
            foreach (var field in page.TemplateFields)
                node.Nodes.Add(new FrmFieldNode(field));
            return node;
        }

        private static void SaveChildren(IParserPage page, TreeNode node)
        {
            foreach (var old in page.GetNextLevelFields())
                page.DeleteItem(old);
            foreach (TreeNode child in node.Nodes)
            {
                if ((child as FrmFieldNode)?.FormField is not { } field)
                    continue;
                page.AddItem(field);
                if (field is IParserPage sub)
                    SaveChildren(sub, child);
            }
        }
    }
}
