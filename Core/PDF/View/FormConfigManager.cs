/*
 * Edits the configuration of a PDF template through a PdfStructureModel view model: a config list,
 * a main tree, and tabs for properties, tables, globals, pages, a PDF preview and a usage search.
 * Tree and list selection handlers dispatch the chosen object to a Select method, which loads it
 * into that tab's editor controls and keeps it in one of the current fields. StoreItem later reads
 * the visible tab's controls back into that remembered object, asks the view model to save it, and
 * rebuilds the affected lists. The inSelection flag stops the selection changes made inside Select
 * methods from re-entering the handlers. Stored and deleted changes only enable btnXML, and
 * nothing is written out as a whole until BtnSaveXmlClick calls SaveAll.
 */
using System.Collections.Generic;
using PDF.Parser;
using PDF.Parser.Interfaces;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BraneRa;
using PDF.Engine;
using PDF.ViewModel;
using SharedViews;
using LorleVel;
using ElviTix;
using MeldaVex.PlattformExtensions;
using PDF.View.Properties;
using Doctype = LorleVel.UnitTypeDefs.Doctype;

namespace PDF.View
{
    public partial class FormConfigManager : FormBase
    {
        /// <summary>
        /// Cast from the base ViewModel with "as", so it is null when the controller supplies a
        /// different view model type.
        /// </summary>
        private readonly PdfStructureModel vmConfig;
        /// <summary>
        /// Keyed by the field name shown in lbUsedField without its last word. SetUsageList
        /// replaces it, and RemoveClick and RemoveAllEmptyClick remove entries from it.
        /// </summary>
        private Dictionary<string, TemplateFieldUsage> usageList = new Dictionary<string, TemplateFieldUsage>(); 

        /// <summary>
        /// Name of the config last chosen in lbConfigs, and null until one is chosen.
        /// ChangeConfigClick and BtnCopyClick use it as their target, the owner-draw handlers paint
        /// its items blue, and the context menu queries pass it to the view model.
        /// </summary>
        private string currentConfigName;
        private ParserParameter currentParameterItem;
        private TemplateField currentFieldItem;
        private ParserTable currentTable;
        private TemplateField currentGlobal;
        private PropertyItem currentPropertyItem;
        private TemplateField currentPdfField;
        /// <summary>
        /// True while a selection handler runs. The Select methods set SelectedItem or SelectedTab,
        /// and SetStatusText sets lbConfigs.SelectedItem, which raise the same events again and
        /// would otherwise recurse.
        /// </summary>
        private bool inSelection = false;
        private string currentSelectedXml;

        #region Constructor

        protected override int GetViewId()
        {
            return 10007;
        }

        /// <summary>
        /// Builds the designer controls and forces the window handle so that Invoke works for
        /// notifications arriving before the form is shown. A non-null ExchangeObject must be a
        /// boxed Doctype, because the cast throws otherwise.
        /// </summary>
        public FormConfigManager(ControllerBase controller) : base(controller)
        {
            InitializeComponent();
            CreateHandle(); // otherwise InvokeRequired fails
            vmConfig = ViewModel as PdfStructureModel;

            if (Ctrl.ExchangeObject != null)
            {
                InitDependingOnFileType((Doctype)Ctrl.ExchangeObject);
            }
        }

        protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Both notification ids carry a field name to select. lbUsedField_DoubleClick raises
            // 714 itself with the field name taken from the list item text.
            if (e.ChangeId == UnitTypeDefs.AID_SELECTFIELD_FRM_CONFIG ||
                e.ChangeId == UnitTypeDefs.AID_SELECTFIELD_CONFIG_FRM)
            {
                // Invoke runs the selection on the UI thread and blocks the notifying thread until
                // it has finished.
                Invoke(new Action(() =>
                {
                    // A parameter that is not a string is ignored.
                    if (e.Parameter is string fieldName)
                        SelectTemplateField(fieldName);
                }));
            }
        }

        /// <summary>
        /// Reloads the configs in the view model, then rebuilds every list for the doctype that is
        /// already set.
        /// </summary>
        private void BntReopen(object sender, EventArgs e)
        {
            vmConfig.ReopenConfigs();
            InitDependingOnFileType(vmConfig.Doctype);
        }

        /// <summary>
        /// Sets the view model's doctype and then rebuilds the config list, main tree, properties,
        /// tables, globals and pages. An exception from any loader stops the remaining steps and is
        /// shown in a message box, and lists built before the failure keep their new content.
        /// </summary>
        private void InitDependingOnFileType(Doctype type)
        {
            try
            {
                vmConfig.Doctype = type;
                InitConfigs();
                InitMain();
                InitProperties();
                InitTables();
                InitGlobals();
                InitPages();

                // The preview tab is enabled only for PDF documents, and both SelectTemplateField
                // overloads check this before calling ShowPdf. A fresh visual document gives
                // ShowPdf something to load into.
                tabPagePDF.Enabled = type == Doctype.Pdf;
                if (type == Doctype.Pdf)
                {
                    documentView.Document = new Xfinium.Pdf.View.PdfVisualDocument();
                    ShowPdf();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the field that is currently being edited, so the preview opens on that field's
        /// page.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabPagePDF)
            {
                ShowPdf(currentFieldItem);
            }
        }

        /// <summary>
        /// Returns unless the PDF tab is the selected tab. Loads the stream that the view model
        /// returns for the field's template name (a null name when tf is null), then scrolls to the
        /// page. Example: content height 3000 with 3 pages gives heightPerPage 1000, and Page 2
        /// scrolls to y 2000. Zero pages makes the integer division throw, and that failure, like
        /// any load failure, resets the view to the top.
        /// </summary>
        private void ShowPdf(TemplateField tf = null)
        {
            if (tabControl.SelectedTab != tabPagePDF)
                return;

            try
            {
                // Remembered for BtnChangePdfFieldNameClick, which renames this field's
                // TemplateName in the template file.
                currentPdfField = tf;
                tbPdfFieldName.Text = tf?.TemplateName;

                // Zoom is read before Load and written back after it, so the user's zoom survives
                // the reload.
                var oldZoom = documentView.Zoom;
                var viewInfo = vmConfig.GetViewInfos(tf?.TemplateName);
                documentView.Document.Load(viewInfo.MemStream);

                documentView.Zoom = oldZoom;
                documentView.PageNumber = viewInfo.Page;
                int heightPerPage = documentView.ContentSize.Height / documentView.Document.Pages.Count;
                documentView.ContentPosition = new Point(0, 0);
                // This is negative for any positive zoom, for example -20 at zoom 100, so the next
                // check clamps it to 0.
                int yFromhere = (int)(-20 * oldZoom / 100.0);
                if (yFromhere < 0) yFromhere = 0;
                // Caps the target at the content height. Example: height 3000, heightPerPage 1000
                // and Page 4 give 0 + 4000 > 3000, so yFromhere becomes -1000 and the final
                // position becomes 3000.
                if (yFromhere + viewInfo.Page * heightPerPage>documentView.ContentSize.Height)
                {
                    yFromhere = documentView.ContentSize.Height - viewInfo.Page * heightPerPage;
                }
                documentView.ContentPosition = new Point(0, yFromhere + viewInfo.Page * heightPerPage);
            }
            catch
            {
                documentView.ContentPosition = new Point(0, 0);
            }
        }

        private void InitProperties()
        {
            // Rebuilt after every property save and delete.
            lbProperties.Items.FillListBox(vmConfig.LoadProperties());
        }

        /// <summary>
        /// "MainConfig" is always the first entry, followed by the view model's names. If
        /// GetConfigNames also returns "MainConfig", it appears twice. SetStatusText falls back to
        /// this entry for items without a config.
        /// </summary>
        private void InitConfigs()
        {
            lbConfigs.Items.Clear();
            lbConfigs.Items.Add("MainConfig");
            foreach (string config in vmConfig.GetConfigNames())
            {
                lbConfigs.Items.Add(config);
            }
            lbConfigs.Refresh();
        }

        private void InitGlobals()
        {
            // Globals and tables are loaded from "MainConfig" whatever config is selected. The
            // selected config only changes how their entries are coloured.
            lbGlobals.Items.FillListBox(vmConfig.LoadGlobals("MainConfig"));
        }

        private void InitTables()
        {
            lbTables.Items.FillListBox(vmConfig.LoadTables("MainConfig"));
        }

        /// <summary>
        /// Rebuilds tvPages and then restores a selection: the given item by name first, otherwise
        /// the node selected before the rebuild, otherwise its previous sibling (for example after
        /// that node was deleted). The text and sibling are read before BuildTree because the
        /// rebuild replaces the nodes.
        /// </summary>
        private void InitPages(TemplateField item = null)
        {
            string selectedNodeText = tvPages.SelectedNode?.Text;
            var selectedNodePrev = tvPages.SelectedNode?.PrevNode;
            TreeNodeBuilder.BuildTree(tvPages, vmConfig.LoadPages("MainConfig"));
            // A successful match on the given item ends the method, so the earlier selection
            // cannot override it.
            if (tvPages.Nodes.SelectNode<INamedItem>(item?.Name) != null) return;
            if (!string.IsNullOrEmpty(selectedNodeText))
            {
                if (tvPages.Nodes.SelectNode<INamedItem>(selectedNodeText) == null)
                    tvPages.Nodes.SelectNode<INamedItem>(selectedNodePrev?.Text);
            }
        }

        /// <summary>
        /// Same selection restore as InitPages, but for tvMain. The main config is refreshed from
        /// the parser document first so that the tree shows changes that were just saved.
        /// </summary>
        private void InitMain(TemplateField item = null)
        {
            vmConfig.Parser.Doc.MainConfig.Refresh();

            string selectedNodeText = tvMain.SelectedNode?.Text;
            var selectedNodePrev = tvMain.SelectedNode?.PrevNode;
            TreeNodeBuilder.BuildTree(tvMain, vmConfig.Parser.Doc.MainConfig);
            if (tvMain.Nodes.SelectNode<INamedItem>(item?.Name) != null) return;
            if (!string.IsNullOrEmpty(selectedNodeText))
            {
                if (tvMain.Nodes.SelectNode<INamedItem>(selectedNodeText) == null)
                    tvMain.Nodes.SelectNode<INamedItem>(selectedNodePrev?.Text);
            }
        }

        /// <summary>
        /// Builds one table root node with a child node per default category and field leaves under
        /// each category. A null table leaves the tree empty, and a table without categories shows
        /// only its root, which tabControlTables_SelectedIndexChanged selects as Nodes[0].
        /// </summary>
        private void InitDefaultFields(ParserTable pt)
        {
            tvDefaultFields.Nodes.Clear();
            if (pt == null) return;

            TreeNode tNode = new FrmTableTreeNode(pt, true);
            tvDefaultFields.Nodes.Add(tNode);
            if (pt.DefaultCategories == null) return;

            foreach (var cat in pt.DefaultCategories)
            {
                var catNode = new FrmDefaultCategoryTreeNode(cat);
                tNode.Nodes.Add(catNode);
                foreach (var field in cat.Defaults)
                    catNode.Nodes.Add(new FrmFieldNode(field));
            }
            tvDefaultFields.ExpandAll();
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for lbConfigs, lbGlobals, lbProperties and lbTables,
        /// dispatched by sender. The selected items are cast with "as", so an item of another type
        /// reaches the Select method as null, which clears its editor.
        /// </summary>
        private void AfterSelectIndex(object sender, System.EventArgs e)
        {
            if (inSelection) return;
            inSelection = true;
            try
            {
                if (sender == lbConfigs)
                {
                    SelectConfig(lbConfigs.SelectedItem.ToString());
                    return;
                }

                if (sender == lbGlobals)
                {
                    SelectGlobal(lbGlobals.SelectedItem as TemplateField);
                    return;
                }

                if (sender == lbProperties)
                {
                    SelectProperty(lbProperties.SelectedItem as PropertyItem);
                    return;
                }

                if (sender == lbTables)
                {
                    SelectTable(lbTables.SelectedItem as ParserTable);
                    return;
                }
            }
            finally
            {
                inSelection = false;
            }
        }

        /// <summary>
        /// Shared AfterSelect handler for tvMain, tvPages and tvDefaultFields. The default-fields
        /// tree has its own path, and the other trees are dispatched by node class. Field nodes of
        /// type Global open in the globals tab rather than the pages tab.
        /// </summary>
        private void AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (inSelection) return;
            inSelection = true;
            try
            {
                if (sender == tvDefaultFields)
                {
                    SelectDefaultField(e.Node as FrmTreeNode);
                    return;
                }

                if (e.Node is FrmFieldNode fieldNode)
                {
                    if (fieldNode.Field.Fieldtype == FieldType.Global)
                    {
                        SelectGlobal(fieldNode.Field);
                    }
                    else
                    {
                        SelectTemplateField(fieldNode.Field);
                    }
                    return;
                }

                if (e.Node is FrmTableTreeNode tableNode)
                {
                    SelectTable(tableNode.Table);
                    return;
                }

                if (e.Node is FrmGlobalTreeNode globalNode)
                {
                    SelectGlobal(globalNode.Global);
                    return;
                }

                if (e.Node is FrmPropertyTreeNode propertyNode)
                {
                    SelectProperty(propertyNode.Property);
                    return;
                }

                if (e.Node is FrmParameterTreeNode parameterNode)
                {
                    // The parent table is selected first because SelectTable hides pnlParameter
                    // and clears its boxes. In the reverse order the parameter panel would be
                    // hidden straight after being filled.
                    var tableNode1 = e.Node.Parent as FrmTableTreeNode;
                    SelectTable(tableNode1?.Table);
                    SelectParameter(parameterNode.Parameter);
                }
            }
            finally
            {
                // Store is enabled after any tree selection, including nodes that match none of
                // the branches above.
                btnSave.Enabled = true;
                inSelection = false;
            }
        }

        /// <summary>
        /// A field leaf shows its writeback script, its name and its category taken from the parent
        /// node, and hides the Add button. A category or table node clears the name and shows Add
        /// instead. The leaf's field becomes currentFieldItem, which is the same field that the
        /// pages tab uses.
        /// </summary>
        private void SelectDefaultField(FrmTreeNode eNode)
        {
            txDefaultField.Visible = false;
            btnAddDefault.Visible = true;

            if (eNode is FrmFieldNode fieldNode)
            {
                var catnode = eNode.Parent as FrmDefaultCategoryTreeNode;
                cbCategory.Text = catnode?.Category.When;
                currentFieldItem = fieldNode.Field;
                txDefaultField.Visible = true;
                txDefaultField.Text = fieldNode.Field.WritebackScript;
                tbDefaultName.Text = fieldNode.Field.TemplateName;
                btnAddDefault.Visible = false;

                return;
            }

            if (eNode is FrmDefaultCategoryTreeNode catNode)
            {
                cbCategory.Text = catNode.Category.When;
                tbDefaultName.Text = string.Empty;

                return;
            }

            if (eNode is FrmTableTreeNode)
            {
                tbDefaultName.Text = string.Empty;

                return;
            }
        }

        /// <summary>
        /// Stores the name and repaints the tables list, the globals list and the pages tree so
        /// that their owner-draw colours follow it. Nothing more happens when the name resolves to
        /// the same config as a null name. Otherwise, if that config has a field with the current
        /// field's name, its version is loaded into the editor.
        /// </summary>
        private void SelectConfig(string config)
        {
            currentConfigName = config;
            lbTables.Refresh();
            lbGlobals.Refresh();
            tvPages.Refresh();

            var pc = vmConfig.GetConfig(currentConfigName);
            if (pc == vmConfig.GetConfig(null))
            {
                return;
            }

            var tn = pc.GetTemplateFeld(currentFieldItem?.Name);
            if (tn != null)
            {
                SelectTemplateField(tn);
            }
        }

        /// <summary>
        /// A table without a config gets the selected config, which is how tables created by
        /// AddNewItem get one. Condition wins over SqlSelect when both are set, and with neither
        /// set the Condition radio is checked over empty text. A null table clears the editor and
        /// the status text and stops before the master and default-field parts.
        /// </summary>
        private void SelectTable(ParserTable pt)
        {
            currentTable = pt;
            if (currentTable != null && currentTable.Config == null)
                currentTable.Config = vmConfig.GetConfig(currentConfigName);

            txDefaultField.Visible = false;
            txDefaultField.Text = "";
            pnlParameter.Visible = false;
            tabControl.SelectedTab = tabTables;

            // Raises lbTables' selection event again. Inside a selection handler inSelection stops
            // this from recursing.
            lbTables.SelectedItem = pt;
            tbTable.Text = pt?.TableName;
            if (!string.IsNullOrEmpty(pt?.Condition))
            {
                tbSqlCondition.Text = pt.Condition;
                rbCond.Checked = true;
            }
            else if (!string.IsNullOrEmpty(pt?.SqlSelect))
            {
                tbSqlCondition.Text = pt.SqlSelect;
                rbSql.Checked = true;
            }
            else
            {
                tbSqlCondition.Text = "";
                rbCond.Checked = true;
            }

            pnlTable.Enabled = true;
            lbParameterName.Text = "";
            tbAusgangfeld.Text = "";
            tbAusgangstabelle.Text = "";
            pnlParameter.Visible = false;
            // Runs before the null check so that the status line is also cleared for a null table.
            SetStatusText(pt);
            if (pt == null) return;

            if (pt.MasterTableSpecified)
            {
                chkMaster.Checked = true;
                cbFather.Text = pt.MasterTable;
            }
            else
            {
                // CheckedChanged fires only on a real change, so cbFather is disabled explicitly
                // for the case where the box was already unchecked.
                chkMaster.Checked = false;
                cbFather.Text = "";
                cbFather.Enabled = false;
            }

            InitDefaultFields(pt);
        }

        /// <summary>
        /// Expects a non-null parameter. The edited values only reach the parameter in
        /// SaveParameterClick.
        /// </summary>
        private void SelectParameter(ParserParameter paramNodeParameter)
        {
            currentParameterItem = paramNodeParameter;
            pnlParameter.Visible = true;
            lbParameterName.Text = paramNodeParameter.Name;
            tbAusgangstabelle.Text = paramNodeParameter.FromTable;
            tbAusgangfeld.Text = paramNodeParameter.NameInOtherTable;
        }

        /// <summary>
        /// A global without a config gets the selected config. For a null global the local-property
        /// checkbox keeps its previous state.
        /// </summary>
        private void SelectGlobal(TemplateField global)
        {
            currentGlobal = global;
            tabControl.SelectedTab = tabGlobals;
            tbGlobalName.Text = global?.Name;
            if (global != null && global.Config == null)
                global.Config = vmConfig.GetConfig(currentConfigName);
            feGlobal.SetField(global);
            if (global != null)
            {
                ActiveControl = tbGlobalName;
                cbLocalProperty.Checked = global.Fieldtype == FieldType.LocalProperty;
            }
            SetStatusText(global);
        }

        /// <summary>
        /// Looks the name up in tvPages. If no field node matches, a new unsaved Text field with
        /// that name is shown, and it enters a config only through Store. A match only refreshes
        /// the PDF preview here.
        /// </summary>
        private void SelectTemplateField(string fieldName)
        {
            FrmFieldNode fn = tvPages.Nodes.SelectNode<INamedItem>(fieldName) as FrmFieldNode;
            if (fn == null)
            {
                tvPages.SelectedNode = null;
                SelectTemplateField(AddNewField(fieldName, FieldType.Text));
                return;
            }

            if (fn != null && tabPagePDF.Enabled)
            {
                ShowPdf(fn.Field);
            }
        }

        /// <summary>
        /// Keeps the Usage or PDF tab if one of them is showing, and otherwise switches to Pages.
        /// lbNotUsed is shown when the field has no node in tvPages, as for new fields. Field types
        /// without a case, such as None, Global or LocalProperty, and a null field leave the
        /// previously checked radio as it was.
        /// </summary>
        private void SelectTemplateField(TemplateField field)
        {
            if (tabControl.SelectedTab != tabUsage && tabControl.SelectedTab != tabPagePDF)
                tabControl.SelectedTab = tabPages;
            currentFieldItem = field;

            gbTyp.Visible = field != null;
            if (field != null)
            {
                FrmFieldNode fn = tvPages.Nodes.SelectNode<INamedItem>(field.Name) as FrmFieldNode;
                lbNotUsed.Visible = fn == null;
                if (fn != null && tabPagePDF.Enabled)
                {
                    ShowPdf(fn.Field);
                }
            }
            tbFieldName.Text = field?.TemplateName;
            tbFeldName.Text = field?.TemplateName;
            switch (field?.Fieldtype)
            {
                case FieldType.Text:
                    rbTypText.Checked = true;
                    break;
                case FieldType.Button:
                    rbTypButton.Checked = true;
                    break;
                case FieldType.Picture:
                    rbTypPicture.Checked = true;
                    break;
                case FieldType.Combobox:
                    rbTypCombobox.Checked = true;
                    break;
                case FieldType.Listbox:
                    rbTypListbox.Checked = true;
                    break;
                case FieldType.Radiobox:
                    rbTypRadiobutton.Checked = true;
                    break;
                case FieldType.Checkbox:
                    rbTypCheckbox.Checked = true;
                    break;
                case FieldType.Tab:
                    rbTypTab.Checked = true;
                    break;
                case FieldType.Group:
                    rbTypGroup.Checked = true;
                    break;
            }

            feField.SetField(field);
            SetStatusText(currentFieldItem);
        }

        /// <summary>
        /// Keys carry a leading '/', which is cut off for display and added back by StoreItem.
        /// Example: "/Title" shows "Title". A non-null key must be at least one character long for
        /// Substring(1).
        /// </summary>
        private void SelectProperty(PropertyItem propertyItem)
        {
            currentPropertyItem = propertyItem;
            lbProperties.SelectedItem = propertyItem;
            tbPropertyName.Text = propertyItem?.Key?.Substring(1);
            tbProperty.Text = propertyItem?.Value;
            lbStatus.Text = tbPropertyName.Text;
            lbConfigName.Text = "";
            lbStatus.Refresh();
            btnSave.Enabled = true;
        }

        /// <summary>
        /// The status text turns red when it reads "Neu", the name AddNewItem gives to new globals,
        /// fields and tables. Setting lbConfigs.SelectedItem can start SelectConfig through
        /// AfterSelectIndex unless inSelection is set. The field editor panel is visible only for
        /// TemplateField items.
        /// </summary>
        private void SetStatusText(IConfigItem selectedItem)
        {
            lbStatus.Text = selectedItem?.ToString();
            lbStatus.ForeColor = lbStatus.Text == "Neu" ? Color.Red : Color.Black;
            lbConfigName.Text = selectedItem?.Config?.Name;
            lbConfigs.SelectedItem = selectedItem?.Config?.Name ?? "MainConfig";
            lbAllConfigs.Text = GetAdditionalConfigNames(selectedItem);

            lbStatus.Refresh();
            btnSave.Enabled = selectedItem != null;
            paInputField.Visible = selectedItem is TemplateField;
        }

        /// <summary>
        /// Lists the additional configs only when at least one of them differs from the item's own
        /// config. Example: own config A with additional [A] gives "", and with [A, B] gives "A,
        /// B".
        /// </summary>
        private string GetAdditionalConfigNames(IConfigItem configItem)
        {
            if (configItem?.AdditionalConfigs == null || !configItem.AdditionalConfigs.Any())
                return "";
            foreach (var config in configItem.AdditionalConfigs)
            {
                if (config != configItem.Config)
                {
                    return string.Join(", ", configItem.AdditionalConfigs.Select(c => c.Name));
                }
            }

            return "";
        }

        private void BntUpDownClick(object sender, EventArgs e)
        {
            // Moves the config selection by one. Going past either end of the list is ignored.
            int newIndex = lbConfigs.SelectedIndex + (sender == btnUp ? -1 : 1);
            if (newIndex >= 0 && newIndex < lbConfigs.Items.Count)
                lbConfigs.SelectedIndex = newIndex;
        }

        /// <summary>
        /// Writes only to the parameter object in memory and clears currentParameterItem, so a
        /// second click does nothing. btnXML is not enabled here.
        /// </summary>
        private void SaveParameterClick(object sender, EventArgs e)
        {
            if (currentParameterItem == null)
                return;
            currentParameterItem.FromTable = tbAusgangstabelle.Text;
            currentParameterItem.NameInOtherTable = tbAusgangfeld.Text;
            currentParameterItem = null;
            pnlParameter.Visible = false;
        }

        /// <summary>
        /// The first checked entry in lbConfigs wins. Example: with A and B checked the result is
        /// A. With nothing checked, the item keeps its own config, or the config returned for a
        /// null name when it has none.
        /// </summary>
        private IParserConfig GetCheckedConfig(IConfigItem field)
        {
            string configName = lbConfigs.CheckedItems.Count > 0 ? lbConfigs.CheckedItems[0].ToString() : null;
            if (string.IsNullOrEmpty(configName))
                return field?.Config ?? vmConfig.GetConfig(null);
            return vmConfig.GetConfig(configName);
        }

        private void StoreClick(object sender, EventArgs e)
        {
            StoreItem();
        }

        /// <summary>
        /// conf is set only by ChangeConfigClick and BtnCopyClick. ApplyConfig removes the item
        /// from its old config unless copying, then applies conf, and then lets GetCheckedConfig
        /// decide. Example: an item in A with conf B and nothing checked is deleted from A and ends
        /// in B, but with C checked it ends in C.
        /// </summary>
        private void StoreItem(IParserConfig conf = null, bool copy = false)
        {
            void ApplyConfig(IConfigItem templateField, PdfStructureModel.Itemtype itemType)
            {
                if (conf != null && templateField.Config != conf)
                {
                    if (!copy)
                    {
                        vmConfig.DeleteItem(templateField, itemType);
                    }

                    templateField.Config = conf;
                }

                templateField.Config = GetCheckedConfig(templateField);
            }
            
            // On the usage tab the editor is written into the definition chosen in lbUsageXml and
            // saved to that XML file. This path leaves btnXML and btnSave as they are.
            if (tabControl.SelectedTab == tabUsage)
            {
                feUsage.GetField(currentFieldItem);
                vmConfig.ChangeXmlField(lbUsageXml.SelectedItem?.ToString(), currentFieldItem);
                return;
            }

            // Set before the tab branches so that the early returns below still leave Save-all
            // available.
            btnXML.Enabled = true;
            btnSave.Enabled = false;
            if (tabControl.SelectedTab == tabProperties)
            {
                // No selected property, as after AddNewItem, creates a new one.
                currentPropertyItem ??= new PropertyItem();
                currentPropertyItem.Value = tbProperty.Text;
                currentPropertyItem.Key = '/' + tbPropertyName.Text;
                vmConfig.SaveProperty(currentPropertyItem);
                InitProperties();
                currentPropertyItem = null;
            }
            else if (tabControl.SelectedTab == tabGlobals)
            {
                var glob = currentGlobal;
                if (glob == null)
                    return;

                feGlobal.GetField(glob);
                glob.TemplateName = tbGlobalName.Text;
                glob.Fieldtype = cbLocalProperty.Checked ? FieldType.LocalProperty : FieldType.Global;
                ApplyConfig(glob, PdfStructureModel.Itemtype.Global);
                vmConfig.SaveGlobal(glob);
                currentGlobal = null;
                InitMain();
                InitGlobals();
            }
            else if (tabControl.SelectedTab == tabPages)
            {
                if (currentFieldItem == null)
                    return;

                // Pages and Tables return after rebuilding their trees, so the current items stay
                // set. Properties and Globals fall through to the reset at the end.
                ApplyConfig(currentFieldItem, PdfStructureModel.Itemtype.Page);

                feField.GetField(currentFieldItem);
                currentFieldItem.TemplateName = tbFieldName.Text;
                // The first checked radio in this order decides the type, and None results when
                // none is checked.
                currentFieldItem.Fieldtype = rbTypText.Checked ? FieldType.Text :
                    rbTypButton.Checked ? FieldType.Button :
                    rbTypPicture.Checked ? FieldType.Picture :
                    rbTypCombobox.Checked ? FieldType.Combobox :
                    rbTypListbox.Checked ? FieldType.Listbox :
                    rbTypRadiobutton.Checked ? FieldType.Radiobox :
                    rbTypCheckbox.Checked ? FieldType.Checkbox :
                    rbTypTab.Checked ? FieldType.Tab :
                    rbTypGroup.Checked ? FieldType.Group : FieldType.None;
                vmConfig.SaveField(currentFieldItem);
                InitMain(currentFieldItem);
                InitPages(currentFieldItem);
                SelectTemplateField(currentFieldItem);
                return;
            }
            else if (tabControl.SelectedTab == tabTables)
            {
                // Only the selected default field's script is written and updated under the chosen
                // category. The table's name and SQL are not saved on this path.
                if (tabControlTables.SelectedTab == tbDefaultFields && currentFieldItem != null)
                {
                    currentFieldItem.WritebackScript = txDefaultField.Text;
                    currentTable?.ChangeDefault(cbCategory.Text, currentFieldItem);
                    return;
                }

                if (currentTable == null)
                    return;

                ApplyConfig(currentTable, PdfStructureModel.Itemtype.Table);
                currentTable.TableName = tbTable.Text;
                // Only the property matching the radio is written, and the other one keeps its
                // previous value.
                if (rbCond.Checked) currentTable.Condition = tbSqlCondition.Text;
                else currentTable.SqlSelect = tbSqlCondition.Text;
                currentTable.MasterTableSpecified = chkMaster.Checked;
                // MasterTable is written only when checked. Unchecking clears MasterTableSpecified
                // but keeps the old name.
                if (chkMaster.Checked)
                    currentTable.MasterTable = cbFather.Text;

                vmConfig.SaveTable(currentTable);
                InitMain();
                InitTables();
                return;
            }

            // Reached after a Properties or Globals store, or from a tab without a branch, and
            // clears the selection state and the status line.
            currentParameterItem = null;
            currentTable = null;
            currentGlobal = null;
            SetStatusText(null);
        }

        /// <summary>
        /// Writes every config through the view model, and the button stays disabled until the next
        /// store or delete.
        /// </summary>
        private void BtnSaveXmlClick(object sender, EventArgs e)
        {
            vmConfig.SaveAll();
            btnXML.Enabled = false;
        }

        /// <summary>
        /// Moves the current item into the selected config, removing it from its old one.
        /// </summary>
        private void ChangeConfigClick(object sender, EventArgs e)
        {
            StoreItem(vmConfig.GetConfig(currentConfigName));
        }

        /// <summary>
        /// Like ChangeConfigClick, but the item also stays in its old config.
        /// </summary>
        private void BtnCopyClick(object sender, EventArgs e)
        {
            StoreItem(vmConfig.GetConfig(currentConfigName), true);
        }

        /// <summary>
        /// Prepares a new unsaved item for the visible tab, and nothing is added to a config until
        /// Store. For properties, the selection is cleared before the placeholder is written,
        /// because clearing it runs SelectProperty(null), which empties the text boxes.
        /// </summary>
        private void AddNewItem(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabProperties)
            {
                lbProperties.SelectedItem = null;
                tbPropertyName.Text = "Name der Eigenschaft hier eingeben";
                tbProperty.Text = "";
                ActiveControl = tbPropertyName;
                btnSave.Enabled = true;
                return;
            }

            if (tabControl.SelectedTab == tabGlobals)
            {
                lbGlobals.SelectedItem = null;
                SelectGlobal(new TemplateField("Neu"));
                return;
            }

            if (tabControl.SelectedTab == tabPages)
            {
                tvPages.SelectedNode = null;
                SelectTemplateField(AddNewField("Neu", FieldType.Text));
                return;
            }

            if (tabControl.SelectedTab == tabTables)
            {
                SelectTable(new ParserTable() { TableName = "Neu" });
                return;
            }
        }

        /// <summary>
        /// Sets currentFieldItem and the name box, and the caller passes the result on to
        /// SelectTemplateField.
        /// </summary>
        private TemplateField AddNewField(string name, FieldType type)
        {
            currentFieldItem = new TemplateField(name, type);
            tbFieldName.Text = currentFieldItem.Name;
            return currentFieldItem;
        }

        /// <summary>
        /// Adds an empty-scripted default under the chosen category. The button appears only after
        /// a node in tvDefaultFields is selected, and that tree has nodes only once a table is
        /// loaded.
        /// </summary>
        private void BtnAddDefaultClick(object sender, EventArgs e)
        {
            currentTable.ChangeDefault(cbCategory.Text,
                new TemplateField(tbDefaultName.Text));
            InitDefaultFields(currentTable);
        }

        /// <summary>
        /// Handles only the Delete key. Apart from the default-fields tree, what is deleted depends
        /// on the visible tab and not on the sender, so Delete in tvMain acts on the tab that is
        /// showing. Each path rebuilds its lists, and InitPages reselects the previous sibling of a
        /// deleted page field.
        /// </summary>
        private void DoOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Delete)
            {
                btnXML.Enabled = true;
                if (sender == tvDefaultFields)
                {
                    // Removes the current default from the category shown in cbCategory.
                    currentTable.RemoveDefault(cbCategory.Text, currentFieldItem);
                    InitDefaultFields(currentTable);
                    currentFieldItem = null;
                    return;
                }

                if (tabControl.SelectedTab == tabProperties)
                {
                    if (lbProperties.SelectedItem is PropertyItem property)
                    {
                        vmConfig.DeleteProperty(property);
                        InitProperties();
                        return;
                    }
                }
                else if (tabControl.SelectedTab == tabGlobals)
                {
                    if (currentGlobal != null)
                        vmConfig.DeleteGlobal(currentGlobal);
                    currentGlobal = null;
                    SelectGlobal(null);
                    InitMain();
                    InitGlobals();
                    return;
                }
                else if (tabControl.SelectedTab == tabPages)
                {
                    if (currentFieldItem != null)
                    {
                        vmConfig.DeleteField(currentFieldItem);
                        InitMain();
                        InitPages();
                        return;
                    }
                }
                else if (tabControl.SelectedTab == tabTables)
                {
                    if (currentTable != null)
                    {
                        vmConfig.DeleteTable(currentTable);
                        InitMain();
                        InitTables();
                    }
                }
            }
        }

        /// <summary>
        /// Opening the default-fields subtab with nothing selected selects the table root so that
        /// the Add button appears. An empty tree throws on Nodes[0], and that exception is
        /// swallowed.
        /// </summary>
        private void tabControlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControlTables.SelectedTab == tbDefaultFields && tvDefaultFields.SelectedNode == null)
                    tvDefaultFields.SelectedNode = tvDefaultFields.Nodes[0];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Owner-draw handler for lbTables and lbGlobals, which paints items of the current config
        /// blue. Index -1 is raised for an empty list and is skipped.
        /// </summary>
        private void DoOnDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            if (!(sender is ListBox listBox)) return;

            var item = listBox.Items[e.Index] as IConfigItem;
            bool isCurrentConfig = item?.Config.Name == currentConfigName;
            e.DrawBackground();
            using (Brush brush = new SolidBrush(isCurrentConfig ? Color.Blue : e.ForeColor))
            {
                e.Graphics.DrawString(item.ToString(), e.Font, brush, e.Bounds);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Draws the text of tvPages nodes. Field nodes of the current config stay blue even when
        /// selected, other nodes use the highlight colours, and long text is cut with an ellipsis.
        /// </summary>
        private void DoOnDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null) return;

            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            if (selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

            var fieldNode = e.Node as FrmFieldNode;
            Color textColor = fieldNode != null && fieldNode.Field?.Config?.Name == currentConfigName
                ? Color.Blue
                : selected ? SystemColors.HighlightText : e.Node.TreeView.ForeColor;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.TreeView.Font, e.Bounds, textColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            if ((e.State & TreeNodeStates.Focused) != 0)
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
        }

        private void ChkTabelleIstMasterCheckedChanged(object sender, EventArgs e)
        {
            // The master table can only be chosen while the table is marked as master.
            cbFather.Enabled = chkMaster.Checked;
        }

        /// <summary>
        /// Reads the editor first so that a script typed but not yet stored is taken into account.
        /// Only empty scripts are filled, and the result goes back to the editor without being
        /// stored.
        /// </summary>
        private void btnPrefill_Click(object sender, EventArgs e)
        {
            if (currentFieldItem == null)
                return;

            try
            {
                feField.GetField(currentFieldItem);
                string name = currentFieldItem.Name;
                string reference = name;
                if (!string.IsNullOrWhiteSpace(currentFieldItem.Script))
                {
                    // The reference is the text between the first '[' and the first ']' of the
                    // script, and the field name otherwise. Example: "Value = [A.B];" gives "A.B".
                    int start = currentFieldItem.Script.IndexOf('[');
                    int end = currentFieldItem.Script.IndexOf(']');
                    if (start >= 0 && end > start)
                        reference = currentFieldItem.Script.Substring(start + 1, end - start - 1);
                }

                if (currentFieldItem.Fieldtype == FieldType.Picture)
                {
                    if (string.IsNullOrWhiteSpace(currentFieldItem.Script))
                        currentFieldItem.Script = "Value = Image('@.png');Remove = True;";
                }
                else if (currentFieldItem.Fieldtype == FieldType.Combobox)
                {
                    if (string.IsNullOrWhiteSpace(currentFieldItem.Script))
                        currentFieldItem.Script = "Value = [" + name + "];";
                    if (string.IsNullOrWhiteSpace(currentFieldItem.WritebackScript))
                        currentFieldItem.WritebackScript = "Reference = '[" + reference + "]';";
                }
                else if (currentFieldItem.Fieldtype == FieldType.Listbox)
                {
                    if (string.IsNullOrWhiteSpace(currentFieldItem.Script))
                        currentFieldItem.Script = "DataSource = Table('" + name + "');";
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(currentFieldItem.Script))
                        currentFieldItem.Script = "Value = [" + name + "];";
                    if (string.IsNullOrWhiteSpace(currentFieldItem.WritebackScript))
                        currentFieldItem.WritebackScript = "Reference = '[" + reference + "]';";
                }

                feField.SetField(currentFieldItem);
            }
            catch (Exception ex)
            {
                // Errors go to the shared error list instead of a message box.
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
            }
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Shows the files that use the selected config, or a notice when the view model returns
        /// none or null.
        /// </summary>
        private void menVerwendung_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            currentSelectedXml = null;
            List<string> usedInList = vmConfig.XmlUsedBy(currentConfigName);
            if (usedInList == null || usedInList.Count == 0)
            {
                MessageBox.Show("Keine Verwendung gefunden.", "Verwendung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Die Konfiguration " + currentConfigName + " wird in folgenden Dateien verwendet:\n" +
                                "\n" + string.Join("\n", usedInList), "Verwendung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Looks up usage by TemplateName, not by Name.
        /// </summary>
        private void menVerwField_Click(object sender, EventArgs e)
        {
            if (currentFieldItem == null)
                return;

            Cursor = Cursors.WaitCursor;
            currentSelectedXml = null;
            List<string> usedInList = vmConfig.FieldUsedBy(currentFieldItem.TemplateName);
            if (usedInList == null || usedInList.Count == 0)
            {
                MessageBox.Show("Keine Verwendung gefunden.", "Verwendung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Das Feld " + currentFieldItem.TemplateName + " wird in folgenden Dateien verwendet:\n" +
                                "\n" + string.Join("\n", usedInList), "Verwendung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only fills the search box and opens the usage tab, and the user starts the lookup from
        /// there.
        /// </summary>
        private void menDefinition_Click(object sender, EventArgs e)
        {
            if (currentFieldItem == null)
                return;

            tbFeldName.Text = currentFieldItem.TemplateName;
            currentSelectedXml = null;
            tabControl.SelectedTab = tabUsage;
        }

        /// <summary>
        /// The usage lists are reset even when the result is empty, clearing any earlier results.
        /// </summary>
        private void MenNotUsedClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            tabControl.SelectedTab = tabUsage;
            var list = vmConfig.GetFieldsNotUsed(currentConfigName);
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("Alle Definitionen werden verwendet.", "Definition", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            SetUsageList(list);
            currentSelectedXml = currentConfigName;
            Cursor = Cursors.Default;
        }

        #endregion

        #region Usage

        /// <summary>
        /// Finds the definitions of the typed name. cbAlles is passed on to the view model.
        /// </summary>
        private void BtnAbrufenClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            currentSelectedXml = null;
            var list = vmConfig.FieldDefinedIn(tbFeldName.Text, cbAlles.Checked);
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("Keine Definitionen gefunden.", "Definition", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            SetUsageList(list);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs a text search for the typed name instead of a definition lookup.
        /// </summary>
        private void BtnSucheClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            currentSelectedXml = null;
            var list = vmConfig.FindUsage(tbFeldName.Text, cbAlles.Checked);
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("Text nicht gefunden.", "Definition", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            SetUsageList(list);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each entry is shown as its key plus the type of its first field. Example: key "A B" with
        /// a Text field shows "A B Text". Every usage therefore needs at least one field. Selecting
        /// index 0 fills the other two lists through UsageFieldSelectedIndexChanged.
        /// </summary>
        private void SetUsageList(Dictionary<string,TemplateFieldUsage> list)
        {
            usageList = list;
            lbUsedField.Items.Clear();
            lbUsageXml.Items.Clear();
            lbUsageFrm.Items.Clear();
            if (list == null)
                return;

            foreach (var usage in list)
            {
                lbUsedField.Items.Add(usage.Key + " " + usage.Value.Fields[0].Field.Fieldtype);
            }

            if (lbUsedField.Items.Count > 0)
                lbUsedField.SelectedIndex = 0;
        }

        /// <summary>
        /// Drops the last word to recover the usage key. Example: "A B Text" splits into [A, B,
        /// Text] and gives "A B". A single word comes back unchanged, and repeated spaces survive
        /// because the empty parts are joined back in.
        /// </summary>
        private string GetTempfieldName(string item)
        {
            string[] parts = item.Split(' ');
            var buf = parts[0];
            for (int i = 1; i < parts.Length - 1; i++)
            {
                buf += " " + parts[i];
            }
            return buf;
        }

        /// <summary>
        /// Lists the field's XML definitions, selects the first one (which loads it through
        /// UsageXmlSelectedIndexChanged), then lists the form files that reference the field.
        /// </summary>
        private void UsageFieldSelectedIndexChanged(object sender, EventArgs e)
        {
            var field = GetTempfieldName(lbUsedField.SelectedItem.ToString());
            var usage = usageList[field];
            lbUsageXml.Items.Clear();
            if (usage?.Fields != null)
            {
                foreach (var configField in usage.Fields)
                {
                    lbUsageXml.Items.Add(configField);
                }
            }
            if (lbUsageXml.Items.Count > 0)
            {
                lbUsageXml.SelectedIndex = 0;
            }

            lbUsageFrm.Items.Clear();
            if (usage?.FrmFiles != null)
            {
                foreach (var frmFile in usage.FrmFiles)
                {
                    lbUsageFrm.Items.Add(frmFile);
                }
            }
        }

        /// <summary>
        /// Finds the definition whose XmlFile equals the list text and makes it currentFieldItem,
        /// so that Store on the usage tab writes into it.
        /// </summary>
        private void UsageXmlSelectedIndexChanged(object sender, EventArgs e)
        {
            var field = GetTempfieldName(lbUsedField.SelectedItem.ToString());
            var usage = usageList[field];
            var xmlFile = lbUsageXml.SelectedItem?.ToString();
            var config = usage.Fields.FirstOrDefault(f => f.XmlFile == xmlFile);
            feUsage.SetField(config?.Field);
            tbUsageFieldName.Text = config?.Field?.TemplateName;
            currentFieldItem = config?.Field;
        }

        private void XmlConfigKeyDown(object sender, KeyEventArgs e)
        {
            // Delete in either usage list removes the selected XML definition, but only when one
            // is selected.
            if (e.KeyCode == Keys.Delete && lbUsageXml.SelectedItem !=null)
                RemoveClick(sender,e);
        }

        /// <summary>
        /// The entry is dropped only when the view model reports success, and a key disappears with
        /// its last definition. Rebuilding the lists moves the selection back to the first field.
        /// </summary>
        private void RemoveClick(object sender, EventArgs e)
        {
            var field = GetTempfieldName(lbUsedField.SelectedItem.ToString());
            var usage = usageList[field];
            var xmlFile = lbUsageXml.SelectedItem?.ToString();
            var config = usage.Fields.FirstOrDefault(f => f.XmlFile == xmlFile);
            if (config != null)
            {
                if (vmConfig.DeleteFieldFromConfig(config.XmlFile, config.Field))
                {
                    usage.Fields.Remove(config);
                    if (usage.Fields.Count==0)
                        usageList.Remove(field);
                    SetUsageList(usageList);
                }
            }
        }

        private void RemoveAllEmptyClick(object sender, EventArgs e)
        {
            // ToArray copies both levels so that entries can be removed while iterating. Every
            // definition without a script in the current results is deleted.
            foreach (var field in usageList.ToArray())
            {
                foreach (var config in field.Value.Fields.ToArray())
                {
                    if (!config.Field.HasScript())
                    {
                        if (vmConfig.DeleteFieldFromConfig(config.XmlFile, config.Field))
                        {
                            field.Value.Fields.Remove(config);
                            if (field.Value.Fields.Count == 0)
                                usageList.Remove(field.Key);
                        }
                    }
                }

            }
            SetUsageList(usageList);
        }

        private void BtnLeereFelderClick(object sender, EventArgs e)
        {
            // The usage lists are not refreshed afterwards.
            vmConfig.DeleteEmptyFields();
        }

        #endregion


        private void lbUsedField_DoubleClick(object sender, EventArgs e)
        {
            var field = GetTempfieldName(lbUsedField.SelectedItem.ToString());
            // The key recovered from the item text is the parameter sent with the action.
            Ctrl.HandleAction(UnitTypeDefs.AID_SELECTFIELD_CONFIG_FRM, field);
        }

        private void BtnChangePdfFieldNameClick(object sender, EventArgs e)
        {
            if (currentPdfField == null)
                return;

            // Renames the field inside the template PDF only. The config field keeps its name, and
            // the preview is not reloaded.
            PdfHelper.ChangeFieldName(vmConfig.Parser.Doc.TemplateFilename,
                                      currentPdfField.TemplateName, tbPdfFieldName.Text);
        }

        protected override Point GetFormLocation()
        {
            // Restored from the application settings.
            return Settings.Default.ConfigManagerLocation;
        }

        protected override Size GetFormSize()
        {
            return Settings.Default.ConfitManagerSize;
        }

        protected override void SaveFormLocation()
        {
            documentView?.Dispose();
            Settings.Default.ConfigManagerLocation = this.Location;
            // When the window is maximized or minimized, RestoreBounds stores its normal size so
            // that the next start opens at that size.
            Settings.Default.ConfitManagerSize = this.WindowState == FormWindowState.Normal ?
                this.Size : this.RestoreBounds.Size;
            Settings.Default.Save();
        }
    }
}
