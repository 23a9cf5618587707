using System.Drawing;
using System.Windows.Forms;

namespace PDF.View
{
    partial class FormConfigManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigManager));
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance1 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance2 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance3 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance4 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance5 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance6 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance7 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance8 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance9 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance10 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance11 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance12 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance13 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance14 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance15 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance16 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance17 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.Layouts.PdfColumnBasedPageDisplayLayout pdfColumnBasedPageDisplayLayout1 = new Xfinium.Pdf.View.Layouts.PdfColumnBasedPageDisplayLayout();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance18 = new Xfinium.Pdf.View.PathVisualAppearance();
            Xfinium.Pdf.View.PathVisualAppearance pathVisualAppearance19 = new Xfinium.Pdf.View.PathVisualAppearance();
            paLeft = new Panel();
            paTrees = new Panel();
            tvMain = new TreeView();
            contextMenuField = new ContextMenuStrip(components);
            menVerwField = new ToolStripMenuItem();
            menDefinition = new ToolStripMenuItem();
            iconList = new ImageList(components);
            paButtons = new Panel();
            lbAllConfigs = new Label();
            btnDown = new Button();
            btnUp = new Button();
            btnLoad = new Button();
            btnCopy = new Button();
            lbConfigName = new Label();
            lbStatus = new Label();
            btnChangeConfig = new Button();
            btnAdd = new Button();
            btnXML = new Button();
            btnSave = new Button();
            splitter4 = new Splitter();
            lbConfigs = new CheckedListBox();
            contextMenu = new ContextMenuStrip(components);
            menVerwendung = new ToolStripMenuItem();
            menNotUsed = new ToolStripMenuItem();
            splitter1 = new Splitter();
            tabControl = new TabControl();
            tabProperties = new TabPage();
            tbProperty = new TextBox();
            lbProperties = new ListBox();
            panel1 = new Panel();
            label3 = new Label();
            tbPropertyName = new TextBox();
            tabTables = new TabPage();
            tabControlTables = new TabControl();
            tbTableDef = new TabPage();
            pnlTable = new Panel();
            cbFather = new ComboBox();
            chkMaster = new CheckBox();
            tbSqlCondition = new TextBox();
            lbTable = new Label();
            tbTable = new TextBox();
            gbSqlCondition = new GroupBox();
            rbCond = new RadioButton();
            rbSql = new RadioButton();
            tbDefaultFields = new TabPage();
            pnlDefaultFields = new Panel();
            txDefaultField = new TextBox();
            tbDefaultName = new TextBox();
            lblDefaultName = new Label();
            lblCategory = new Label();
            cbCategory = new ComboBox();
            tvDefaultFields = new TreeView();
            lblDefaultFields = new Label();
            btnAddDefault = new Button();
            paTable = new Panel();
            pnlParameter = new Panel();
            btnSaveParam = new Button();
            tbAusgangstabelle = new TextBox();
            tbAusgangfeld = new TextBox();
            lbAusgangstabelle = new Label();
            lbAusgangsfeld = new Label();
            lbParameterName = new Label();
            lbTables = new ListBox();
            tabGlobals = new TabPage();
            feGlobal = new FieldEditor();
            splitter3 = new Splitter();
            paGlobals = new Panel();
            cbLocalProperty = new CheckBox();
            label1 = new Label();
            tbGlobalName = new TextBox();
            lbGlobals = new ListBox();
            tabPages = new TabPage();
            paInputField = new Panel();
            feField = new FieldEditor();
            PAPageTop = new Panel();
            lbNotUsed = new Label();
            gbTyp = new GroupBox();
            btnPrefill = new Button();
            rbTypButton = new RadioButton();
            rbTypRadiobutton = new RadioButton();
            rbTypListbox = new RadioButton();
            rbTypPicture = new RadioButton();
            rbTypGroup = new RadioButton();
            rbTypTab = new RadioButton();
            rbTypCombobox = new RadioButton();
            rbTypText = new RadioButton();
            rbTypCheckbox = new RadioButton();
            label2 = new Label();
            tbFieldName = new TextBox();
            splitter2 = new Splitter();
            tvPages = new TreeView();
            tabPagePDF = new TabPage();
            documentView = new Xfinium.Pdf.View.PdfDocumentView();
            panel6 = new Panel();
            btnChange = new Button();
            tbPdfFieldName = new TextBox();
            tabUsage = new TabPage();
            feUsage = new FieldEditor();
            panel5 = new Panel();
            label4 = new Label();
            tbUsageFieldName = new TextBox();
            panel2 = new Panel();
            lbUsageFrm = new ListBox();
            splitter5 = new Splitter();
            panel4 = new Panel();
            splitter6 = new Splitter();
            lbUsageXml = new ListBox();
            lbUsedField = new ListBox();
            paBtn = new Panel();
            btnSuche = new Button();
            cbAlles = new CheckBox();
            btnAbrufen = new Button();
            panel3 = new Panel();
            btnLeereFelder = new Button();
            btnRemoveEmpty = new Button();
            btnRemove = new Button();
            tbFeldName = new TextBox();
            toolTip1 = new ToolTip(components);
            paLeft.SuspendLayout();
            paTrees.SuspendLayout();
            contextMenuField.SuspendLayout();
            paButtons.SuspendLayout();
            contextMenu.SuspendLayout();
            tabControl.SuspendLayout();
            tabProperties.SuspendLayout();
            panel1.SuspendLayout();
            tabTables.SuspendLayout();
            tabControlTables.SuspendLayout();
            tbTableDef.SuspendLayout();
            pnlTable.SuspendLayout();
            gbSqlCondition.SuspendLayout();
            tbDefaultFields.SuspendLayout();
            pnlDefaultFields.SuspendLayout();
            paTable.SuspendLayout();
            pnlParameter.SuspendLayout();
            tabGlobals.SuspendLayout();
            paGlobals.SuspendLayout();
            tabPages.SuspendLayout();
            paInputField.SuspendLayout();
            PAPageTop.SuspendLayout();
            gbTyp.SuspendLayout();
            tabPagePDF.SuspendLayout();
            panel6.SuspendLayout();
            tabUsage.SuspendLayout();
            panel5.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            paBtn.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // paLeft
            // 
            paLeft.Controls.Add(paTrees);
            paLeft.Controls.Add(paButtons);
            paLeft.Controls.Add(splitter4);
            paLeft.Controls.Add(lbConfigs);
            paLeft.Dock = DockStyle.Left;
            paLeft.Location = new Point(0, 0);
            paLeft.Margin = new Padding(4, 3, 4, 3);
            paLeft.Name = "paLeft";
            paLeft.Size = new Size(262, 656);
            paLeft.TabIndex = 0;
            // 
            // paTrees
            // 
            paTrees.Controls.Add(tvMain);
            paTrees.Dock = DockStyle.Fill;
            paTrees.Location = new Point(0, 151);
            paTrees.Margin = new Padding(4, 3, 4, 3);
            paTrees.Name = "paTrees";
            paTrees.Size = new Size(262, 329);
            paTrees.TabIndex = 0;
            // 
            // tvMain
            // 
            tvMain.ContextMenuStrip = contextMenuField;
            tvMain.Dock = DockStyle.Fill;
            tvMain.Font = new Font("Microsoft Sans Serif", 9F);
            tvMain.ImageIndex = 0;
            tvMain.ImageList = iconList;
            tvMain.Location = new Point(0, 0);
            tvMain.Margin = new Padding(5);
            tvMain.MinimumSize = new Size(116, 115);
            tvMain.Name = "tvMain";
            tvMain.SelectedImageIndex = 0;
            tvMain.Size = new Size(262, 329);
            tvMain.TabIndex = 19;
            tvMain.AfterSelect += AfterSelect;
            tvMain.KeyDown += DoOnKeyDown;
            // 
            // contextMenuField
            // 
            contextMenuField.Items.AddRange(new ToolStripItem[] { menVerwField, menDefinition });
            contextMenuField.Name = "contextMenuField";
            contextMenuField.Size = new Size(203, 48);
            // 
            // menVerwField
            // 
            menVerwField.Name = "menVerwField";
            menVerwField.Size = new Size(202, 22);
            menVerwField.Text = "Verwendung überprüfen";
            menVerwField.Click += menVerwField_Click;
            // 
            // menDefinition
            // 
            menDefinition.Name = "menDefinition";
            menDefinition.Size = new Size(202, 22);
            menDefinition.Text = "Definition überprüfen";
            menDefinition.Click += menDefinition_Click;
            // 
            // iconList
            // 
            iconList.ColorDepth = ColorDepth.Depth8Bit;
            iconList.ImageStream = (ImageListStreamer)resources.GetObject("iconList.ImageStream");
            iconList.TransparentColor = Color.Transparent;
            iconList.Images.SetKeyName(0, "Page");
            iconList.Images.SetKeyName(1, "Button");
            iconList.Images.SetKeyName(2, "Parameter");
            iconList.Images.SetKeyName(3, "Table");
            iconList.Images.SetKeyName(4, "Checkbox");
            iconList.Images.SetKeyName(5, "Combobox");
            iconList.Images.SetKeyName(6, "Global");
            iconList.Images.SetKeyName(7, "Group");
            iconList.Images.SetKeyName(8, "Image");
            iconList.Images.SetKeyName(9, "None");
            iconList.Images.SetKeyName(10, "Property");
            iconList.Images.SetKeyName(11, "Radiotext");
            iconList.Images.SetKeyName(12, "Tab");
            iconList.Images.SetKeyName(13, "Text");
            iconList.Images.SetKeyName(14, "Doc");
            iconList.Images.SetKeyName(15, "Radiobutton");
            iconList.Images.SetKeyName(16, "Listbox");
            iconList.Images.SetKeyName(17, "Category");
            iconList.Images.SetKeyName(18, "Xml");
            iconList.Images.SetKeyName(19, "Default");
            // 
            // paButtons
            // 
            paButtons.BackColor = SystemColors.ButtonFace;
            paButtons.Controls.Add(lbAllConfigs);
            paButtons.Controls.Add(btnDown);
            paButtons.Controls.Add(btnUp);
            paButtons.Controls.Add(btnLoad);
            paButtons.Controls.Add(btnCopy);
            paButtons.Controls.Add(lbConfigName);
            paButtons.Controls.Add(lbStatus);
            paButtons.Controls.Add(btnChangeConfig);
            paButtons.Controls.Add(btnAdd);
            paButtons.Controls.Add(btnXML);
            paButtons.Controls.Add(btnSave);
            paButtons.Dock = DockStyle.Bottom;
            paButtons.Location = new Point(0, 480);
            paButtons.Margin = new Padding(4, 3, 4, 3);
            paButtons.Name = "paButtons";
            paButtons.Size = new Size(262, 176);
            paButtons.TabIndex = 3;
            // 
            // lbAllConfigs
            // 
            lbAllConfigs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbAllConfigs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbAllConfigs.ForeColor = SystemColors.ControlDark;
            lbAllConfigs.Location = new Point(12, 129);
            lbAllConfigs.Name = "lbAllConfigs";
            lbAllConfigs.Size = new Size(243, 40);
            lbAllConfigs.TabIndex = 12;
            lbAllConfigs.Text = "Alle \r\nXML-Configs";
            // 
            // btnDown
            // 
            btnDown.Image = Properties.Resources.TDOWN;
            btnDown.Location = new Point(209, 60);
            btnDown.Name = "btnDown";
            btnDown.Size = new Size(22, 23);
            btnDown.TabIndex = 11;
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += BntUpDownClick;
            // 
            // btnUp
            // 
            btnUp.Image = Properties.Resources.TUP;
            btnUp.Location = new Point(209, 34);
            btnUp.Name = "btnUp";
            btnUp.Size = new Size(22, 23);
            btnUp.TabIndex = 10;
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += BntUpDownClick;
            // 
            // btnLoad
            // 
            btnLoad.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnLoad.Location = new Point(12, 60);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new Size(107, 23);
            btnLoad.TabIndex = 8;
            btnLoad.Text = "XML neu laden";
            toolTip1.SetToolTip(btnLoad, "Speichert alle XML-Dateien");
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += BntReopen;
            // 
            // btnCopy
            // 
            btnCopy.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnCopy.Location = new Point(128, 34);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(75, 23);
            btnCopy.TabIndex = 7;
            btnCopy.Text = "Kopieren";
            toolTip1.SetToolTip(btnCopy, "Verschiebt aktuellen Wert in ausgewählte XML-Datei");
            btnCopy.UseVisualStyleBackColor = true;
            btnCopy.Click += BtnCopyClick;
            // 
            // lbConfigName
            // 
            lbConfigName.AutoSize = true;
            lbConfigName.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbConfigName.Location = new Point(12, 86);
            lbConfigName.Name = "lbConfigName";
            lbConfigName.Size = new Size(36, 15);
            lbConfigName.TabIndex = 6;
            lbConfigName.Text = "XML";
            // 
            // lbStatus
            // 
            lbStatus.AutoSize = true;
            lbStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbStatus.Location = new Point(12, 105);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new Size(47, 15);
            lbStatus.TabIndex = 5;
            lbStatus.Text = "Status";
            // 
            // btnChangeConfig
            // 
            btnChangeConfig.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnChangeConfig.Location = new Point(12, 34);
            btnChangeConfig.Name = "btnChangeConfig";
            btnChangeConfig.Size = new Size(107, 23);
            btnChangeConfig.TabIndex = 4;
            btnChangeConfig.Text = "Config ändern";
            toolTip1.SetToolTip(btnChangeConfig, "Verschiebt aktuellen Wert in ausgewählte XML-Datei");
            btnChangeConfig.UseVisualStyleBackColor = true;
            btnChangeConfig.Click += ChangeConfigClick;
            // 
            // btnAdd
            // 
            btnAdd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdd.Image = Properties.Resources.Plus1;
            btnAdd.ImageAlign = ContentAlignment.MiddleRight;
            btnAdd.Location = new Point(12, 8);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(107, 23);
            btnAdd.TabIndex = 3;
            btnAdd.Text = "Add";
            toolTip1.SetToolTip(btnAdd, "Neues Item anlegen");
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += AddNewItem;
            // 
            // btnXML
            // 
            btnXML.Enabled = false;
            btnXML.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnXML.Image = Properties.Resources.TSAVEALL;
            btnXML.ImageAlign = ContentAlignment.MiddleRight;
            btnXML.Location = new Point(128, 60);
            btnXML.Name = "btnXML";
            btnXML.Size = new Size(75, 23);
            btnXML.TabIndex = 2;
            btnXML.Text = "XML";
            toolTip1.SetToolTip(btnXML, "Speichert alle XML-Dateien");
            btnXML.UseVisualStyleBackColor = true;
            btnXML.Click += BtnSaveXmlClick;
            // 
            // btnSave
            // 
            btnSave.Font = new Font("Microsoft Sans Serif", 8.25F);
            btnSave.Image = Properties.Resources.TSAVE;
            btnSave.ImageAlign = ContentAlignment.MiddleRight;
            btnSave.Location = new Point(128, 8);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 0;
            btnSave.Text = "Store";
            toolTip1.SetToolTip(btnSave, "Speichern der aktuellen Änderung");
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += StoreClick;
            // 
            // splitter4
            // 
            splitter4.Dock = DockStyle.Top;
            splitter4.Location = new Point(0, 148);
            splitter4.Margin = new Padding(4, 3, 4, 3);
            splitter4.Name = "splitter4";
            splitter4.Size = new Size(262, 3);
            splitter4.TabIndex = 2;
            splitter4.TabStop = false;
            // 
            // lbConfigs
            // 
            lbConfigs.ContextMenuStrip = contextMenu;
            lbConfigs.Dock = DockStyle.Top;
            lbConfigs.Font = new Font("Microsoft Sans Serif", 9F);
            lbConfigs.FormattingEnabled = true;
            lbConfigs.Items.AddRange(new object[] { "asdfasdf" });
            lbConfigs.Location = new Point(0, 0);
            lbConfigs.Margin = new Padding(4, 3, 4, 3);
            lbConfigs.Name = "lbConfigs";
            lbConfigs.Size = new Size(262, 148);
            lbConfigs.TabIndex = 1;
            toolTip1.SetToolTip(lbConfigs, "Config anhaken, in die gespeichert werden soll.");
            lbConfigs.SelectedIndexChanged += AfterSelectIndex;
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] { menVerwendung, menNotUsed });
            contextMenu.Name = "contextMenu";
            contextMenu.Size = new Size(203, 48);
            // 
            // menVerwendung
            // 
            menVerwendung.Name = "menVerwendung";
            menVerwendung.Size = new Size(202, 22);
            menVerwendung.Text = "Verwendung überprüfen";
            menVerwendung.Click += menVerwendung_Click;
            // 
            // menNotUsed
            // 
            menNotUsed.Name = "menNotUsed";
            menNotUsed.Size = new Size(202, 22);
            menNotUsed.Text = "Nicht verwendete Felder";
            menNotUsed.Click += MenNotUsedClick;
            // 
            // splitter1
            // 
            splitter1.Location = new Point(262, 0);
            splitter1.Margin = new Padding(4, 3, 4, 3);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(4, 656);
            splitter1.TabIndex = 1;
            splitter1.TabStop = false;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabProperties);
            tabControl.Controls.Add(tabTables);
            tabControl.Controls.Add(tabGlobals);
            tabControl.Controls.Add(tabPages);
            tabControl.Controls.Add(tabPagePDF);
            tabControl.Controls.Add(tabUsage);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(266, 0);
            tabControl.Margin = new Padding(4, 3, 4, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(730, 656);
            tabControl.TabIndex = 2;
            tabControl.Selecting += tabControl_Selecting;
            // 
            // tabProperties
            // 
            tabProperties.BackColor = SystemColors.Control;
            tabProperties.Controls.Add(tbProperty);
            tabProperties.Controls.Add(lbProperties);
            tabProperties.Controls.Add(panel1);
            tabProperties.Location = new Point(4, 24);
            tabProperties.Margin = new Padding(4, 3, 4, 3);
            tabProperties.Name = "tabProperties";
            tabProperties.Padding = new Padding(4, 3, 4, 3);
            tabProperties.Size = new Size(722, 628);
            tabProperties.TabIndex = 3;
            tabProperties.Text = "Properties";
            // 
            // tbProperty
            // 
            tbProperty.Dock = DockStyle.Fill;
            tbProperty.Location = new Point(4, 357);
            tbProperty.Margin = new Padding(4, 3, 4, 3);
            tbProperty.Multiline = true;
            tbProperty.Name = "tbProperty";
            tbProperty.Size = new Size(714, 268);
            tbProperty.TabIndex = 6;
            // 
            // lbProperties
            // 
            lbProperties.Dock = DockStyle.Top;
            lbProperties.FormattingEnabled = true;
            lbProperties.Location = new Point(4, 53);
            lbProperties.Margin = new Padding(4, 3, 4, 3);
            lbProperties.Name = "lbProperties";
            lbProperties.Size = new Size(714, 304);
            lbProperties.TabIndex = 5;
            lbProperties.SelectedIndexChanged += AfterSelectIndex;
            lbProperties.KeyDown += DoOnKeyDown;
            // 
            // panel1
            // 
            panel1.Controls.Add(label3);
            panel1.Controls.Add(tbPropertyName);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(714, 50);
            panel1.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 19);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(44, 15);
            label3.TabIndex = 4;
            label3.Text = "Name:";
            // 
            // tbPropertyName
            // 
            tbPropertyName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbPropertyName.Location = new Point(60, 15);
            tbPropertyName.Margin = new Padding(4, 3, 4, 3);
            tbPropertyName.Name = "tbPropertyName";
            tbPropertyName.Size = new Size(639, 21);
            tbPropertyName.TabIndex = 3;
            // 
            // tabTables
            // 
            tabTables.BackColor = SystemColors.Control;
            tabTables.Controls.Add(tabControlTables);
            tabTables.Controls.Add(paTable);
            tabTables.Location = new Point(4, 24);
            tabTables.Margin = new Padding(4, 3, 4, 3);
            tabTables.Name = "tabTables";
            tabTables.Padding = new Padding(4, 3, 4, 3);
            tabTables.Size = new Size(722, 628);
            tabTables.TabIndex = 0;
            tabTables.Text = "Tables";
            // 
            // tabControlTables
            // 
            tabControlTables.Controls.Add(tbTableDef);
            tabControlTables.Controls.Add(tbDefaultFields);
            tabControlTables.Dock = DockStyle.Fill;
            tabControlTables.Location = new Point(4, 228);
            tabControlTables.Margin = new Padding(4, 3, 4, 3);
            tabControlTables.Name = "tabControlTables";
            tabControlTables.SelectedIndex = 0;
            tabControlTables.Size = new Size(714, 397);
            tabControlTables.TabIndex = 1;
            tabControlTables.SelectedIndexChanged += tabControlTables_SelectedIndexChanged;
            // 
            // tbTableDef
            // 
            tbTableDef.BackColor = SystemColors.Control;
            tbTableDef.Controls.Add(pnlTable);
            tbTableDef.Location = new Point(4, 24);
            tbTableDef.Margin = new Padding(4, 3, 4, 3);
            tbTableDef.Name = "tbTableDef";
            tbTableDef.Padding = new Padding(4, 3, 4, 3);
            tbTableDef.Size = new Size(706, 369);
            tbTableDef.TabIndex = 0;
            tbTableDef.Text = "Definition";
            // 
            // pnlTable
            // 
            pnlTable.Controls.Add(cbFather);
            pnlTable.Controls.Add(chkMaster);
            pnlTable.Controls.Add(tbSqlCondition);
            pnlTable.Controls.Add(lbTable);
            pnlTable.Controls.Add(tbTable);
            pnlTable.Controls.Add(gbSqlCondition);
            pnlTable.Dock = DockStyle.Fill;
            pnlTable.Location = new Point(4, 3);
            pnlTable.Margin = new Padding(4, 3, 4, 3);
            pnlTable.Name = "pnlTable";
            pnlTable.Size = new Size(698, 363);
            pnlTable.TabIndex = 39;
            // 
            // cbFather
            // 
            cbFather.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cbFather.Enabled = false;
            cbFather.FormattingEnabled = true;
            cbFather.Items.AddRange(new object[] { "FEUERSTAETTE", "RAUCHFANG", "OBJEKT", "TERMINERLEDIGT", "PARTEI", "TERMIN", "MANGEL" });
            cbFather.Location = new Point(128, 337);
            cbFather.Margin = new Padding(5);
            cbFather.Name = "cbFather";
            cbFather.Size = new Size(565, 23);
            cbFather.TabIndex = 37;
            // 
            // chkMaster
            // 
            chkMaster.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chkMaster.AutoSize = true;
            chkMaster.Location = new Point(8, 339);
            chkMaster.Margin = new Padding(5);
            chkMaster.Name = "chkMaster";
            chkMaster.Size = new Size(79, 19);
            chkMaster.TabIndex = 34;
            chkMaster.Text = "ist Master";
            chkMaster.UseVisualStyleBackColor = true;
            chkMaster.CheckedChanged += ChkTabelleIstMasterCheckedChanged;
            // 
            // tbSqlCondition
            // 
            tbSqlCondition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbSqlCondition.Location = new Point(8, 54);
            tbSqlCondition.Margin = new Padding(5);
            tbSqlCondition.MinimumSize = new Size(135, 26);
            tbSqlCondition.Multiline = true;
            tbSqlCondition.Name = "tbSqlCondition";
            tbSqlCondition.Size = new Size(685, 275);
            tbSqlCondition.TabIndex = 26;
            // 
            // lbTable
            // 
            lbTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbTable.AutoSize = true;
            lbTable.Location = new Point(4, 17);
            lbTable.Margin = new Padding(5, 0, 5, 0);
            lbTable.Name = "lbTable";
            lbTable.Size = new Size(48, 15);
            lbTable.TabIndex = 19;
            lbTable.Text = "Tabelle";
            // 
            // tbTable
            // 
            tbTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbTable.Location = new Point(62, 17);
            tbTable.Margin = new Padding(5);
            tbTable.Name = "tbTable";
            tbTable.Size = new Size(530, 21);
            tbTable.TabIndex = 22;
            // 
            // gbSqlCondition
            // 
            gbSqlCondition.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            gbSqlCondition.Controls.Add(rbCond);
            gbSqlCondition.Controls.Add(rbSql);
            gbSqlCondition.Location = new Point(508, 5);
            gbSqlCondition.Margin = new Padding(5);
            gbSqlCondition.Name = "gbSqlCondition";
            gbSqlCondition.Padding = new Padding(5);
            gbSqlCondition.Size = new Size(185, 43);
            gbSqlCondition.TabIndex = 33;
            gbSqlCondition.TabStop = false;
            // 
            // rbCond
            // 
            rbCond.AutoSize = true;
            rbCond.Location = new Point(101, 14);
            rbCond.Margin = new Padding(5);
            rbCond.Name = "rbCond";
            rbCond.Size = new Size(77, 19);
            rbCond.TabIndex = 25;
            rbCond.Text = "Condition";
            rbCond.UseVisualStyleBackColor = true;
            // 
            // rbSql
            // 
            rbSql.AutoSize = true;
            rbSql.Checked = true;
            rbSql.Location = new Point(19, 14);
            rbSql.Margin = new Padding(5);
            rbSql.Name = "rbSql";
            rbSql.Size = new Size(49, 19);
            rbSql.TabIndex = 24;
            rbSql.TabStop = true;
            rbSql.Text = "SQL";
            rbSql.UseVisualStyleBackColor = true;
            // 
            // tbDefaultFields
            // 
            tbDefaultFields.BackColor = SystemColors.Control;
            tbDefaultFields.Controls.Add(pnlDefaultFields);
            tbDefaultFields.Location = new Point(4, 24);
            tbDefaultFields.Margin = new Padding(4, 3, 4, 3);
            tbDefaultFields.Name = "tbDefaultFields";
            tbDefaultFields.Padding = new Padding(4, 3, 4, 3);
            tbDefaultFields.Size = new Size(706, 369);
            tbDefaultFields.TabIndex = 1;
            tbDefaultFields.Text = "DefaultFields";
            // 
            // pnlDefaultFields
            // 
            pnlDefaultFields.Controls.Add(txDefaultField);
            pnlDefaultFields.Controls.Add(tbDefaultName);
            pnlDefaultFields.Controls.Add(lblDefaultName);
            pnlDefaultFields.Controls.Add(lblCategory);
            pnlDefaultFields.Controls.Add(cbCategory);
            pnlDefaultFields.Controls.Add(tvDefaultFields);
            pnlDefaultFields.Controls.Add(lblDefaultFields);
            pnlDefaultFields.Controls.Add(btnAddDefault);
            pnlDefaultFields.Dock = DockStyle.Fill;
            pnlDefaultFields.Location = new Point(4, 3);
            pnlDefaultFields.Margin = new Padding(4, 3, 4, 3);
            pnlDefaultFields.Name = "pnlDefaultFields";
            pnlDefaultFields.Size = new Size(698, 363);
            pnlDefaultFields.TabIndex = 16;
            // 
            // txDefaultField
            // 
            txDefaultField.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            txDefaultField.Location = new Point(373, 28);
            txDefaultField.Margin = new Padding(4, 3, 4, 3);
            txDefaultField.Multiline = true;
            txDefaultField.Name = "txDefaultField";
            txDefaultField.Size = new Size(320, 293);
            txDefaultField.TabIndex = 15;
            // 
            // tbDefaultName
            // 
            tbDefaultName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbDefaultName.Location = new Point(373, 334);
            tbDefaultName.Margin = new Padding(4, 3, 4, 3);
            tbDefaultName.Name = "tbDefaultName";
            tbDefaultName.Size = new Size(219, 21);
            tbDefaultName.TabIndex = 14;
            // 
            // lblDefaultName
            // 
            lblDefaultName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDefaultName.AutoSize = true;
            lblDefaultName.Location = new Point(201, 337);
            lblDefaultName.Margin = new Padding(4, 0, 4, 0);
            lblDefaultName.Name = "lblDefaultName";
            lblDefaultName.Size = new Size(111, 15);
            lblDefaultName.TabIndex = 13;
            lblDefaultName.Text = "Default-Feld Name";
            // 
            // lblCategory
            // 
            lblCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCategory.AutoSize = true;
            lblCategory.Location = new Point(4, 337);
            lblCategory.Margin = new Padding(4, 0, 4, 0);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new Size(60, 15);
            lblCategory.TabIndex = 12;
            lblCategory.Text = "Kategorie";
            // 
            // cbCategory
            // 
            cbCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCategory.FormattingEnabled = true;
            cbCategory.Items.AddRange(new object[] { "ONADD", "ONREMOVE", "ONUPDATE", "BEFORECOPY", "AFTERCOPY", "BEFOREPOST", "AFTERPOST" });
            cbCategory.Location = new Point(72, 333);
            cbCategory.Margin = new Padding(4, 3, 4, 3);
            cbCategory.Name = "cbCategory";
            cbCategory.Size = new Size(122, 23);
            cbCategory.TabIndex = 11;
            // 
            // tvDefaultFields
            // 
            tvDefaultFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvDefaultFields.Location = new Point(4, 28);
            tvDefaultFields.Margin = new Padding(5);
            tvDefaultFields.MinimumSize = new Size(116, 22);
            tvDefaultFields.Name = "tvDefaultFields";
            tvDefaultFields.Size = new Size(361, 293);
            tvDefaultFields.TabIndex = 10;
            tvDefaultFields.AfterSelect += AfterSelect;
            tvDefaultFields.KeyDown += DoOnKeyDown;
            // 
            // lblDefaultFields
            // 
            lblDefaultFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblDefaultFields.AutoSize = true;
            lblDefaultFields.Location = new Point(4, 6);
            lblDefaultFields.Margin = new Padding(5, 0, 5, 0);
            lblDefaultFields.Name = "lblDefaultFields";
            lblDefaultFields.Size = new Size(85, 15);
            lblDefaultFields.TabIndex = 7;
            lblDefaultFields.Text = "Default-Felder";
            // 
            // btnAddDefault
            // 
            btnAddDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAddDefault.Location = new Point(601, 331);
            btnAddDefault.Margin = new Padding(5);
            btnAddDefault.Name = "btnAddDefault";
            btnAddDefault.Size = new Size(80, 25);
            btnAddDefault.TabIndex = 2;
            btnAddDefault.Text = "Hinzufügen";
            btnAddDefault.UseVisualStyleBackColor = true;
            btnAddDefault.Visible = false;
            btnAddDefault.Click += BtnAddDefaultClick;
            // 
            // paTable
            // 
            paTable.Controls.Add(pnlParameter);
            paTable.Controls.Add(lbTables);
            paTable.Dock = DockStyle.Top;
            paTable.Location = new Point(4, 3);
            paTable.Margin = new Padding(4, 3, 4, 3);
            paTable.Name = "paTable";
            paTable.Size = new Size(714, 225);
            paTable.TabIndex = 0;
            // 
            // pnlParameter
            // 
            pnlParameter.Controls.Add(btnSaveParam);
            pnlParameter.Controls.Add(tbAusgangstabelle);
            pnlParameter.Controls.Add(tbAusgangfeld);
            pnlParameter.Controls.Add(lbAusgangstabelle);
            pnlParameter.Controls.Add(lbAusgangsfeld);
            pnlParameter.Controls.Add(lbParameterName);
            pnlParameter.Dock = DockStyle.Fill;
            pnlParameter.Location = new Point(254, 0);
            pnlParameter.Margin = new Padding(4, 3, 4, 3);
            pnlParameter.Name = "pnlParameter";
            pnlParameter.Size = new Size(460, 225);
            pnlParameter.TabIndex = 37;
            pnlParameter.Visible = false;
            // 
            // btnSaveParam
            // 
            btnSaveParam.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveParam.AutoSize = true;
            btnSaveParam.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSaveParam.Location = new Point(374, 195);
            btnSaveParam.Margin = new Padding(5);
            btnSaveParam.Name = "btnSaveParam";
            btnSaveParam.Size = new Size(73, 25);
            btnSaveParam.TabIndex = 21;
            btnSaveParam.Text = "Speichern";
            btnSaveParam.UseVisualStyleBackColor = true;
            btnSaveParam.Click += SaveParameterClick;
            // 
            // tbAusgangstabelle
            // 
            tbAusgangstabelle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbAusgangstabelle.Location = new Point(12, 81);
            tbAusgangstabelle.Margin = new Padding(5);
            tbAusgangstabelle.Name = "tbAusgangstabelle";
            tbAusgangstabelle.Size = new Size(460, 21);
            tbAusgangstabelle.TabIndex = 28;
            // 
            // tbAusgangfeld
            // 
            tbAusgangfeld.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbAusgangfeld.Location = new Point(12, 132);
            tbAusgangfeld.Margin = new Padding(5);
            tbAusgangfeld.Name = "tbAusgangfeld";
            tbAusgangfeld.Size = new Size(460, 21);
            tbAusgangfeld.TabIndex = 29;
            // 
            // lbAusgangstabelle
            // 
            lbAusgangstabelle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbAusgangstabelle.AutoSize = true;
            lbAusgangstabelle.Location = new Point(9, 61);
            lbAusgangstabelle.Margin = new Padding(5, 0, 5, 0);
            lbAusgangstabelle.Name = "lbAusgangstabelle";
            lbAusgangstabelle.Size = new Size(98, 15);
            lbAusgangstabelle.TabIndex = 31;
            lbAusgangstabelle.Text = "Ausgangstabelle";
            // 
            // lbAusgangsfeld
            // 
            lbAusgangsfeld.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbAusgangsfeld.AutoSize = true;
            lbAusgangsfeld.Location = new Point(9, 107);
            lbAusgangsfeld.Margin = new Padding(5, 0, 5, 0);
            lbAusgangsfeld.Name = "lbAusgangsfeld";
            lbAusgangsfeld.Size = new Size(81, 15);
            lbAusgangsfeld.TabIndex = 32;
            lbAusgangsfeld.Text = "Ausgangsfeld";
            // 
            // lbParameterName
            // 
            lbParameterName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbParameterName.AutoSize = true;
            lbParameterName.Location = new Point(9, 28);
            lbParameterName.Margin = new Padding(5, 0, 5, 0);
            lbParameterName.Name = "lbParameterName";
            lbParameterName.Size = new Size(97, 15);
            lbParameterName.TabIndex = 35;
            lbParameterName.Text = "Parametername";
            // 
            // lbTables
            // 
            lbTables.Dock = DockStyle.Left;
            lbTables.DrawMode = DrawMode.OwnerDrawFixed;
            lbTables.FormattingEnabled = true;
            lbTables.ItemHeight = 15;
            lbTables.Location = new Point(0, 0);
            lbTables.Margin = new Padding(4, 3, 4, 3);
            lbTables.Name = "lbTables";
            lbTables.Size = new Size(254, 225);
            lbTables.TabIndex = 0;
            lbTables.DrawItem += DoOnDrawItem;
            lbTables.SelectedIndexChanged += AfterSelectIndex;
            lbTables.KeyDown += DoOnKeyDown;
            // 
            // tabGlobals
            // 
            tabGlobals.BackColor = SystemColors.Control;
            tabGlobals.Controls.Add(feGlobal);
            tabGlobals.Controls.Add(splitter3);
            tabGlobals.Controls.Add(paGlobals);
            tabGlobals.Location = new Point(4, 24);
            tabGlobals.Margin = new Padding(4, 3, 4, 3);
            tabGlobals.Name = "tabGlobals";
            tabGlobals.Padding = new Padding(4, 3, 4, 3);
            tabGlobals.Size = new Size(722, 628);
            tabGlobals.TabIndex = 1;
            tabGlobals.Text = "Globals";
            // 
            // feGlobal
            // 
            feGlobal.Dock = DockStyle.Fill;
            feGlobal.Location = new Point(4, 206);
            feGlobal.Margin = new Padding(4, 3, 4, 3);
            feGlobal.Name = "feGlobal";
            feGlobal.Size = new Size(714, 419);
            feGlobal.TabIndex = 2;
            // 
            // splitter3
            // 
            splitter3.Dock = DockStyle.Top;
            splitter3.Location = new Point(4, 203);
            splitter3.Name = "splitter3";
            splitter3.Size = new Size(714, 3);
            splitter3.TabIndex = 3;
            splitter3.TabStop = false;
            // 
            // paGlobals
            // 
            paGlobals.Controls.Add(cbLocalProperty);
            paGlobals.Controls.Add(label1);
            paGlobals.Controls.Add(tbGlobalName);
            paGlobals.Controls.Add(lbGlobals);
            paGlobals.Dock = DockStyle.Top;
            paGlobals.Location = new Point(4, 3);
            paGlobals.Margin = new Padding(4, 3, 4, 3);
            paGlobals.Name = "paGlobals";
            paGlobals.Size = new Size(714, 200);
            paGlobals.TabIndex = 1;
            // 
            // cbLocalProperty
            // 
            cbLocalProperty.AutoSize = true;
            cbLocalProperty.Location = new Point(267, 54);
            cbLocalProperty.Name = "cbLocalProperty";
            cbLocalProperty.Size = new Size(178, 19);
            cbLocalProperty.TabIndex = 3;
            cbLocalProperty.Text = "Löschen vor PDF-Erstellung";
            cbLocalProperty.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(264, 18);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(44, 15);
            label1.TabIndex = 2;
            label1.Text = "Name:";
            // 
            // tbGlobalName
            // 
            tbGlobalName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbGlobalName.Location = new Point(312, 14);
            tbGlobalName.Margin = new Padding(4, 3, 4, 3);
            tbGlobalName.Name = "tbGlobalName";
            tbGlobalName.Size = new Size(379, 21);
            tbGlobalName.TabIndex = 1;
            // 
            // lbGlobals
            // 
            lbGlobals.Dock = DockStyle.Left;
            lbGlobals.DrawMode = DrawMode.OwnerDrawFixed;
            lbGlobals.FormattingEnabled = true;
            lbGlobals.ItemHeight = 15;
            lbGlobals.Location = new Point(0, 0);
            lbGlobals.Margin = new Padding(4, 3, 4, 3);
            lbGlobals.Name = "lbGlobals";
            lbGlobals.Size = new Size(254, 200);
            lbGlobals.TabIndex = 0;
            lbGlobals.DrawItem += DoOnDrawItem;
            lbGlobals.SelectedIndexChanged += AfterSelectIndex;
            lbGlobals.KeyDown += DoOnKeyDown;
            // 
            // tabPages
            // 
            tabPages.BackColor = SystemColors.Control;
            tabPages.Controls.Add(paInputField);
            tabPages.Controls.Add(splitter2);
            tabPages.Controls.Add(tvPages);
            tabPages.Location = new Point(4, 24);
            tabPages.Margin = new Padding(4, 3, 4, 3);
            tabPages.Name = "tabPages";
            tabPages.Padding = new Padding(4, 3, 4, 3);
            tabPages.Size = new Size(722, 628);
            tabPages.TabIndex = 2;
            tabPages.Text = "Pages";
            // 
            // paInputField
            // 
            paInputField.Controls.Add(feField);
            paInputField.Controls.Add(PAPageTop);
            paInputField.Dock = DockStyle.Fill;
            paInputField.Location = new Point(251, 3);
            paInputField.Name = "paInputField";
            paInputField.Size = new Size(467, 622);
            paInputField.TabIndex = 4;
            // 
            // feField
            // 
            feField.Dock = DockStyle.Fill;
            feField.Location = new Point(0, 109);
            feField.Margin = new Padding(5, 3, 5, 3);
            feField.Name = "feField";
            feField.Size = new Size(467, 513);
            feField.TabIndex = 5;
            // 
            // PAPageTop
            // 
            PAPageTop.Controls.Add(lbNotUsed);
            PAPageTop.Controls.Add(gbTyp);
            PAPageTop.Controls.Add(label2);
            PAPageTop.Controls.Add(tbFieldName);
            PAPageTop.Dock = DockStyle.Top;
            PAPageTop.Location = new Point(0, 0);
            PAPageTop.Name = "PAPageTop";
            PAPageTop.Size = new Size(467, 109);
            PAPageTop.TabIndex = 4;
            // 
            // lbNotUsed
            // 
            lbNotUsed.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbNotUsed.AutoSize = true;
            lbNotUsed.ForeColor = Color.Red;
            lbNotUsed.Location = new Point(369, 19);
            lbNotUsed.Name = "lbNotUsed";
            lbNotUsed.Size = new Size(94, 15);
            lbNotUsed.TabIndex = 6;
            lbNotUsed.Text = "Nicht verwendet";
            lbNotUsed.Visible = false;
            // 
            // gbTyp
            // 
            gbTyp.Controls.Add(btnPrefill);
            gbTyp.Controls.Add(rbTypButton);
            gbTyp.Controls.Add(rbTypRadiobutton);
            gbTyp.Controls.Add(rbTypListbox);
            gbTyp.Controls.Add(rbTypPicture);
            gbTyp.Controls.Add(rbTypGroup);
            gbTyp.Controls.Add(rbTypTab);
            gbTyp.Controls.Add(rbTypCombobox);
            gbTyp.Controls.Add(rbTypText);
            gbTyp.Controls.Add(rbTypCheckbox);
            gbTyp.Dock = DockStyle.Bottom;
            gbTyp.Location = new Point(0, 42);
            gbTyp.Name = "gbTyp";
            gbTyp.Size = new Size(467, 67);
            gbTyp.TabIndex = 5;
            gbTyp.TabStop = false;
            gbTyp.Text = "Typ";
            gbTyp.Visible = false;
            // 
            // btnPrefill
            // 
            btnPrefill.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPrefill.Location = new Point(395, 40);
            btnPrefill.Name = "btnPrefill";
            btnPrefill.Size = new Size(69, 23);
            btnPrefill.TabIndex = 8;
            btnPrefill.Text = "Ausfüllen";
            btnPrefill.UseVisualStyleBackColor = true;
            btnPrefill.Click += btnPrefill_Click;
            // 
            // rbTypButton
            // 
            rbTypButton.AutoSize = true;
            rbTypButton.Location = new Point(251, 39);
            rbTypButton.Name = "rbTypButton";
            rbTypButton.Size = new Size(60, 19);
            rbTypButton.TabIndex = 7;
            rbTypButton.TabStop = true;
            rbTypButton.Text = "Button";
            rbTypButton.UseVisualStyleBackColor = true;
            // 
            // rbTypRadiobutton
            // 
            rbTypRadiobutton.AutoSize = true;
            rbTypRadiobutton.Location = new Point(161, 40);
            rbTypRadiobutton.Name = "rbTypRadiobutton";
            rbTypRadiobutton.Size = new Size(92, 19);
            rbTypRadiobutton.TabIndex = 2;
            rbTypRadiobutton.TabStop = true;
            rbTypRadiobutton.Text = "Radiobutton";
            rbTypRadiobutton.UseVisualStyleBackColor = true;
            // 
            // rbTypListbox
            // 
            rbTypListbox.AutoSize = true;
            rbTypListbox.Location = new Point(70, 38);
            rbTypListbox.Name = "rbTypListbox";
            rbTypListbox.Size = new Size(64, 19);
            rbTypListbox.TabIndex = 6;
            rbTypListbox.TabStop = true;
            rbTypListbox.Text = "Listbox";
            rbTypListbox.UseVisualStyleBackColor = true;
            // 
            // rbTypPicture
            // 
            rbTypPicture.Location = new Point(7, 40);
            rbTypPicture.Name = "rbTypPicture";
            rbTypPicture.Size = new Size(57, 17);
            rbTypPicture.TabIndex = 0;
            rbTypPicture.TabStop = true;
            rbTypPicture.Text = "Bild";
            rbTypPicture.UseVisualStyleBackColor = true;
            // 
            // rbTypGroup
            // 
            rbTypGroup.AutoSize = true;
            rbTypGroup.Location = new Point(303, 15);
            rbTypGroup.Name = "rbTypGroup";
            rbTypGroup.Size = new Size(66, 19);
            rbTypGroup.TabIndex = 5;
            rbTypGroup.TabStop = true;
            rbTypGroup.Text = "Gruppe";
            rbTypGroup.UseVisualStyleBackColor = true;
            // 
            // rbTypTab
            // 
            rbTypTab.AutoSize = true;
            rbTypTab.Location = new Point(251, 15);
            rbTypTab.Name = "rbTypTab";
            rbTypTab.Size = new Size(46, 19);
            rbTypTab.TabIndex = 4;
            rbTypTab.TabStop = true;
            rbTypTab.Text = "Tab";
            rbTypTab.UseVisualStyleBackColor = true;
            // 
            // rbTypCombobox
            // 
            rbTypCombobox.AutoSize = true;
            rbTypCombobox.Location = new Point(70, 17);
            rbTypCombobox.Name = "rbTypCombobox";
            rbTypCombobox.Size = new Size(85, 19);
            rbTypCombobox.TabIndex = 1;
            rbTypCombobox.TabStop = true;
            rbTypCombobox.Text = "Combobox";
            rbTypCombobox.UseVisualStyleBackColor = true;
            // 
            // rbTypText
            // 
            rbTypText.AutoSize = true;
            rbTypText.Checked = true;
            rbTypText.Location = new Point(6, 19);
            rbTypText.Name = "rbTypText";
            rbTypText.Size = new Size(48, 19);
            rbTypText.TabIndex = 0;
            rbTypText.TabStop = true;
            rbTypText.Text = "Text";
            rbTypText.UseVisualStyleBackColor = true;
            // 
            // rbTypCheckbox
            // 
            rbTypCheckbox.AutoSize = true;
            rbTypCheckbox.Location = new Point(161, 15);
            rbTypCheckbox.Name = "rbTypCheckbox";
            rbTypCheckbox.Size = new Size(79, 19);
            rbTypCheckbox.TabIndex = 3;
            rbTypCheckbox.Text = "Checkbox";
            rbTypCheckbox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(4, 19);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(44, 15);
            label2.TabIndex = 4;
            label2.Text = "Name:";
            // 
            // tbFieldName
            // 
            tbFieldName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbFieldName.Location = new Point(56, 16);
            tbFieldName.Margin = new Padding(4, 3, 4, 3);
            tbFieldName.Name = "tbFieldName";
            tbFieldName.Size = new Size(467, 21);
            tbFieldName.TabIndex = 3;
            // 
            // splitter2
            // 
            splitter2.Location = new Point(249, 3);
            splitter2.Margin = new Padding(4, 3, 4, 3);
            splitter2.Name = "splitter2";
            splitter2.Size = new Size(2, 622);
            splitter2.TabIndex = 1;
            splitter2.TabStop = false;
            // 
            // tvPages
            // 
            tvPages.ContextMenuStrip = contextMenuField;
            tvPages.Dock = DockStyle.Left;
            tvPages.DrawMode = TreeViewDrawMode.OwnerDrawText;
            tvPages.Font = new Font("Microsoft Sans Serif", 9F);
            tvPages.ImageIndex = 0;
            tvPages.ImageList = iconList;
            tvPages.Location = new Point(4, 3);
            tvPages.Margin = new Padding(4, 3, 4, 3);
            tvPages.Name = "tvPages";
            tvPages.SelectedImageIndex = 0;
            tvPages.Size = new Size(245, 622);
            tvPages.TabIndex = 0;
            tvPages.DrawNode += DoOnDrawNode;
            tvPages.AfterSelect += AfterSelect;
            tvPages.KeyDown += DoOnKeyDown;
            // 
            // tabPagePDF
            // 
            tabPagePDF.BackColor = SystemColors.Control;
            tabPagePDF.Controls.Add(documentView);
            tabPagePDF.Controls.Add(panel6);
            tabPagePDF.Location = new Point(4, 24);
            tabPagePDF.Name = "tabPagePDF";
            tabPagePDF.Padding = new Padding(3);
            tabPagePDF.Size = new Size(722, 628);
            tabPagePDF.TabIndex = 4;
            tabPagePDF.Text = "PDF Voransicht";
            // 
            // documentView
            // 
            documentView.AnnotationSelectionRectangleAppearance = pathVisualAppearance1;
            documentView.ContentPosition = new Point(0, 0);
            documentView.DefaultCircleAnnotationAppearance = pathVisualAppearance2;
            documentView.DefaultCloudSquareAnnotationAppearance = pathVisualAppearance3;
            documentView.DefaultFileAttachmentAnnotationAppearance = pathVisualAppearance4;
            documentView.DefaultFormFieldAppearance = pathVisualAppearance5;
            documentView.DefaultFreeTextAnnotationAppearance = pathVisualAppearance6;
            documentView.DefaultHighlightAnnotationAppearance = pathVisualAppearance7;
            documentView.DefaultInkAnnotationAppearance = pathVisualAppearance8;
            documentView.DefaultLineAnnotationAppearance = pathVisualAppearance9;
            documentView.DefaultLinkAnnotationAppearance = pathVisualAppearance10;
            documentView.DefaultPolylineAnnotationAppearance = pathVisualAppearance11;
            documentView.DefaultRubberStampAnnotationAppearance = pathVisualAppearance12;
            documentView.DefaultSquareAnnotationAppearance = pathVisualAppearance13;
            documentView.DefaultSquigglyAnnotationAppearance = pathVisualAppearance14;
            documentView.DefaultStrikeoutAnnotationAppearance = pathVisualAppearance15;
            documentView.DefaultTextAnnotationAppearance = pathVisualAppearance16;
            documentView.DefaultUnderlineAnnotationAppearance = pathVisualAppearance17;
            documentView.Dock = DockStyle.Fill;
            documentView.GraphicRendererFactory = null;
            documentView.Location = new Point(3, 46);
            documentView.Name = "documentView";
            documentView.PageDisplayLayout = pdfColumnBasedPageDisplayLayout1;
            documentView.SelectionRectangleAppearance = pathVisualAppearance18;
            documentView.Size = new Size(716, 579);
            documentView.TabIndex = 9;
            documentView.Text = "pdfDocumentView1";
            documentView.TextSearchResultColor = Color.FromArgb(128, 0, 120, 215);
            documentView.TextSelectionAppearance = pathVisualAppearance19;
            documentView.UserInteractionMode = (Xfinium.Pdf.View.PdfUserInteractionMode)1;
            // 
            // panel6
            // 
            panel6.Controls.Add(btnChange);
            panel6.Controls.Add(tbPdfFieldName);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(3, 3);
            panel6.Name = "panel6";
            panel6.Size = new Size(716, 43);
            panel6.TabIndex = 8;
            // 
            // btnChange
            // 
            btnChange.Location = new Point(390, 13);
            btnChange.Name = "btnChange";
            btnChange.Size = new Size(75, 23);
            btnChange.TabIndex = 1;
            btnChange.Text = "Ändern";
            btnChange.UseVisualStyleBackColor = true;
            btnChange.Click += BtnChangePdfFieldNameClick;
            // 
            // tbPdfFieldName
            // 
            tbPdfFieldName.Location = new Point(14, 13);
            tbPdfFieldName.Name = "tbPdfFieldName";
            tbPdfFieldName.Size = new Size(370, 21);
            tbPdfFieldName.TabIndex = 0;
            // 
            // tabUsage
            // 
            tabUsage.BackColor = SystemColors.Control;
            tabUsage.Controls.Add(feUsage);
            tabUsage.Controls.Add(panel5);
            tabUsage.Controls.Add(panel2);
            tabUsage.Location = new Point(4, 24);
            tabUsage.Name = "tabUsage";
            tabUsage.Padding = new Padding(3);
            tabUsage.Size = new Size(722, 628);
            tabUsage.TabIndex = 5;
            tabUsage.Text = "Verwendung";
            // 
            // feUsage
            // 
            feUsage.Dock = DockStyle.Fill;
            feUsage.Location = new Point(266, 39);
            feUsage.Margin = new Padding(4, 3, 4, 3);
            feUsage.Name = "feUsage";
            feUsage.Size = new Size(453, 586);
            feUsage.TabIndex = 4;
            // 
            // panel5
            // 
            panel5.Controls.Add(label4);
            panel5.Controls.Add(tbUsageFieldName);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(266, 3);
            panel5.Name = "panel5";
            panel5.Size = new Size(453, 36);
            panel5.TabIndex = 7;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(7, 10);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(44, 15);
            label4.TabIndex = 8;
            label4.Text = "Name:";
            // 
            // tbUsageFieldName
            // 
            tbUsageFieldName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbUsageFieldName.Location = new Point(70, 7);
            tbUsageFieldName.Margin = new Padding(4, 3, 4, 3);
            tbUsageFieldName.Name = "tbUsageFieldName";
            tbUsageFieldName.Size = new Size(453, 21);
            tbUsageFieldName.TabIndex = 7;
            // 
            // panel2
            // 
            panel2.Controls.Add(lbUsageFrm);
            panel2.Controls.Add(splitter5);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(paBtn);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(tbFeldName);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(263, 622);
            panel2.TabIndex = 3;
            // 
            // lbUsageFrm
            // 
            lbUsageFrm.Dock = DockStyle.Fill;
            lbUsageFrm.FormattingEnabled = true;
            lbUsageFrm.Location = new Point(0, 367);
            lbUsageFrm.Name = "lbUsageFrm";
            lbUsageFrm.Size = new Size(263, 146);
            lbUsageFrm.TabIndex = 20;
            // 
            // splitter5
            // 
            splitter5.Dock = DockStyle.Top;
            splitter5.Location = new Point(0, 364);
            splitter5.Name = "splitter5";
            splitter5.Size = new Size(263, 3);
            splitter5.TabIndex = 19;
            splitter5.TabStop = false;
            // 
            // panel4
            // 
            panel4.Controls.Add(splitter6);
            panel4.Controls.Add(lbUsageXml);
            panel4.Controls.Add(lbUsedField);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 46);
            panel4.Name = "panel4";
            panel4.Size = new Size(263, 318);
            panel4.TabIndex = 18;
            // 
            // splitter6
            // 
            splitter6.Dock = DockStyle.Top;
            splitter6.Location = new Point(0, 139);
            splitter6.Name = "splitter6";
            splitter6.Size = new Size(263, 3);
            splitter6.TabIndex = 22;
            splitter6.TabStop = false;
            // 
            // lbUsageXml
            // 
            lbUsageXml.Dock = DockStyle.Fill;
            lbUsageXml.FormattingEnabled = true;
            lbUsageXml.Location = new Point(0, 139);
            lbUsageXml.Name = "lbUsageXml";
            lbUsageXml.Size = new Size(263, 179);
            lbUsageXml.TabIndex = 21;
            lbUsageXml.SelectedIndexChanged += UsageXmlSelectedIndexChanged;
            lbUsageXml.KeyDown += XmlConfigKeyDown;
            // 
            // lbUsedField
            // 
            lbUsedField.Dock = DockStyle.Top;
            lbUsedField.FormattingEnabled = true;
            lbUsedField.Location = new Point(0, 0);
            lbUsedField.Name = "lbUsedField";
            lbUsedField.Size = new Size(263, 139);
            lbUsedField.TabIndex = 16;
            lbUsedField.SelectedIndexChanged += UsageFieldSelectedIndexChanged;
            lbUsedField.DoubleClick += lbUsedField_DoubleClick;
            lbUsedField.KeyDown += XmlConfigKeyDown;
            // 
            // paBtn
            // 
            paBtn.Controls.Add(btnSuche);
            paBtn.Controls.Add(cbAlles);
            paBtn.Controls.Add(btnAbrufen);
            paBtn.Dock = DockStyle.Top;
            paBtn.Location = new Point(0, 21);
            paBtn.Name = "paBtn";
            paBtn.Size = new Size(263, 25);
            paBtn.TabIndex = 14;
            // 
            // btnSuche
            // 
            btnSuche.Dock = DockStyle.Fill;
            btnSuche.Location = new Point(94, 0);
            btnSuche.Name = "btnSuche";
            btnSuche.Size = new Size(123, 25);
            btnSuche.TabIndex = 10;
            btnSuche.Text = "Suche";
            toolTip1.SetToolTip(btnSuche, "Sucht alle Vorkommnisse");
            btnSuche.UseVisualStyleBackColor = true;
            btnSuche.Click += BtnSucheClick;
            // 
            // cbAlles
            // 
            cbAlles.AutoSize = true;
            cbAlles.Dock = DockStyle.Right;
            cbAlles.Location = new Point(217, 0);
            cbAlles.Name = "cbAlles";
            cbAlles.Size = new Size(46, 25);
            cbAlles.TabIndex = 9;
            cbAlles.Text = "Alle";
            cbAlles.UseVisualStyleBackColor = true;
            // 
            // btnAbrufen
            // 
            btnAbrufen.Dock = DockStyle.Left;
            btnAbrufen.Location = new Point(0, 0);
            btnAbrufen.Name = "btnAbrufen";
            btnAbrufen.Size = new Size(94, 25);
            btnAbrufen.TabIndex = 7;
            btnAbrufen.Text = "Verwendung abrufen";
            toolTip1.SetToolTip(btnAbrufen, "Sucht die Verwendung als PDF-Feld oder Formular");
            btnAbrufen.UseVisualStyleBackColor = true;
            btnAbrufen.Click += BtnAbrufenClick;
            // 
            // panel3
            // 
            panel3.Controls.Add(btnLeereFelder);
            panel3.Controls.Add(btnRemoveEmpty);
            panel3.Controls.Add(btnRemove);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 513);
            panel3.Name = "panel3";
            panel3.Size = new Size(263, 109);
            panel3.TabIndex = 11;
            // 
            // btnLeereFelder
            // 
            btnLeereFelder.Location = new Point(13, 61);
            btnLeereFelder.Name = "btnLeereFelder";
            btnLeereFelder.Size = new Size(132, 23);
            btnLeereFelder.TabIndex = 6;
            btnLeereFelder.Text = "Leere Felder löschen";
            btnLeereFelder.UseVisualStyleBackColor = true;
            btnLeereFelder.Click += BtnLeereFelderClick;
            // 
            // btnRemoveEmpty
            // 
            btnRemoveEmpty.Location = new Point(13, 32);
            btnRemoveEmpty.Name = "btnRemoveEmpty";
            btnRemoveEmpty.Size = new Size(132, 23);
            btnRemoveEmpty.TabIndex = 5;
            btnRemoveEmpty.Text = "Leere löschen";
            btnRemoveEmpty.UseVisualStyleBackColor = true;
            btnRemoveEmpty.Click += RemoveAllEmptyClick;
            // 
            // btnRemove
            // 
            btnRemove.Location = new Point(13, 6);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(132, 23);
            btnRemove.TabIndex = 4;
            btnRemove.Text = "Löschen";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += RemoveClick;
            // 
            // tbFeldName
            // 
            tbFeldName.Dock = DockStyle.Top;
            tbFeldName.Location = new Point(0, 0);
            tbFeldName.Name = "tbFeldName";
            tbFeldName.Size = new Size(263, 21);
            tbFeldName.TabIndex = 4;
            // 
            // FormConfigManager
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(996, 656);
            Controls.Add(tabControl);
            Controls.Add(splitter1);
            Controls.Add(paLeft);
            Font = new Font("Microsoft Sans Serif", 9F);
            Name = "FormConfigManager";
            Text = "XML-Editor";
            paLeft.ResumeLayout(false);
            paTrees.ResumeLayout(false);
            contextMenuField.ResumeLayout(false);
            paButtons.ResumeLayout(false);
            paButtons.PerformLayout();
            contextMenu.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabProperties.ResumeLayout(false);
            tabProperties.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabTables.ResumeLayout(false);
            tabControlTables.ResumeLayout(false);
            tbTableDef.ResumeLayout(false);
            pnlTable.ResumeLayout(false);
            pnlTable.PerformLayout();
            gbSqlCondition.ResumeLayout(false);
            gbSqlCondition.PerformLayout();
            tbDefaultFields.ResumeLayout(false);
            pnlDefaultFields.ResumeLayout(false);
            pnlDefaultFields.PerformLayout();
            paTable.ResumeLayout(false);
            pnlParameter.ResumeLayout(false);
            pnlParameter.PerformLayout();
            tabGlobals.ResumeLayout(false);
            paGlobals.ResumeLayout(false);
            paGlobals.PerformLayout();
            tabPages.ResumeLayout(false);
            paInputField.ResumeLayout(false);
            PAPageTop.ResumeLayout(false);
            PAPageTop.PerformLayout();
            gbTyp.ResumeLayout(false);
            gbTyp.PerformLayout();
            tabPagePDF.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            tabUsage.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel4.ResumeLayout(false);
            paBtn.ResumeLayout(false);
            paBtn.PerformLayout();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel paLeft;
        private Splitter splitter1;
        private TabControl tabControl;
        private TabPage tabTables;
        private TabPage tabGlobals;
        private TabPage tabPages;
        private Panel paTrees;
        private TabPage tabProperties;
        private Panel paTable;
        private ListBox lbTables;
        private Panel paGlobals;
        private Label label1;
        private TextBox tbGlobalName;
        private ListBox lbGlobals;
        private FieldEditor feGlobal;
        private Splitter splitter2;
        private TreeView tvPages;
        private TabControl tabControlTables;
        private TabPage tbTableDef;
        private TabPage tbDefaultFields;
        private Panel pnlDefaultFields;
        private TextBox tbDefaultName;
        private Label lblDefaultName;
        private Label lblCategory;
        private ComboBox cbCategory;
        private TreeView tvDefaultFields;
        private Label lblDefaultFields;
        private Button btnAddDefault;
        private Panel pnlTable;
        private ComboBox cbFather;
        private CheckBox chkMaster;
        private TextBox tbSqlCondition;
        private Label lbTable;
        private TextBox tbTable;
        private GroupBox gbSqlCondition;
        private RadioButton rbCond;
        private RadioButton rbSql;
        private Panel pnlParameter;
        private Button btnSaveParam;
        private TextBox tbAusgangstabelle;
        private TextBox tbAusgangfeld;
        private Label lbAusgangstabelle;
        private Label lbAusgangsfeld;
        private Label lbParameterName;
        private TreeView tvMain;
        private Splitter splitter4;
        private Panel paButtons;
        private Button btnXML;
        private Button btnSave;
        private ImageList iconList;
        private Button btnAdd;
        private TextBox tbProperty;
        private ListBox lbProperties;
        private Panel panel1;
        private Label label3;
        private TextBox tbPropertyName;
        private Button btnChangeConfig;
        private TextBox txDefaultField;
        private TabPage tabPagePDF;
        private Label lbStatus;
        private Splitter splitter3;
        private Label lbConfigName;
        private ToolTip toolTip1;
        private Button btnCopy;
        private Button btnLoad;
        private Panel paInputField;
        private FieldEditor feField;
        private Panel PAPageTop;
        private Label lbNotUsed;
        private GroupBox gbTyp;
        private RadioButton rbTypButton;
        private RadioButton rbTypListbox;
        private RadioButton rbTypPicture;
        private RadioButton rbTypGroup;
        private RadioButton rbTypTab;
        private RadioButton rbTypRadiobutton;
        private RadioButton rbTypCombobox;
        private RadioButton rbTypText;
        private RadioButton rbTypCheckbox;
        private Label label2;
        private TextBox tbFieldName;
        private Button btnDown;
        private Button btnUp;
        private CheckedListBox lbConfigs;
        private Label lbAllConfigs;
        private Button btnPrefill;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menVerwendung;
        private ContextMenuStrip contextMenuField;
        private ToolStripMenuItem menVerwField;
        private ToolStripMenuItem menDefinition;
        private TabPage tabUsage;
        private Panel panel2;
        private TextBox tbFeldName;
        private FieldEditor feUsage;
        private Panel panel3;
        private Button btnRemoveEmpty;
        private Button btnRemove;
        private Button btnLeereFelder;
        private Panel paBtn;
        private Button btnAbrufen;
        private ToolStripMenuItem menNotUsed;
        private Panel panel4;
        private ListBox lbUsageFrm;
        private Splitter splitter5;
        private Splitter splitter6;
        private ListBox lbUsageXml;
        private ListBox lbUsedField;
        private CheckBox cbAlles;
        private Button btnSuche;
        private Panel panel5;
        private Label label4;
        private TextBox tbUsageFieldName;
        private Panel panel6;
        private Button btnChange;
        private TextBox tbPdfFieldName;
        private Xfinium.Pdf.View.PdfDocumentView documentView;
        private CheckBox cbLocalProperty;
    }
}
