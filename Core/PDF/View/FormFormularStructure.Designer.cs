using System.Windows.Forms;
namespace PDF.View
{
    partial class FormFormularStructure
    {
        #region Definition der Felder
        
        /// <summary>
        /// Erforderliche Designervariable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSaveFrm;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvFrmFields;
        private System.Windows.Forms.Button btnFrmPreview;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox tbLabel;
        private System.Windows.Forms.CheckBox cbMandatory;
        private System.Windows.Forms.GroupBox gbTyp;
        private System.Windows.Forms.RadioButton rbTypRadiobutton;
        private System.Windows.Forms.RadioButton rbTypCombobox;
        private System.Windows.Forms.RadioButton rbTypText;
        private System.Windows.Forms.RadioButton rbTypCheckbox;
        private Label lblName;
        private Button btnSave;
        private RadioButton rbTypGroup;
        private RadioButton rbTypTab;
        private Panel pnlExtra;
        private Button btnAdd;
        private TextBox tbName;
        private TextBox tbFeldname;
        private Label lblFeld;
        private Button btnCancel;
        private CheckBox cbInvisible;
        private RadioButton rbTypPicture;
        private RadioButton rbTypListbox;
        private Button btnTreeDown;

        private Button btnTreeUp;
        private RadioButton rbTypButton;
        private RadioButton rbRowSame;
        private RadioButton rbRowSameTablet;
        private RadioButton rbRowNew;
        private GroupBox gpRowConfig;
        private CheckBox cbReadOnly;
        private NumericUpDown nudFieldWidth;
        private Label lblFieldWidth;
        public NumericUpDown NudFieldWidth
        {
            get { return nudFieldWidth; }
        }
        private ToolTip ttControlInfo;
        private Label lbTag;
        private TextBox tbTag;
        private ImageList iconList;


        #endregion

        #region Dispose
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFormularStructure));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveFrm = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnTreeDown = new System.Windows.Forms.Button();
            this.btnTreeUp = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnFrmPreview = new System.Windows.Forms.Button();
            this.tvFrmFields = new System.Windows.Forms.TreeView();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.tbTag = new System.Windows.Forms.TextBox();
            this.lbTag = new System.Windows.Forms.Label();
            this.nudFieldWidth = new System.Windows.Forms.NumericUpDown();
            this.lblFieldWidth = new System.Windows.Forms.Label();
            this.cbReadOnly = new System.Windows.Forms.CheckBox();
            this.cbInvisible = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFeld = new System.Windows.Forms.Label();
            this.tbFeldname = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.pnlExtra = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblLabel = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.cbMandatory = new System.Windows.Forms.CheckBox();
            this.gbTyp = new System.Windows.Forms.GroupBox();
            this.rbTypButton = new System.Windows.Forms.RadioButton();
            this.rbTypListbox = new System.Windows.Forms.RadioButton();
            this.rbTypPicture = new System.Windows.Forms.RadioButton();
            this.rbTypGroup = new System.Windows.Forms.RadioButton();
            this.rbTypTab = new System.Windows.Forms.RadioButton();
            this.rbTypRadiobutton = new System.Windows.Forms.RadioButton();
            this.rbTypCombobox = new System.Windows.Forms.RadioButton();
            this.rbTypText = new System.Windows.Forms.RadioButton();
            this.rbTypCheckbox = new System.Windows.Forms.RadioButton();
            this.gpRowConfig = new System.Windows.Forms.GroupBox();
            this.rbRowNew = new System.Windows.Forms.RadioButton();
            this.rbRowSameTablet = new System.Windows.Forms.RadioButton();
            this.rbRowSame = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.ttControlInfo = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFieldWidth)).BeginInit();
            this.gbTyp.SuspendLayout();
            this.gpRowConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnTreeDown);
            this.splitContainer1.Panel1.Controls.Add(this.btnTreeUp);
            this.splitContainer1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.btnFrmPreview);
            this.splitContainer1.Panel1.Controls.Add(this.tvFrmFields);
            this.splitContainer1.Panel1.Controls.Add(this.btnSaveFrm);
            this.splitContainer1.Panel1MinSize = 350;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbTag);
            this.splitContainer1.Panel2.Controls.Add(this.lbTag);
            this.splitContainer1.Panel2.Controls.Add(this.nudFieldWidth);
            this.splitContainer1.Panel2.Controls.Add(this.lblFieldWidth);
            this.splitContainer1.Panel2.Controls.Add(this.cbReadOnly);
            this.splitContainer1.Panel2.Controls.Add(this.cbInvisible);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.lblFeld);
            this.splitContainer1.Panel2.Controls.Add(this.tbFeldname);
            this.splitContainer1.Panel2.Controls.Add(this.tbName);
            this.splitContainer1.Panel2.Controls.Add(this.pnlExtra);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.lblLabel);
            this.splitContainer1.Panel2.Controls.Add(this.tbLabel);
            this.splitContainer1.Panel2.Controls.Add(this.cbMandatory);
            this.splitContainer1.Panel2.Controls.Add(this.gbTyp);
            this.splitContainer1.Panel2.Controls.Add(this.gpRowConfig);
            this.splitContainer1.Panel2.Controls.Add(this.lblName);
            this.splitContainer1.Panel2MinSize = 350;
            this.splitContainer1.Size = new System.Drawing.Size(767, 523);
            this.splitContainer1.SplitterDistance = 371;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnTreeDown
            // 
            this.btnTreeDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnTreeDown.Location = new System.Drawing.Point(324, 446);
            this.btnTreeDown.Name = "btnTreeDown";
            this.btnTreeDown.Size = new System.Drawing.Size(20, 22);
            this.btnTreeDown.TabIndex = 19;
            this.btnTreeDown.Text = "↓";
            this.ttControlInfo.SetToolTip(this.btnTreeDown, "Verschiebt das ausgwählte Feld um eine Position nach unten");
            this.btnTreeDown.UseVisualStyleBackColor = true;
            this.btnTreeDown.Click += new System.EventHandler(this.MoveTreeUpDownClick);
            // 
            // btnTreeUp
            // 
            this.btnTreeUp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnTreeUp.Location = new System.Drawing.Point(324, 418);
            this.btnTreeUp.Name = "btnTreeUp";
            this.btnTreeUp.Size = new System.Drawing.Size(20, 22);
            this.btnTreeUp.TabIndex = 18;
            this.btnTreeUp.Text = "↑";
            this.ttControlInfo.SetToolTip(this.btnTreeUp, "Verschiebt das ausgwählte Feld um eine Position nach oben");
            this.btnTreeUp.UseVisualStyleBackColor = true;
            this.btnTreeUp.Click += new System.EventHandler(this.MoveTreeUpDownClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(18, 482);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(77, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // btnFrmPreview
            // 
            this.btnFrmPreview.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnFrmPreview.AutoSize = true;
            this.btnFrmPreview.Location = new System.Drawing.Point(226, 482);
            this.btnFrmPreview.Name = "btnFrmPreview";
            this.btnFrmPreview.Size = new System.Drawing.Size(75, 23);
            this.btnFrmPreview.TabIndex = 3;
            this.btnFrmPreview.Text = "Vorschau";
            this.btnFrmPreview.UseVisualStyleBackColor = true;
            this.btnFrmPreview.Click += new System.EventHandler(this.BtnFrmPreviewClick);
            // 
            // tvFrmFields
            // 
            this.tvFrmFields.AllowDrop = true;
            this.tvFrmFields.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tvFrmFields.ImageIndex = 0;
            this.tvFrmFields.ImageList = this.iconList;
            this.tvFrmFields.Location = new System.Drawing.Point(12, 19);
            this.tvFrmFields.Name = "tvFrmFields";
            this.tvFrmFields.SelectedImageIndex = 0;
            this.tvFrmFields.Size = new System.Drawing.Size(306, 449);
            this.tvFrmFields.TabIndex = 0;
            this.tvFrmFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TvFrmFields_ItemDrag);
            this.tvFrmFields.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AfterSelectNode);
            this.tvFrmFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.TvFrmFields_DragDrop);
            this.tvFrmFields.DragEnter += new System.Windows.Forms.DragEventHandler(this.TvFrmFields_DragEnter);
            this.tvFrmFields.DragOver += new System.Windows.Forms.DragEventHandler(this.TvFrmFields_DragOver);
            this.tvFrmFields.DoubleClick += new System.EventHandler(this.tvFrmFields_DoubleClick);
            this.tvFrmFields.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeKeyDown);
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(0, "Page");
            this.iconList.Images.SetKeyName(1, "Button");
            this.iconList.Images.SetKeyName(2, "Parameter");
            this.iconList.Images.SetKeyName(3, "Table");
            this.iconList.Images.SetKeyName(4, "Checkbox");
            this.iconList.Images.SetKeyName(5, "Combobox");
            this.iconList.Images.SetKeyName(6, "Global");
            this.iconList.Images.SetKeyName(7, "Group");
            this.iconList.Images.SetKeyName(8, "Image");
            this.iconList.Images.SetKeyName(9, "None");
            this.iconList.Images.SetKeyName(10, "Property");
            this.iconList.Images.SetKeyName(11, "Radiotext");
            this.iconList.Images.SetKeyName(12, "Tab");
            this.iconList.Images.SetKeyName(13, "Text");
            this.iconList.Images.SetKeyName(14, "Doc");
            this.iconList.Images.SetKeyName(15, "Radiobutton");
            this.iconList.Images.SetKeyName(16, "Listbox");
            this.iconList.Images.SetKeyName(17, "Category");
            this.iconList.Images.SetKeyName(18, "Xml");
            this.iconList.Images.SetKeyName(19, "Default");
            // 
            // btnSaveFrm
            // 
            this.btnSaveFrm.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSaveFrm.AutoSize = true;
            this.btnSaveFrm.Enabled = false;
            this.btnSaveFrm.Location = new System.Drawing.Point(114, 482);
            this.btnSaveFrm.Name = "btnSaveFrm";
            this.btnSaveFrm.Size = new System.Drawing.Size(106, 23);
            this.btnSaveFrm.TabIndex = 2;
            this.btnSaveFrm.Text = "Formular speichern";
            this.btnSaveFrm.UseVisualStyleBackColor = true;
            this.btnSaveFrm.Click += new System.EventHandler(this.BtnSaveFrmClick);
            // 
            // tbTag
            // 
            this.tbTag.Location = new System.Drawing.Point(287, 173);
            this.tbTag.Name = "tbTag";
            this.tbTag.Size = new System.Drawing.Size(69, 20);
            this.tbTag.TabIndex = 20;
            this.ttControlInfo.SetToolTip(this.tbTag, "Formfeldname");
            this.tbTag.Visible = false;
            this.tbTag.TextChanged += new System.EventHandler(this.TbNameTextChanged);
            // 
            // lbTag
            // 
            this.lbTag.AutoSize = true;
            this.lbTag.Location = new System.Drawing.Point(286, 157);
            this.lbTag.Name = "lbTag";
            this.lbTag.Size = new System.Drawing.Size(29, 13);
            this.lbTag.TabIndex = 19;
            this.lbTag.Text = "Tag:";
            // 
            // nudFieldWidth
            // 
            this.nudFieldWidth.Location = new System.Drawing.Point(287, 126);
            this.nudFieldWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFieldWidth.Name = "nudFieldWidth";
            this.nudFieldWidth.Size = new System.Drawing.Size(69, 20);
            this.nudFieldWidth.TabIndex = 18;
            this.ttControlInfo.SetToolTip(this.nudFieldWidth, "Legt die Feldbreite fest (wenn 0 -> Standardbreite für diese Feldart wird verwend" +
        "et)");
            this.nudFieldWidth.Visible = false;
            this.nudFieldWidth.TextChanged += new System.EventHandler(this.GetsEdited);
            // 
            // lblFieldWidth
            // 
            this.lblFieldWidth.AutoSize = true;
            this.lblFieldWidth.Location = new System.Drawing.Point(284, 110);
            this.lblFieldWidth.Name = "lblFieldWidth";
            this.lblFieldWidth.Size = new System.Drawing.Size(53, 13);
            this.lblFieldWidth.TabIndex = 17;
            this.lblFieldWidth.Text = "Feldbreite";
            this.lblFieldWidth.Visible = false;
            // 
            // cbReadOnly
            // 
            this.cbReadOnly.AutoSize = true;
            this.cbReadOnly.Location = new System.Drawing.Point(199, 193);
            this.cbReadOnly.Name = "cbReadOnly";
            this.cbReadOnly.Size = new System.Drawing.Size(76, 17);
            this.cbReadOnly.TabIndex = 16;
            this.cbReadOnly.Text = "Read Only";
            this.ttControlInfo.SetToolTip(this.cbReadOnly, "Macht Felder nicht editierbar (ausgegraut)");
            this.cbReadOnly.UseVisualStyleBackColor = true;
            this.cbReadOnly.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // cbInvisible
            // 
            this.cbInvisible.AutoSize = true;
            this.cbInvisible.Location = new System.Drawing.Point(22, 193);
            this.cbInvisible.Name = "cbInvisible";
            this.cbInvisible.Size = new System.Drawing.Size(77, 17);
            this.cbInvisible.TabIndex = 8;
            this.cbInvisible.Text = "Unsichtbar";
            this.ttControlInfo.SetToolTip(this.cbInvisible, "für Felder die vorhanden sein müssen, aber für den User nicht relevant sind (z.B." +
        " für ID-Felder)");
            this.cbInvisible.UseVisualStyleBackColor = true;
            this.cbInvisible.Visible = false;
            this.cbInvisible.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(22, 482);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // lblFeld
            // 
            this.lblFeld.AutoSize = true;
            this.lblFeld.Location = new System.Drawing.Point(5, 170);
            this.lblFeld.Name = "lblFeld";
            this.lblFeld.Size = new System.Drawing.Size(27, 13);
            this.lblFeld.TabIndex = 5;
            this.lblFeld.Text = "Feld";
            this.lblFeld.Visible = false;
            // 
            // tbFeldname
            // 
            this.tbFeldname.Location = new System.Drawing.Point(44, 167);
            this.tbFeldname.Name = "tbFeldname";
            this.tbFeldname.Size = new System.Drawing.Size(159, 20);
            this.tbFeldname.TabIndex = 6;
            this.ttControlInfo.SetToolTip(this.tbFeldname, "Feldname im ConfigManager");
            this.tbFeldname.Visible = false;
            this.tbFeldname.TextChanged += new System.EventHandler(this.GetsEdited);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(44, 123);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(159, 20);
            this.tbName.TabIndex = 2;
            this.ttControlInfo.SetToolTip(this.tbName, "Formfeldname");
            this.tbName.Visible = false;
            this.tbName.TextChanged += new System.EventHandler(this.TbNameTextChanged);
            // 
            // pnlExtra
            // 
            this.pnlExtra.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this.pnlExtra.Location = new System.Drawing.Point(22, 216);
            this.pnlExtra.Name = "pnlExtra";
            this.pnlExtra.Size = new System.Drawing.Size(334, 243);
            this.pnlExtra.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(103, 482);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(5, 148);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(33, 13);
            this.lblLabel.TabIndex = 3;
            this.lblLabel.Text = "Label";
            this.lblLabel.Visible = false;
            // 
            // tbLabel
            // 
            this.tbLabel.Location = new System.Drawing.Point(44, 145);
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(159, 20);
            this.tbLabel.TabIndex = 4;
            this.ttControlInfo.SetToolTip(this.tbLabel, "Name, so wie er angezeigt werden soll");
            this.tbLabel.Visible = false;
            this.tbLabel.TextChanged += new System.EventHandler(this.GetsEdited);
            // 
            // cbMandatory
            // 
            this.cbMandatory.AutoSize = true;
            this.cbMandatory.Location = new System.Drawing.Point(105, 193);
            this.cbMandatory.Name = "cbMandatory";
            this.cbMandatory.Size = new System.Drawing.Size(88, 17);
            this.cbMandatory.TabIndex = 9;
            this.cbMandatory.Text = "Verpflichtend";
            this.ttControlInfo.SetToolTip(this.cbMandatory, "Macht Felder rot, wenn nichts eingegeben wurde");
            this.cbMandatory.UseVisualStyleBackColor = true;
            this.cbMandatory.Visible = false;
            this.cbMandatory.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // gbTyp
            // 
            this.gbTyp.Controls.Add(this.rbTypButton);
            this.gbTyp.Controls.Add(this.rbTypListbox);
            this.gbTyp.Controls.Add(this.rbTypPicture);
            this.gbTyp.Controls.Add(this.rbTypGroup);
            this.gbTyp.Controls.Add(this.rbTypTab);
            this.gbTyp.Controls.Add(this.rbTypRadiobutton);
            this.gbTyp.Controls.Add(this.rbTypCombobox);
            this.gbTyp.Controls.Add(this.rbTypText);
            this.gbTyp.Controls.Add(this.rbTypCheckbox);
            this.gbTyp.Location = new System.Drawing.Point(22, 12);
            this.gbTyp.Name = "gbTyp";
            this.gbTyp.Size = new System.Drawing.Size(250, 100);
            this.gbTyp.TabIndex = 0;
            this.gbTyp.TabStop = false;
            this.gbTyp.Text = "Typ";
            this.gbTyp.Visible = false;
            // 
            // rbTypButton
            // 
            this.rbTypButton.AutoSize = true;
            this.rbTypButton.Location = new System.Drawing.Point(186, 42);
            this.rbTypButton.Name = "rbTypButton";
            this.rbTypButton.Size = new System.Drawing.Size(56, 17);
            this.rbTypButton.TabIndex = 7;
            this.rbTypButton.TabStop = true;
            this.rbTypButton.Text = "Button";
            this.ttControlInfo.SetToolTip(this.rbTypButton, "Feld für einen Button mit eigenem Icon");
            this.rbTypButton.UseVisualStyleBackColor = true;
            this.rbTypButton.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypListbox
            // 
            this.rbTypListbox.AutoSize = true;
            this.rbTypListbox.Location = new System.Drawing.Point(186, 19);
            this.rbTypListbox.Name = "rbTypListbox";
            this.rbTypListbox.Size = new System.Drawing.Size(58, 17);
            this.rbTypListbox.TabIndex = 6;
            this.rbTypListbox.TabStop = true;
            this.rbTypListbox.Text = "Listbox";
            this.ttControlInfo.SetToolTip(this.rbTypListbox, "Feld für eine Liste (mit Hinzufügen, Entfernen..)");
            this.rbTypListbox.UseVisualStyleBackColor = true;
            this.rbTypListbox.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypPicture
            // 
            this.rbTypPicture.Location = new System.Drawing.Point(186, 65);
            this.rbTypPicture.Name = "rbTypPicture";
            this.rbTypPicture.Size = new System.Drawing.Size(57, 17);
            this.rbTypPicture.TabIndex = 0;
            this.rbTypPicture.TabStop = true;
            this.rbTypPicture.Text = "Bild";
            this.ttControlInfo.SetToolTip(this.rbTypPicture, "Feld für ein Bild, das eigefügt wird oder ein Unteschriftenfeld");
            this.rbTypPicture.UseVisualStyleBackColor = true;
            this.rbTypPicture.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypGroup
            // 
            this.rbTypGroup.AutoSize = true;
            this.rbTypGroup.Location = new System.Drawing.Point(99, 65);
            this.rbTypGroup.Name = "rbTypGroup";
            this.rbTypGroup.Size = new System.Drawing.Size(60, 17);
            this.rbTypGroup.TabIndex = 5;
            this.rbTypGroup.TabStop = true;
            this.rbTypGroup.Text = "Gruppe";
            this.ttControlInfo.SetToolTip(this.rbTypGroup, "Feld für eine aufklappbare Gruppe, oder nur um mehrere Felder zusammenzufassen (M" +
        "ini)");
            this.rbTypGroup.UseVisualStyleBackColor = true;
            this.rbTypGroup.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypTab
            // 
            this.rbTypTab.AutoSize = true;
            this.rbTypTab.Location = new System.Drawing.Point(6, 65);
            this.rbTypTab.Name = "rbTypTab";
            this.rbTypTab.Size = new System.Drawing.Size(44, 17);
            this.rbTypTab.TabIndex = 4;
            this.rbTypTab.TabStop = true;
            this.rbTypTab.Text = "Tab";
            this.ttControlInfo.SetToolTip(this.rbTypTab, "Feld für einen Tab mit eigenem Icon");
            this.rbTypTab.UseVisualStyleBackColor = true;
            this.rbTypTab.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypRadiobutton
            // 
            this.rbTypRadiobutton.AutoSize = true;
            this.rbTypRadiobutton.Location = new System.Drawing.Point(6, 42);
            this.rbTypRadiobutton.Name = "rbTypRadiobutton";
            this.rbTypRadiobutton.Size = new System.Drawing.Size(83, 17);
            this.rbTypRadiobutton.TabIndex = 2;
            this.rbTypRadiobutton.TabStop = true;
            this.rbTypRadiobutton.Text = "Radiobutton";
            this.ttControlInfo.SetToolTip(this.rbTypRadiobutton, "Feld für Radiobuttons (auch mit extra Textfeld, oder Multipler Selektion möglich)" +
        "");
            this.rbTypRadiobutton.UseVisualStyleBackColor = true;
            this.rbTypRadiobutton.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypCombobox
            // 
            this.rbTypCombobox.AutoSize = true;
            this.rbTypCombobox.Location = new System.Drawing.Point(99, 19);
            this.rbTypCombobox.Name = "rbTypCombobox";
            this.rbTypCombobox.Size = new System.Drawing.Size(75, 17);
            this.rbTypCombobox.TabIndex = 1;
            this.rbTypCombobox.TabStop = true;
            this.rbTypCombobox.Text = "Combobox";
            this.ttControlInfo.SetToolTip(this.rbTypCombobox, "Feld für eine Dropdownliste (auch mit Eingabe möglich)");
            this.rbTypCombobox.UseVisualStyleBackColor = true;
            this.rbTypCombobox.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypText
            // 
            this.rbTypText.AutoSize = true;
            this.rbTypText.Checked = true;
            this.rbTypText.Location = new System.Drawing.Point(6, 19);
            this.rbTypText.Name = "rbTypText";
            this.rbTypText.Size = new System.Drawing.Size(46, 17);
            this.rbTypText.TabIndex = 0;
            this.rbTypText.TabStop = true;
            this.rbTypText.Text = "Text";
            this.ttControlInfo.SetToolTip(this.rbTypText, "Feld für Text, Zahl, Kommazahlen oder Datumseingaben");
            this.rbTypText.UseVisualStyleBackColor = true;
            this.rbTypText.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypCheckbox
            // 
            this.rbTypCheckbox.AutoSize = true;
            this.rbTypCheckbox.Location = new System.Drawing.Point(99, 42);
            this.rbTypCheckbox.Name = "rbTypCheckbox";
            this.rbTypCheckbox.Size = new System.Drawing.Size(73, 17);
            this.rbTypCheckbox.TabIndex = 3;
            this.rbTypCheckbox.Text = "Checkbox";
            this.ttControlInfo.SetToolTip(this.rbTypCheckbox, "Feld für eine Checkbox");
            this.rbTypCheckbox.UseVisualStyleBackColor = true;
            this.rbTypCheckbox.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // gpRowConfig
            // 
            this.gpRowConfig.Controls.Add(this.rbRowNew);
            this.gpRowConfig.Controls.Add(this.rbRowSameTablet);
            this.gpRowConfig.Controls.Add(this.rbRowSame);
            this.gpRowConfig.Location = new System.Drawing.Point(208, 118);
            this.gpRowConfig.Name = "gpRowConfig";
            this.gpRowConfig.Size = new System.Drawing.Size(70, 75);
            this.gpRowConfig.TabIndex = 8;
            this.gpRowConfig.TabStop = false;
            this.gpRowConfig.Visible = false;
            // 
            // rbRowNew
            // 
            this.rbRowNew.AutoSize = true;
            this.rbRowNew.Checked = true;
            this.rbRowNew.Location = new System.Drawing.Point(2, 7);
            this.rbRowNew.Name = "rbRowNew";
            this.rbRowNew.Size = new System.Drawing.Size(32, 17);
            this.rbRowNew.TabIndex = 13;
            this.rbRowNew.TabStop = true;
            this.rbRowNew.Text = "V";
            this.ttControlInfo.SetToolTip(this.rbRowNew, "Springt nach diesem Control in die nächste Zeile");
            this.rbRowNew.UseVisualStyleBackColor = true;
            this.rbRowNew.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // rbRowSameTablet
            // 
            this.rbRowSameTablet.AutoSize = true;
            this.rbRowSameTablet.Location = new System.Drawing.Point(2, 29);
            this.rbRowSameTablet.Name = "rbRowSameTablet";
            this.rbRowSameTablet.Size = new System.Drawing.Size(70, 17);
            this.rbRowSameTablet.TabIndex = 14;
            this.rbRowSameTablet.Text = "> (Tablet)";
            this.ttControlInfo.SetToolTip(this.rbRowSameTablet, "Bleibt bei einem Tablet oder Windows in der selben Zeile, bei Handys springt es n" +
        "ach diesem Control in die nächste Zeile");
            this.rbRowSameTablet.UseVisualStyleBackColor = true;
            this.rbRowSameTablet.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // rbRowSame
            // 
            this.rbRowSame.AutoSize = true;
            this.rbRowSame.Location = new System.Drawing.Point(2, 51);
            this.rbRowSame.Name = "rbRowSame";
            this.rbRowSame.Size = new System.Drawing.Size(31, 17);
            this.rbRowSame.TabIndex = 15;
            this.rbRowSame.Text = ">";
            this.ttControlInfo.SetToolTip(this.rbRowSame, "Bleibt nach diesem Control in der gleichen Zeile (auch beim Handy wenn möglich)");
            this.rbRowSame.UseVisualStyleBackColor = true;
            this.rbRowSame.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(5, 126);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.lblName.Visible = false;
            // 
            // FormFormularStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 523);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormFormularStructure";
            this.Text = "FormFormularManager";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudFieldWidth)).EndInit();
            this.gbTyp.ResumeLayout(false);
            this.gbTyp.PerformLayout();
            this.gpRowConfig.ResumeLayout(false);
            this.gpRowConfig.PerformLayout();
            this.ResumeLayout(false);

        }
       
        #region delegates
        /// <summary>
        /// Delegat für Selektierungswunsch des Felds von außen
        /// </summary>
        private delegate void HandleSelectField(object sender, object message);

        #endregion

        #endregion

    }
}
