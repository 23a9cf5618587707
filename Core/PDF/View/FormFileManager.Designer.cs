namespace PDF.View
{
    partial class FormFileManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

	  /// <summary>
        /// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		 protected override void Dispose(bool disposing)
		 {
			  if (disposing && (components != null))
			  {
				   components.Dispose();
			  }
			  base.Dispose(disposing);
		 }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
          private void InitializeComponent()
          {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileManager));
               this.imageList = new System.Windows.Forms.ImageList(this.components);
               this.paButtons = new System.Windows.Forms.Panel();
               this.btnUserConfig = new System.Windows.Forms.Button();
               this.label1 = new System.Windows.Forms.Label();
               this.lbVersion = new System.Windows.Forms.Label();
               this.tbFrmFile = new System.Windows.Forms.TextBox();
               this.btnSaveAs = new System.Windows.Forms.Button();
               this.btnFrmList = new System.Windows.Forms.Button();
               this.btnCreateFrmFromPdf = new System.Windows.Forms.Button();
               this.btnEdit = new System.Windows.Forms.Button();
               this.lbFiles = new System.Windows.Forms.ListBox();
               this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
               this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
               this.saveConfigDialog = new System.Windows.Forms.SaveFileDialog();
               this.btnReload = new System.Windows.Forms.Button();
               this.paButtons.SuspendLayout();
               this.SuspendLayout();
               // 
               // imageList
               // 
               this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
               this.imageList.TransparentColor = System.Drawing.Color.Transparent;
               this.imageList.Images.SetKeyName(0, "objekt.bmp");
               this.imageList.Images.SetKeyName(1, "rauchfang.bmp");
               this.imageList.Images.SetKeyName(2, "feuerstätte.bmp");
               this.imageList.Images.SetKeyName(3, "emission.bmp");
               this.imageList.Images.SetKeyName(4, "mangel.bmp");
               this.imageList.Images.SetKeyName(5, "calendar.bmp");
               // 
               // paButtons
               // 
               this.paButtons.Controls.Add(this.btnReload);
               this.paButtons.Controls.Add(this.btnUserConfig);
               this.paButtons.Controls.Add(this.label1);
               this.paButtons.Controls.Add(this.lbVersion);
               this.paButtons.Controls.Add(this.tbFrmFile);
               this.paButtons.Controls.Add(this.btnSaveAs);
               this.paButtons.Controls.Add(this.btnFrmList);
               this.paButtons.Controls.Add(this.btnCreateFrmFromPdf);
               this.paButtons.Controls.Add(this.btnEdit);
               this.paButtons.Dock = System.Windows.Forms.DockStyle.Left;
               this.paButtons.Location = new System.Drawing.Point(0, 0);
               this.paButtons.Name = "paButtons";
               this.paButtons.Size = new System.Drawing.Size(180, 531);
               this.paButtons.TabIndex = 2;
               // 
               // btnUserConfig
               // 
               this.btnUserConfig.Location = new System.Drawing.Point(12, 121);
               this.btnUserConfig.Name = "btnUserConfig";
               this.btnUserConfig.Size = new System.Drawing.Size(139, 24);
               this.btnUserConfig.TabIndex = 37;
               this.btnUserConfig.Text = "User Config";
               this.toolTip1.SetToolTip(this.btnUserConfig, "Bestehendes Formular unter anderem Namen abspeichern");
               this.btnUserConfig.UseVisualStyleBackColor = true;
               this.btnUserConfig.Click += new System.EventHandler(this.btnUserConfig_Click);
               // 
               // label1
               // 
               this.label1.AutoSize = true;
               this.label1.Location = new System.Drawing.Point(12, 19);
               this.label1.Name = "label1";
               this.label1.Size = new System.Drawing.Size(76, 13);
               this.label1.TabIndex = 21;
               this.label1.Text = "Formularname:";
               // 
               // lbVersion
               // 
               this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
               this.lbVersion.AutoSize = true;
               this.lbVersion.Location = new System.Drawing.Point(12, 508);
               this.lbVersion.Name = "lbVersion";
               this.lbVersion.Size = new System.Drawing.Size(50, 13);
               this.lbVersion.TabIndex = 21;
               this.lbVersion.Text = "lbVersion";
               // 
               // tbFrmFile
               // 
               this.tbFrmFile.Location = new System.Drawing.Point(12, 35);
               this.tbFrmFile.Name = "tbFrmFile";
               this.tbFrmFile.Size = new System.Drawing.Size(139, 20);
               this.tbFrmFile.TabIndex = 36;
               this.toolTip1.SetToolTip(this.tbFrmFile, "Name des Formulars hier eintippen. ");
               this.tbFrmFile.TextChanged += new System.EventHandler(this.tbFrmFile_TextChanged);
               // 
               // btnSaveAs
               // 
               this.btnSaveAs.Enabled = false;
               this.btnSaveAs.Location = new System.Drawing.Point(12, 91);
               this.btnSaveAs.Name = "btnSaveAs";
               this.btnSaveAs.Size = new System.Drawing.Size(139, 24);
               this.btnSaveAs.TabIndex = 35;
               this.btnSaveAs.Text = "Speichern unter";
               this.toolTip1.SetToolTip(this.btnSaveAs, "Bestehendes Formular unter anderem Namen abspeichern");
               this.btnSaveAs.UseVisualStyleBackColor = true;
               this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
               // 
               // btnFrmList
               // 
               this.btnFrmList.AutoSize = true;
               this.btnFrmList.Location = new System.Drawing.Point(12, 254);
               this.btnFrmList.Name = "btnFrmList";
               this.btnFrmList.Size = new System.Drawing.Size(139, 23);
               this.btnFrmList.TabIndex = 34;
               this.btnFrmList.Text = "Erstelle Formularliste";
               this.toolTip1.SetToolTip(this.btnFrmList, "Formularliste mit aktuellen Versionsnummern erstellen");
               this.btnFrmList.UseVisualStyleBackColor = true;
               this.btnFrmList.Click += new System.EventHandler(this.BtnFrmList_Click);
               // 
               // btnCreateFrmFromPdf
               // 
               this.btnCreateFrmFromPdf.AutoSize = true;
               this.btnCreateFrmFromPdf.Enabled = false;
               this.btnCreateFrmFromPdf.Location = new System.Drawing.Point(12, 201);
               this.btnCreateFrmFromPdf.Name = "btnCreateFrmFromPdf";
               this.btnCreateFrmFromPdf.Size = new System.Drawing.Size(139, 23);
               this.btnCreateFrmFromPdf.TabIndex = 33;
               this.btnCreateFrmFromPdf.Text = "Formular aus PDF";
               this.toolTip1.SetToolTip(this.btnCreateFrmFromPdf, "Aus der PDF-Datei ein Formular erzeugen");
               this.btnCreateFrmFromPdf.UseVisualStyleBackColor = true;
               this.btnCreateFrmFromPdf.Click += new System.EventHandler(this.btnCreateFrmFromPdf_Click);
               // 
               // btnEdit
               // 
               this.btnEdit.Enabled = false;
               this.btnEdit.Location = new System.Drawing.Point(12, 61);
               this.btnEdit.Name = "btnEdit";
               this.btnEdit.Size = new System.Drawing.Size(139, 24);
               this.btnEdit.TabIndex = 32;
               this.btnEdit.Text = "Bearbeiten";
               this.toolTip1.SetToolTip(this.btnEdit, "Bearbeiten oder Neuanlage des Formulars");
               this.btnEdit.UseVisualStyleBackColor = true;
               this.btnEdit.Click += new System.EventHandler(this.BtnEditClick);
               // 
               // lbFiles
               // 
               this.lbFiles.Dock = System.Windows.Forms.DockStyle.Fill;
               this.lbFiles.FormattingEnabled = true;
               this.lbFiles.Location = new System.Drawing.Point(180, 0);
               this.lbFiles.Name = "lbFiles";
               this.lbFiles.SelectionMode = System.Windows.Forms.SelectionMode.None;
               this.lbFiles.Size = new System.Drawing.Size(249, 531);
               this.lbFiles.TabIndex = 20;
               this.toolTip1.SetToolTip(this.lbFiles, "Doppelklick zum Ändern des Formulars");
               this.lbFiles.SelectedIndexChanged += new System.EventHandler(this.LbPdfSelectedIndexChanged);
               this.lbFiles.DoubleClick += new System.EventHandler(this.LbPdfDoubleClick);
               // 
               // saveFileDlg
               // 
               this.saveFileDlg.DefaultExt = "*.frm";
               this.saveFileDlg.Filter = "Formulardateien|*.frm";
               this.saveFileDlg.FilterIndex = 0;
               this.saveFileDlg.Title = "Abspeichern als";
               // 
               // saveConfigDialog
               // 
               this.saveConfigDialog.DefaultExt = "*.xml";
               this.saveConfigDialog.Filter = "UserConfig|*.xml";
               this.saveConfigDialog.FilterIndex = 0;
               this.saveConfigDialog.Title = "UserConfig";
               // 
               // btnReload
               // 
               this.btnReload.Location = new System.Drawing.Point(15, 310);
               this.btnReload.Name = "btnReload";
               this.btnReload.Size = new System.Drawing.Size(136, 23);
               this.btnReload.TabIndex = 38;
               this.btnReload.Text = "Reload";
               this.btnReload.UseVisualStyleBackColor = true;
               this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
               // 
               // FormFileManager
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.ClientSize = new System.Drawing.Size(429, 531);
               this.Controls.Add(this.lbFiles);
               this.Controls.Add(this.paButtons);
               this.Name = "FormFileManager";
               this.Text = "PDF Manager";
               this.Load += new System.EventHandler(this.FormPdfManagerLoad);
               this.paButtons.ResumeLayout(false);
               this.paButtons.PerformLayout();
               this.ResumeLayout(false);

          }

		#endregion

		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel paButtons;
		private System.Windows.Forms.TextBox tbFrmFile;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.Button btnFrmList;
		private System.Windows.Forms.Button btnCreateFrmFromPdf;
		private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ListBox lbFiles;
        private System.Windows.Forms.Label lbVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnUserConfig;
        private System.Windows.Forms.SaveFileDialog saveConfigDialog;
        private System.Windows.Forms.Button btnReload;
    }
}
