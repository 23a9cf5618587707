#pragma warning disable CA1416
namespace PDF.View {
  partial class FormFillDocument {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFillDocument));
      this.dgParam0 = new System.Windows.Forms.DataGridView();
      this.tbNummer = new System.Windows.Forms.TextBox();
      this.tbName = new System.Windows.Forms.TextBox();
      this.tbStrasse = new System.Windows.Forms.TextBox();
      this.btnSuche = new System.Windows.Forms.Button();
      this.btnContinue = new System.Windows.Forms.Button();
      this.lbPdfs = new System.Windows.Forms.ListBox();
      this.lblObjekt = new System.Windows.Forms.Label();
      this.lblName = new System.Windows.Forms.Label();
      this.lblAdresse = new System.Windows.Forms.Label();
      this.dgParam1 = new System.Windows.Forms.DataGridView();
      this.dgParam2 = new System.Windows.Forms.DataGridView();
      this.scFill = new System.Windows.Forms.SplitContainer();
      this.lbVersion = new System.Windows.Forms.Label();
      this.tbPdfFilter = new System.Windows.Forms.TextBox();
      this.lblPdfFilter = new System.Windows.Forms.Label();
      this.btnLogo = new System.Windows.Forms.Button();
      this.btnMove = new System.Windows.Forms.Button();
      this.btnFireInspection = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dgParam0)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgParam1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgParam2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.scFill)).BeginInit();
      this.scFill.Panel1.SuspendLayout();
      this.scFill.Panel2.SuspendLayout();
      this.scFill.SuspendLayout();
      this.SuspendLayout();
      // 
      // dgParam0
      // 
      this.dgParam0.AllowUserToResizeRows = false;
      this.dgParam0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.dgParam0.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgParam0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgParam0.Location = new System.Drawing.Point(0, 0);
      this.dgParam0.MultiSelect = false;
      this.dgParam0.Name = "dgParam0";
      this.dgParam0.ReadOnly = true;
      this.dgParam0.RowHeadersVisible = false;
      this.dgParam0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgParam0.Size = new System.Drawing.Size(375, 353);
      this.dgParam0.TabIndex = 0;
      this.dgParam0.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Completed);
      this.dgParam0.SelectionChanged += new System.EventHandler(this.SelectionChanged);
      // 
      // tbNummer
      // 
      this.tbNummer.Location = new System.Drawing.Point(324, 84);
      this.tbNummer.Name = "tbNummer";
      this.tbNummer.Size = new System.Drawing.Size(152, 20);
      this.tbNummer.TabIndex = 1;
      // 
      // tbName
      // 
      this.tbName.Location = new System.Drawing.Point(324, 110);
      this.tbName.Name = "tbName";
      this.tbName.Size = new System.Drawing.Size(152, 20);
      this.tbName.TabIndex = 2;
      // 
      // tbStrasse
      // 
      this.tbStrasse.Location = new System.Drawing.Point(324, 135);
      this.tbStrasse.Name = "tbStrasse";
      this.tbStrasse.Size = new System.Drawing.Size(152, 20);
      this.tbStrasse.TabIndex = 3;
      // 
      // btnSuche
      // 
      this.btnSuche.Location = new System.Drawing.Point(482, 133);
      this.btnSuche.Name = "btnSuche";
      this.btnSuche.Size = new System.Drawing.Size(90, 23);
      this.btnSuche.TabIndex = 4;
      this.btnSuche.Text = "Suchen (F9)";
      this.btnSuche.UseVisualStyleBackColor = true;
      this.btnSuche.Click += new System.EventHandler(this.BtnSucheClick);
      // 
      // btnContinue
      // 
      this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnContinue.Location = new System.Drawing.Point(763, 12);
      this.btnContinue.Name = "btnContinue";
      this.btnContinue.Size = new System.Drawing.Size(118, 23);
      this.btnContinue.TabIndex = 5;
      this.btnContinue.Text = "PDF befüllen";
      this.btnContinue.UseVisualStyleBackColor = true;
      this.btnContinue.Click += new System.EventHandler(this.BtnContinueClick);
      // 
      // lbPdfs
      // 
      this.lbPdfs.Dock = System.Windows.Forms.DockStyle.Left;
      this.lbPdfs.FormattingEnabled = true;
      this.lbPdfs.Location = new System.Drawing.Point(0, 0);
      this.lbPdfs.MinimumSize = new System.Drawing.Size(4, 100);
      this.lbPdfs.Name = "lbPdfs";
      this.lbPdfs.Size = new System.Drawing.Size(248, 175);
      this.lbPdfs.TabIndex = 6;
      this.lbPdfs.SelectedIndexChanged += new System.EventHandler(this.LbPdfsSelectedIndexChanged);
      // 
      // lblObjekt
      // 
      this.lblObjekt.AutoSize = true;
      this.lblObjekt.Location = new System.Drawing.Point(265, 87);
      this.lblObjekt.Name = "lblObjekt";
      this.lblObjekt.Size = new System.Drawing.Size(41, 13);
      this.lblObjekt.TabIndex = 7;
      this.lblObjekt.Text = "Objekt:";
      // 
      // lblName
      // 
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(265, 113);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(38, 13);
      this.lblName.TabIndex = 8;
      this.lblName.Text = "Name:";
      // 
      // lblAdresse
      // 
      this.lblAdresse.AutoSize = true;
      this.lblAdresse.Location = new System.Drawing.Point(265, 138);
      this.lblAdresse.Name = "lblAdresse";
      this.lblAdresse.Size = new System.Drawing.Size(48, 13);
      this.lblAdresse.TabIndex = 9;
      this.lblAdresse.Text = "Adresse:";
      // 
      // dgParam1
      // 
      this.dgParam1.AllowUserToResizeRows = false;
      this.dgParam1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.dgParam1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgParam1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgParam1.Location = new System.Drawing.Point(378, 0);
      this.dgParam1.MultiSelect = false;
      this.dgParam1.Name = "dgParam1";
      this.dgParam1.ReadOnly = true;
      this.dgParam1.RowHeadersVisible = false;
      this.dgParam1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgParam1.Size = new System.Drawing.Size(251, 353);
      this.dgParam1.TabIndex = 10;
      this.dgParam1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Completed);
      this.dgParam1.SelectionChanged += new System.EventHandler(this.SelectionChanged);
      // 
      // dgParam2
      // 
      this.dgParam2.AllowUserToResizeRows = false;
      this.dgParam2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgParam2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgParam2.Dock = System.Windows.Forms.DockStyle.Right;
      this.dgParam2.Location = new System.Drawing.Point(632, 0);
      this.dgParam2.MultiSelect = false;
      this.dgParam2.Name = "dgParam2";
      this.dgParam2.ReadOnly = true;
      this.dgParam2.RowHeadersVisible = false;
      this.dgParam2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgParam2.Size = new System.Drawing.Size(275, 353);
      this.dgParam2.TabIndex = 11;
      this.dgParam2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Completed);
      this.dgParam2.SelectionChanged += new System.EventHandler(this.SelectionChanged);
      // 
      // scFill
      // 
      this.scFill.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scFill.Location = new System.Drawing.Point(0, 0);
      this.scFill.Name = "scFill";
      this.scFill.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // scFill.Panel1
      // 
      this.scFill.Panel1.Controls.Add(this.lbVersion);
      this.scFill.Panel1.Controls.Add(this.tbPdfFilter);
      this.scFill.Panel1.Controls.Add(this.lblPdfFilter);
      this.scFill.Panel1.Controls.Add(this.btnLogo);
      this.scFill.Panel1.Controls.Add(this.btnMove);
      this.scFill.Panel1.Controls.Add(this.btnFireInspection);
      this.scFill.Panel1.Controls.Add(this.lblAdresse);
      this.scFill.Panel1.Controls.Add(this.lblName);
      this.scFill.Panel1.Controls.Add(this.lblObjekt);
      this.scFill.Panel1.Controls.Add(this.lbPdfs);
      this.scFill.Panel1.Controls.Add(this.btnContinue);
      this.scFill.Panel1.Controls.Add(this.btnSuche);
      this.scFill.Panel1.Controls.Add(this.tbStrasse);
      this.scFill.Panel1.Controls.Add(this.tbName);
      this.scFill.Panel1.Controls.Add(this.tbNummer);
      this.scFill.Panel1MinSize = 100;
      // 
      // scFill.Panel2
      // 
      this.scFill.Panel2.Controls.Add(this.dgParam0);
      this.scFill.Panel2.Controls.Add(this.dgParam1);
      this.scFill.Panel2.Controls.Add(this.dgParam2);
      this.scFill.Size = new System.Drawing.Size(907, 532);
      this.scFill.SplitterDistance = 175;
      this.scFill.TabIndex = 12;
      // 
      // lbVersion
      // 
      this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.lbVersion.Location = new System.Drawing.Point(763, 138);
      this.lbVersion.Name = "lbVersion";
      this.lbVersion.Size = new System.Drawing.Size(118, 17);
      this.lbVersion.TabIndex = 15;
      this.lbVersion.Text = "Version";
      this.lbVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tbPdfFilter
      // 
      this.tbPdfFilter.Location = new System.Drawing.Point(324, 19);
      this.tbPdfFilter.Name = "tbPdfFilter";
      this.tbPdfFilter.Size = new System.Drawing.Size(152, 20);
      this.tbPdfFilter.TabIndex = 14;
      this.tbPdfFilter.TextChanged += new System.EventHandler(this.TbPdfFilterTextChanged);
      // 
      // lblPdfFilter
      // 
      this.lblPdfFilter.AutoSize = true;
      this.lblPdfFilter.Location = new System.Drawing.Point(265, 22);
      this.lblPdfFilter.Name = "lblPdfFilter";
      this.lblPdfFilter.Size = new System.Drawing.Size(32, 13);
      this.lblPdfFilter.TabIndex = 13;
      this.lblPdfFilter.Text = "Filter:";
      // 
      // btnLogo
      // 
      this.btnLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLogo.Location = new System.Drawing.Point(763, 70);
      this.btnLogo.Name = "btnLogo";
      this.btnLogo.Size = new System.Drawing.Size(118, 23);
      this.btnLogo.TabIndex = 12;
      this.btnLogo.Text = "Logo importieren";
      this.btnLogo.UseVisualStyleBackColor = true;
      this.btnLogo.Click += new System.EventHandler(this.BtnLogoClick);
      // 
      // btnMove
      // 
      this.btnMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMove.Location = new System.Drawing.Point(763, 41);
      this.btnMove.Name = "btnMove";
      this.btnMove.Size = new System.Drawing.Size(118, 23);
      this.btnMove.TabIndex = 11;
      this.btnMove.Text = "Retourlesen";
      this.toolTip1.SetToolTip(this.btnMove, "Liest ausgefüllte PDF-Dateien wieder in die Datenbank retour. Hinweis: Dateien mü" +
              "ssen geschlossen sein!");
      this.btnMove.UseVisualStyleBackColor = true;
      this.btnMove.Click += new System.EventHandler(this.BtnMoveClick);
      // 
      // btnFireInspection
      // 
      this.btnFireInspection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFireInspection.Location = new System.Drawing.Point(763, 99);
      this.btnFireInspection.Name = "btnFireInspection";
      this.btnFireInspection.Size = new System.Drawing.Size(118, 23);
      this.btnFireInspection.TabIndex = 10;
      this.btnFireInspection.Text = "Feuerbeschau";
      this.btnFireInspection.UseVisualStyleBackColor = true;
      this.btnFireInspection.Visible = false;
      this.btnFireInspection.Click += new System.EventHandler(this.BtnFireInspectionClick);
      // 
      // FormFillDocument
      // 
      this.AcceptButton = this.btnSuche;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(907, 532);
      this.Controls.Add(this.scFill);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "FormFillDocument";
      this.Text = "FillPDF - PDF und Formular-Generator";
      this.Load += new System.EventHandler(this.FormFillDocument_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFillDocumentKeyDown);
      this.Resize += new System.EventHandler(this.FormFillPdfResize);
      ((System.ComponentModel.ISupportInitialize)(this.dgParam0)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgParam1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgParam2)).EndInit();
      this.scFill.Panel1.ResumeLayout(false);
      this.scFill.Panel1.PerformLayout();
      this.scFill.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scFill)).EndInit();
      this.scFill.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.DataGridView dgParam0;
    private System.Windows.Forms.TextBox tbNummer;
    private System.Windows.Forms.TextBox tbName;
    private System.Windows.Forms.TextBox tbStrasse;
    private System.Windows.Forms.Button btnSuche;
    private System.Windows.Forms.Button btnContinue;
    private System.Windows.Forms.ListBox lbPdfs;
    private System.Windows.Forms.Label lblObjekt;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.Label lblAdresse;
    private System.Windows.Forms.DataGridView dgParam1;
    private System.Windows.Forms.DataGridView dgParam2;
    private System.Windows.Forms.SplitContainer scFill;
    private System.Windows.Forms.Button btnFireInspection;
    private System.Windows.Forms.Button btnMove;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btnLogo;
    private System.Windows.Forms.TextBox tbPdfFilter;
    private System.Windows.Forms.Label lblPdfFilter;
    private System.Windows.Forms.Label lbVersion;
  }
}
#pragma warning restore CA1416
