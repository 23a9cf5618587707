namespace EIB.View
{
	partial class FormEibSync
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEibSync));
			this.paControls = new System.Windows.Forms.Panel();
			this.paAction = new System.Windows.Forms.Panel();
			this.cbWithPdf = new System.Windows.Forms.CheckBox();
			this.cbZip = new System.Windows.Forms.CheckBox();
			this.lbPos = new System.Windows.Forms.Label();
			this.lbCount = new System.Windows.Forms.Label();
			this.cbSend = new System.Windows.Forms.CheckBox();
			this.btnCurrent = new System.Windows.Forms.Button();
			this.btnSync = new System.Windows.Forms.Button();
			this.paFilter = new System.Windows.Forms.Panel();
			this.cbRechnr = new System.Windows.Forms.CheckBox();
			this.edJahr = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.paKunde = new System.Windows.Forms.Panel();
			this.edBisObjekt = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edVonObjekt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.paStatus = new System.Windows.Forms.Panel();
			this.cbStat3 = new System.Windows.Forms.CheckBox();
			this.cbStat2 = new System.Windows.Forms.CheckBox();
			this.cbStat1 = new System.Windows.Forms.CheckBox();
			this.cbStat4 = new System.Windows.Forms.CheckBox();
			this.btnLoad = new System.Windows.Forms.Button();
			this.cbKunde = new System.Windows.Forms.CheckBox();
			this.cbNachdatum = new System.Windows.Forms.CheckBox();
			this.paDatum = new System.Windows.Forms.Panel();
			this.edBisDatum = new System.Windows.Forms.DateTimePicker();
			this.edVonDatum = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbFirma = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lbMessages = new System.Windows.Forms.ListBox();
			this.tbRechErr = new System.Windows.Forms.TextBox();
			this.gridRechnung = new System.Windows.Forms.DataGridView();
			this.keObjekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keAnlNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keAdresse = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.kePlz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keOrt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keBrennstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keKessel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridObjekt = new System.Windows.Forms.DataGridView();
			this.meObjekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meAdresse = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mePlz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meOrt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meBetrag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lbAttachments = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MENHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MENVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.verknüpfteDateienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menAddAttachment = new System.Windows.Forms.ToolStripMenuItem();
			this.menDeleteAttachment = new System.Windows.Forms.ToolStripMenuItem();
			this.paRechDetail = new System.Windows.Forms.Panel();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.paRechnr = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tbVonRech = new System.Windows.Forms.MaskedTextBox();
			this.tbBisRech = new System.Windows.Forms.MaskedTextBox();
			this.paControls.SuspendLayout();
			this.paAction.SuspendLayout();
			this.paFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edJahr)).BeginInit();
			this.paKunde.SuspendLayout();
			this.paStatus.SuspendLayout();
			this.paDatum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRechnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridObjekt)).BeginInit();
			this.panel1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.paRechDetail.SuspendLayout();
			this.paRechnr.SuspendLayout();
			this.SuspendLayout();
			// 
			// paControls
			// 
			this.paControls.BackColor = System.Drawing.SystemColors.Control;
			this.paControls.Controls.Add(this.paAction);
			this.paControls.Controls.Add(this.paFilter);
			this.paControls.Dock = System.Windows.Forms.DockStyle.Left;
			this.paControls.Location = new System.Drawing.Point(0, 24);
			this.paControls.Name = "paControls";
			this.paControls.Size = new System.Drawing.Size(187, 398);
			this.paControls.TabIndex = 12;
			// 
			// paAction
			// 
			this.paAction.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.paAction.Controls.Add(this.cbWithPdf);
			this.paAction.Controls.Add(this.cbZip);
			this.paAction.Controls.Add(this.lbPos);
			this.paAction.Controls.Add(this.lbCount);
			this.paAction.Controls.Add(this.cbSend);
			this.paAction.Controls.Add(this.btnCurrent);
			this.paAction.Controls.Add(this.btnSync);
			this.paAction.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.paAction.Location = new System.Drawing.Point(0, 284);
			this.paAction.Name = "paAction";
			this.paAction.Size = new System.Drawing.Size(187, 114);
			this.paAction.TabIndex = 31;
			// 
			// cbWithPdf
			// 
			this.cbWithPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbWithPdf.AutoSize = true;
			this.cbWithPdf.Checked = true;
			this.cbWithPdf.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbWithPdf.Location = new System.Drawing.Point(17, 28);
			this.cbWithPdf.Name = "cbWithPdf";
			this.cbWithPdf.Size = new System.Drawing.Size(104, 17);
			this.cbWithPdf.TabIndex = 35;
			this.cbWithPdf.Text = "Mit PDF-Anhang";
			this.toolTip1.SetToolTip(this.cbWithPdf, "Datei wird nur erstellt, wenn eine PDF-Datei dazu vorhanden ist");
			this.cbWithPdf.UseVisualStyleBackColor = true;
			this.cbWithPdf.Click += new System.EventHandler(this.ClickAttachmentRequired);
			// 
			// cbZip
			// 
			this.cbZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbZip.AutoSize = true;
			this.cbZip.Checked = true;
			this.cbZip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbZip.Location = new System.Drawing.Point(16, 5);
			this.cbZip.Name = "cbZip";
			this.cbZip.Size = new System.Drawing.Size(97, 17);
			this.cbZip.TabIndex = 34;
			this.cbZip.Text = "Dateien zippen";
			this.toolTip1.SetToolTip(this.cbZip, "Alle angezeigten Rechnungen werden in ein ZIP-File gepackt");
			this.cbZip.UseVisualStyleBackColor = true;
			// 
			// lbPos
			// 
			this.lbPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbPos.AutoSize = true;
			this.lbPos.Location = new System.Drawing.Point(129, 85);
			this.lbPos.Name = "lbPos";
			this.lbPos.Size = new System.Drawing.Size(10, 13);
			this.lbPos.TabIndex = 33;
			this.lbPos.Text = " ";
			// 
			// lbCount
			// 
			this.lbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbCount.AutoSize = true;
			this.lbCount.Location = new System.Drawing.Point(129, 56);
			this.lbCount.Name = "lbCount";
			this.lbCount.Size = new System.Drawing.Size(39, 13);
			this.lbCount.TabIndex = 32;
			this.lbCount.Text = "Anzahl";
			// 
			// cbSend
			// 
			this.cbSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbSend.AutoSize = true;
			this.cbSend.Checked = true;
			this.cbSend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSend.Location = new System.Drawing.Point(16, 5);
			this.cbSend.Name = "cbSend";
			this.cbSend.Size = new System.Drawing.Size(107, 17);
			this.cbSend.TabIndex = 31;
			this.cbSend.Text = "Sofort versenden";
			this.toolTip1.SetToolTip(this.cbSend, "e-Rechnung wird sofort über Webservice an den Bund übermittelt");
			this.cbSend.UseVisualStyleBackColor = true;
			// 
			// btnCurrent
			// 
			this.btnCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCurrent.Location = new System.Drawing.Point(11, 51);
			this.btnCurrent.Name = "btnCurrent";
			this.btnCurrent.Size = new System.Drawing.Size(112, 23);
			this.btnCurrent.TabIndex = 30;
			this.btnCurrent.Text = "Aktuellen Datensatz";
			this.toolTip1.SetToolTip(this.btnCurrent, "Synchronisiert die aktuell ausgewählte Feuerstätte");
			this.btnCurrent.UseVisualStyleBackColor = true;
			this.btnCurrent.Click += new System.EventHandler(this.BtnSyncSingle);
			// 
			// btnSync
			// 
			this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSync.Location = new System.Drawing.Point(9, 80);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(114, 23);
			this.btnSync.TabIndex = 29;
			this.btnSync.Text = "Alle";
			this.toolTip1.SetToolTip(this.btnSync, "Startet die Synchronisation für alle angezeigten Feuerstätten");
			this.btnSync.UseVisualStyleBackColor = true;
			this.btnSync.Click += new System.EventHandler(this.BtnSyncClick);
			// 
			// paFilter
			// 
			this.paFilter.Controls.Add(this.paRechnr);
			this.paFilter.Controls.Add(this.cbRechnr);
			this.paFilter.Controls.Add(this.edJahr);
			this.paFilter.Controls.Add(this.label6);
			this.paFilter.Controls.Add(this.paKunde);
			this.paFilter.Controls.Add(this.paStatus);
			this.paFilter.Controls.Add(this.btnLoad);
			this.paFilter.Controls.Add(this.cbKunde);
			this.paFilter.Controls.Add(this.cbNachdatum);
			this.paFilter.Controls.Add(this.paDatum);
			this.paFilter.Controls.Add(this.label5);
			this.paFilter.Controls.Add(this.cbFirma);
			this.paFilter.Location = new System.Drawing.Point(0, 0);
			this.paFilter.Name = "paFilter";
			this.paFilter.Size = new System.Drawing.Size(187, 289);
			this.paFilter.TabIndex = 30;
			// 
			// cbRechnr
			// 
			this.cbRechnr.AutoSize = true;
			this.cbRechnr.Location = new System.Drawing.Point(104, 168);
			this.cbRechnr.Name = "cbRechnr";
			this.cbRechnr.Size = new System.Drawing.Size(80, 17);
			this.cbRechnr.TabIndex = 38;
			this.cbRechnr.Text = "Nach ReNr";
			this.toolTip1.SetToolTip(this.cbRechnr, "Auswahl nach der Rechnungsnummer");
			this.cbRechnr.UseVisualStyleBackColor = true;
			this.cbRechnr.Click += new System.EventHandler(this.CbGedrucktClick);
			// 
			// edJahr
			// 
			this.edJahr.Location = new System.Drawing.Point(120, 13);
			this.edJahr.Maximum = new decimal(new int[] {
			2099,
			0,
			0,
			0});
			this.edJahr.Minimum = new decimal(new int[] {
			2010,
			0,
			0,
			0});
			this.edJahr.Name = "edJahr";
			this.edJahr.Size = new System.Drawing.Size(51, 20);
			this.edJahr.TabIndex = 37;
			this.edJahr.Value = new decimal(new int[] {
			2022,
			0,
			0,
			0});
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(87, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(30, 13);
			this.label6.TabIndex = 36;
			this.label6.Text = "Jahr:";
			// 
			// paKunde
			// 
			this.paKunde.Controls.Add(this.edBisObjekt);
			this.paKunde.Controls.Add(this.label2);
			this.paKunde.Controls.Add(this.edVonObjekt);
			this.paKunde.Controls.Add(this.label1);
			this.paKunde.Location = new System.Drawing.Point(8, 191);
			this.paKunde.Name = "paKunde";
			this.paKunde.Size = new System.Drawing.Size(168, 57);
			this.paKunde.TabIndex = 34;
			this.paKunde.Visible = false;
			// 
			// edBisObjekt
			// 
			this.edBisObjekt.Location = new System.Drawing.Point(69, 30);
			this.edBisObjekt.Name = "edBisObjekt";
			this.edBisObjekt.Size = new System.Drawing.Size(84, 20);
			this.edBisObjekt.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Bis KdNr:";
			// 
			// edVonObjekt
			// 
			this.edVonObjekt.Location = new System.Drawing.Point(69, 4);
			this.edVonObjekt.Name = "edVonObjekt";
			this.edVonObjekt.Size = new System.Drawing.Size(84, 20);
			this.edVonObjekt.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Von KdNr:";
			// 
			// paStatus
			// 
			this.paStatus.Controls.Add(this.cbStat3);
			this.paStatus.Controls.Add(this.cbStat2);
			this.paStatus.Controls.Add(this.cbStat1);
			this.paStatus.Controls.Add(this.cbStat4);
			this.paStatus.Location = new System.Drawing.Point(3, 40);
			this.paStatus.Name = "paStatus";
			this.paStatus.Size = new System.Drawing.Size(168, 99);
			this.paStatus.TabIndex = 33;
			this.toolTip1.SetToolTip(this.paStatus, "Hier wird eingestellt, welche Rechnungen nun zur Übertragung geladen werden");
			// 
			// cbStat3
			// 
			this.cbStat3.AutoSize = true;
			this.cbStat3.Location = new System.Drawing.Point(13, 49);
			this.cbStat3.Name = "cbStat3";
			this.cbStat3.Size = new System.Drawing.Size(97, 17);
			this.cbStat3.TabIndex = 6;
			this.cbStat3.Text = "Bereits erstellte";
			this.toolTip1.SetToolTip(this.cbStat3, "Auch bereits erstellte e-Rechnungen");
			this.cbStat3.UseVisualStyleBackColor = true;
			// 
			// cbStat2
			// 
			this.cbStat2.AutoSize = true;
			this.cbStat2.Checked = true;
			this.cbStat2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbStat2.Location = new System.Drawing.Point(13, 26);
			this.cbStat2.Name = "cbStat2";
			this.cbStat2.Size = new System.Drawing.Size(79, 17);
			this.cbStat2.TabIndex = 5;
			this.cbStat2.Text = "Fehlerhafte";
			this.toolTip1.SetToolTip(this.cbStat2, "Beinhaltet auch zuvor fehlerhaft erstellte e-Rechnungen");
			this.cbStat2.UseVisualStyleBackColor = true;
			// 
			// cbStat1
			// 
			this.cbStat1.AutoSize = true;
			this.cbStat1.Checked = true;
			this.cbStat1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbStat1.Location = new System.Drawing.Point(13, 3);
			this.cbStat1.Name = "cbStat1";
			this.cbStat1.Size = new System.Drawing.Size(121, 17);
			this.cbStat1.TabIndex = 4;
			this.cbStat1.Text = "neue eRechnungen";
			this.toolTip1.SetToolTip(this.cbStat1, "Nur neue e-Rechnungen");
			this.cbStat1.UseVisualStyleBackColor = true;
			// 
			// cbStat4
			// 
			this.cbStat4.AutoSize = true;
			this.cbStat4.Location = new System.Drawing.Point(13, 72);
			this.cbStat4.Name = "cbStat4";
			this.cbStat4.Size = new System.Drawing.Size(78, 17);
			this.cbStat4.TabIndex = 3;
			this.cbStat4.Text = "Gesendete";
			this.toolTip1.SetToolTip(this.cbStat4, "auch bereits gesendete e-Rechnungen");
			this.cbStat4.UseVisualStyleBackColor = true;
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(11, 254);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(112, 23);
			this.btnLoad.TabIndex = 32;
			this.btnLoad.Text = "Erneut laden (F9)";
			this.toolTip1.SetToolTip(this.btnLoad, "Laden aller zu synchronisierenden Rechnungen gemäß den aktuellen Einstellungen (F9)");
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.BtnLoadClick);
			// 
			// cbKunde
			// 
			this.cbKunde.AutoSize = true;
			this.cbKunde.Location = new System.Drawing.Point(16, 145);
			this.cbKunde.Name = "cbKunde";
			this.cbKunde.Size = new System.Drawing.Size(104, 17);
			this.cbKunde.TabIndex = 31;
			this.cbKunde.Text = "Nach Kundennr.";
			this.toolTip1.SetToolTip(this.cbKunde, "Auswahl nach der Kundennummer");
			this.cbKunde.UseVisualStyleBackColor = true;
			this.cbKunde.Click += new System.EventHandler(this.CbGedrucktClick);
			// 
			// cbNachdatum
			// 
			this.cbNachdatum.AutoSize = true;
			this.cbNachdatum.Location = new System.Drawing.Point(16, 168);
			this.cbNachdatum.Name = "cbNachdatum";
			this.cbNachdatum.Size = new System.Drawing.Size(86, 17);
			this.cbNachdatum.TabIndex = 30;
			this.cbNachdatum.Text = "Nach Datum";
			this.toolTip1.SetToolTip(this.cbNachdatum, "Auswahl nach dem Rechnungsdatum");
			this.cbNachdatum.UseVisualStyleBackColor = true;
			this.cbNachdatum.Click += new System.EventHandler(this.CbGedrucktClick);
			// 
			// paDatum
			// 
			this.paDatum.Controls.Add(this.edBisDatum);
			this.paDatum.Controls.Add(this.edVonDatum);
			this.paDatum.Controls.Add(this.label3);
			this.paDatum.Controls.Add(this.label4);
			this.paDatum.Location = new System.Drawing.Point(3, 191);
			this.paDatum.Name = "paDatum";
			this.paDatum.Size = new System.Drawing.Size(168, 57);
			this.paDatum.TabIndex = 29;
			this.paDatum.Visible = false;
			// 
			// edBisDatum
			// 
			this.edBisDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.edBisDatum.Location = new System.Drawing.Point(57, 32);
			this.edBisDatum.Name = "edBisDatum";
			this.edBisDatum.Size = new System.Drawing.Size(96, 20);
			this.edBisDatum.TabIndex = 4;
			// 
			// edVonDatum
			// 
			this.edVonDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.edVonDatum.Location = new System.Drawing.Point(57, 7);
			this.edVonDatum.Name = "edVonDatum";
			this.edVonDatum.Size = new System.Drawing.Size(96, 20);
			this.edVonDatum.TabIndex = 3;
			this.edVonDatum.Value = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Bis:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Von:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 13);
			this.label5.TabIndex = 27;
			this.label5.Text = "Firma:";
			// 
			// cbFirma
			// 
			this.cbFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFirma.FormattingEnabled = true;
			this.cbFirma.Location = new System.Drawing.Point(42, 13);
			this.cbFirma.Name = "cbFirma";
			this.cbFirma.Size = new System.Drawing.Size(41, 21);
			this.cbFirma.TabIndex = 26;
			// 
			// lbMessages
			// 
			this.lbMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbMessages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lbMessages.FormattingEnabled = true;
			this.lbMessages.Location = new System.Drawing.Point(0, 0);
			this.lbMessages.Name = "lbMessages";
			this.lbMessages.Size = new System.Drawing.Size(283, 117);
			this.lbMessages.TabIndex = 9;
			this.toolTip1.SetToolTip(this.lbMessages, "Fortschrittsanzeige");
			this.lbMessages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LbMessagesDrawItem);
			// 
			// tbRechErr
			// 
			this.tbRechErr.Dock = System.Windows.Forms.DockStyle.Right;
			this.tbRechErr.Location = new System.Drawing.Point(283, 0);
			this.tbRechErr.Multiline = true;
			this.tbRechErr.Name = "tbRechErr";
			this.tbRechErr.ReadOnly = true;
			this.tbRechErr.Size = new System.Drawing.Size(435, 117);
			this.tbRechErr.TabIndex = 0;
			this.toolTip1.SetToolTip(this.tbRechErr, "Hier wird die letzte Fehlermeldung oder bei Erfolg die Referenznummer der Rechnung angezeigt");
			// 
			// gridRechnung
			// 
			this.gridRechnung.AllowUserToAddRows = false;
			this.gridRechnung.AllowUserToDeleteRows = false;
			this.gridRechnung.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridRechnung.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.keObjekt,
			this.keAnlNr,
			this.keName,
			this.keAdresse,
			this.kePlz,
			this.keOrt,
			this.keBrennstoff,
			this.keKessel});
			this.gridRechnung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRechnung.Location = new System.Drawing.Point(187, 24);
			this.gridRechnung.Name = "gridRechnung";
			this.gridRechnung.ReadOnly = true;
			this.gridRechnung.Size = new System.Drawing.Size(718, 154);
			this.gridRechnung.TabIndex = 15;
			this.toolTip1.SetToolTip(this.gridRechnung, "Alle zu übertragenden Rechnungen");
			this.gridRechnung.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridRechnung_CellFormatting);
			this.gridRechnung.SelectionChanged += new System.EventHandler(this.GridRechnungSelectionChanged);
			// 
			// keObjekt
			// 
			this.keObjekt.DataPropertyName = "Kunde";
			this.keObjekt.HeaderText = "Kunde";
			this.keObjekt.Name = "keObjekt";
			this.keObjekt.ReadOnly = true;
			// 
			// keAnlNr
			// 
			this.keAnlNr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keAnlNr.DataPropertyName = "Renr";
			this.keAnlNr.FillWeight = 120F;
			this.keAnlNr.HeaderText = "ReNr";
			this.keAnlNr.Name = "keAnlNr";
			this.keAnlNr.ReadOnly = true;
			this.keAnlNr.Width = 57;
			// 
			// keName
			// 
			this.keName.DataPropertyName = "KundeTitelname";
			this.keName.HeaderText = "Name";
			this.keName.Name = "keName";
			this.keName.ReadOnly = true;
			this.keName.Width = 120;
			// 
			// keAdresse
			// 
			this.keAdresse.DataPropertyName = "KundeStrAdresse";
			this.keAdresse.HeaderText = "Adresse";
			this.keAdresse.Name = "keAdresse";
			this.keAdresse.ReadOnly = true;
			this.keAdresse.Width = 130;
			// 
			// kePlz
			// 
			this.kePlz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.kePlz.DataPropertyName = "Kundeplz";
			this.kePlz.HeaderText = "PLZ";
			this.kePlz.Name = "kePlz";
			this.kePlz.ReadOnly = true;
			this.kePlz.Width = 52;
			// 
			// keOrt
			// 
			this.keOrt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keOrt.DataPropertyName = "Kundeort";
			this.keOrt.HeaderText = "Ort";
			this.keOrt.Name = "keOrt";
			this.keOrt.ReadOnly = true;
			this.keOrt.Width = 46;
			// 
			// keBrennstoff
			// 
			this.keBrennstoff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keBrennstoff.DataPropertyName = "Datum";
			this.keBrennstoff.HeaderText = "Datum";
			this.keBrennstoff.Name = "keBrennstoff";
			this.keBrennstoff.ReadOnly = true;
			this.keBrennstoff.Width = 63;
			// 
			// keKessel
			// 
			this.keKessel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keKessel.DataPropertyName = "Rechnungsbetrag";
			dataGridViewCellStyle1.Format = "C2";
			dataGridViewCellStyle1.NullValue = null;
			this.keKessel.DefaultCellStyle = dataGridViewCellStyle1;
			this.keKessel.HeaderText = "Betrag";
			this.keKessel.Name = "keKessel";
			this.keKessel.ReadOnly = true;
			this.keKessel.Width = 63;
			// 
			// gridObjekt
			// 
			this.gridObjekt.AllowUserToAddRows = false;
			this.gridObjekt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridObjekt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.meObjekt,
			this.meName,
			this.meAdresse,
			this.mePlz,
			this.meOrt,
			this.meBetrag});
			this.gridObjekt.Dock = System.Windows.Forms.DockStyle.Left;
			this.gridObjekt.Location = new System.Drawing.Point(0, 0);
			this.gridObjekt.Name = "gridObjekt";
			this.gridObjekt.ReadOnly = true;
			this.gridObjekt.Size = new System.Drawing.Size(498, 127);
			this.gridObjekt.TabIndex = 15;
			this.toolTip1.SetToolTip(this.gridObjekt, "Objekte der aktuellen Rechnung");
			// 
			// meObjekt
			// 
			this.meObjekt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meObjekt.DataPropertyName = "Objekt";
			this.meObjekt.HeaderText = "Objekt";
			this.meObjekt.Name = "meObjekt";
			this.meObjekt.ReadOnly = true;
			this.meObjekt.Width = 63;
			// 
			// meName
			// 
			this.meName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meName.DataPropertyName = "Titelname";
			this.meName.FillWeight = 150F;
			this.meName.HeaderText = "Name";
			this.meName.Name = "meName";
			this.meName.ReadOnly = true;
			this.meName.Width = 60;
			// 
			// meAdresse
			// 
			this.meAdresse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meAdresse.DataPropertyName = "StrAdresse";
			this.meAdresse.FillWeight = 150F;
			this.meAdresse.HeaderText = "Adresse";
			this.meAdresse.Name = "meAdresse";
			this.meAdresse.ReadOnly = true;
			this.meAdresse.Width = 70;
			// 
			// mePlz
			// 
			this.mePlz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.mePlz.DataPropertyName = "Plz";
			this.mePlz.HeaderText = "Plz";
			this.mePlz.Name = "mePlz";
			this.mePlz.ReadOnly = true;
			this.mePlz.Width = 46;
			// 
			// meOrt
			// 
			this.meOrt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meOrt.DataPropertyName = "Ort";
			this.meOrt.FillWeight = 150F;
			this.meOrt.HeaderText = "Ort";
			this.meOrt.Name = "meOrt";
			this.meOrt.ReadOnly = true;
			this.meOrt.Width = 46;
			// 
			// meBetrag
			// 
			this.meBetrag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meBetrag.DataPropertyName = "Brutto";
			dataGridViewCellStyle2.Format = "C2";
			dataGridViewCellStyle2.NullValue = null;
			this.meBetrag.DefaultCellStyle = dataGridViewCellStyle2;
			this.meBetrag.HeaderText = "Betrag";
			this.meBetrag.Name = "meBetrag";
			this.meBetrag.ReadOnly = true;
			this.meBetrag.Width = 63;
			// 
			// lbAttachments
			// 
			this.lbAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbAttachments.FormattingEnabled = true;
			this.lbAttachments.Location = new System.Drawing.Point(498, 0);
			this.lbAttachments.Name = "lbAttachments";
			this.lbAttachments.Size = new System.Drawing.Size(220, 127);
			this.lbAttachments.TabIndex = 16;
			this.toolTip1.SetToolTip(this.lbAttachments, "Zusätzliche Attachments zur aktuellen Rechnung. ");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.lbMessages);
			this.panel1.Controls.Add(this.tbRechErr);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(187, 305);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(718, 117);
			this.panel1.TabIndex = 13;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(280, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 117);
			this.splitter1.TabIndex = 10;
			this.splitter1.TabStop = false;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.einstellungenToolStripMenuItem,
			this.MENHelp,
			this.MENVersion,
			this.verknüpfteDateienToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(905, 24);
			this.menuStrip1.TabIndex = 16;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// einstellungenToolStripMenuItem
			// 
			this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
			this.einstellungenToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
			this.einstellungenToolStripMenuItem.Text = "Einstellungen";
			this.einstellungenToolStripMenuItem.Click += new System.EventHandler(this.einstellungenToolStripMenuItem_Click);
			// 
			// MENHelp
			// 
			this.MENHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.MENHelp.Name = "MENHelp";
			this.MENHelp.Size = new System.Drawing.Size(44, 20);
			this.MENHelp.Text = "Hilfe";
			this.MENHelp.Click += new System.EventHandler(this.MENHelp_Click);
			// 
			// MENVersion
			// 
			this.MENVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.MENVersion.Name = "MENVersion";
			this.MENVersion.Size = new System.Drawing.Size(57, 20);
			this.MENVersion.Text = "Version";
			this.MENVersion.Click += new System.EventHandler(this.MENVersion_Click);
			// 
			// verknüpfteDateienToolStripMenuItem
			// 
			this.verknüpfteDateienToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menAddAttachment,
			this.menDeleteAttachment});
			this.verknüpfteDateienToolStripMenuItem.Name = "verknüpfteDateienToolStripMenuItem";
			this.verknüpfteDateienToolStripMenuItem.Size = new System.Drawing.Size(119, 20);
			this.verknüpfteDateienToolStripMenuItem.Text = "Verknüpfte Dateien";
			// 
			// menAddAttachment
			// 
			this.menAddAttachment.Name = "menAddAttachment";
			this.menAddAttachment.Size = new System.Drawing.Size(201, 22);
			this.menAddAttachment.Text = "Datei hinzufügen";
			this.menAddAttachment.Click += new System.EventHandler(this.menAddAttachment_Click);
			// 
			// menDeleteAttachment
			// 
			this.menDeleteAttachment.Name = "menDeleteAttachment";
			this.menDeleteAttachment.Size = new System.Drawing.Size(201, 22);
			this.menDeleteAttachment.Text = "Aktuelle Datei entfernen";
			this.menDeleteAttachment.Click += new System.EventHandler(this.menDeleteAttachment_Click);
			// 
			// paRechDetail
			// 
			this.paRechDetail.Controls.Add(this.lbAttachments);
			this.paRechDetail.Controls.Add(this.gridObjekt);
			this.paRechDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.paRechDetail.Location = new System.Drawing.Point(187, 178);
			this.paRechDetail.Name = "paRechDetail";
			this.paRechDetail.Size = new System.Drawing.Size(718, 127);
			this.paRechDetail.TabIndex = 17;
			// 
			// paRechnr
			// 
			this.paRechnr.Controls.Add(this.tbBisRech);
			this.paRechnr.Controls.Add(this.tbVonRech);
			this.paRechnr.Controls.Add(this.label7);
			this.paRechnr.Controls.Add(this.label8);
			this.paRechnr.Location = new System.Drawing.Point(5, 191);
			this.paRechnr.Name = "paRechnr";
			this.paRechnr.Size = new System.Drawing.Size(168, 57);
			this.paRechnr.TabIndex = 39;
			this.paRechnr.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(13, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(67, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Bis Rech-Nr:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 7);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Von Rech-Nr:";
			// 
			// tbVonRech
			// 
			this.tbVonRech.Location = new System.Drawing.Point(99, 3);
			this.tbVonRech.Mask = "#####";
			this.tbVonRech.Name = "tbVonRech";
			this.tbVonRech.Size = new System.Drawing.Size(57, 20);
			this.tbVonRech.TabIndex = 4;
			this.toolTip1.SetToolTip(this.tbVonRech, "Fortlaufende Rechnungsnummer (ohne Jahr und Firma)");
			// 
			// tbBisRech
			// 
			this.tbBisRech.Location = new System.Drawing.Point(99, 29);
			this.tbBisRech.Mask = "#####";
			this.tbBisRech.Name = "tbBisRech";
			this.tbBisRech.Size = new System.Drawing.Size(57, 20);
			this.tbBisRech.TabIndex = 5;
			this.toolTip1.SetToolTip(this.tbBisRech, "Fortlaufende Rechnungsnummer (ohne Jahr und Firma)");
			// 
			// FormEibSync
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(905, 422);
			this.Controls.Add(this.gridRechnung);
			this.Controls.Add(this.paRechDetail);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.paControls);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(921, 420);
			this.Name = "FormEibSync";
			this.Text = "Synchronisation eRechnung";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormEibSync_KeyDown);
			this.paControls.ResumeLayout(false);
			this.paAction.ResumeLayout(false);
			this.paAction.PerformLayout();
			this.paFilter.ResumeLayout(false);
			this.paFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edJahr)).EndInit();
			this.paKunde.ResumeLayout(false);
			this.paKunde.PerformLayout();
			this.paStatus.ResumeLayout(false);
			this.paStatus.PerformLayout();
			this.paDatum.ResumeLayout(false);
			this.paDatum.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRechnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridObjekt)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.paRechDetail.ResumeLayout(false);
			this.paRechnr.ResumeLayout(false);
			this.paRechnr.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel paControls;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox tbRechErr;
		private System.Windows.Forms.Panel paFilter;
		private System.Windows.Forms.Panel paStatus;
		private System.Windows.Forms.CheckBox cbStat4;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.CheckBox cbKunde;
		private System.Windows.Forms.CheckBox cbNachdatum;
		private System.Windows.Forms.Panel paDatum;
		private System.Windows.Forms.DateTimePicker edBisDatum;
		private System.Windows.Forms.DateTimePicker edVonDatum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbFirma;
		private System.Windows.Forms.ListBox lbMessages;
		private System.Windows.Forms.DataGridView gridRechnung;
		private System.Windows.Forms.Panel paAction;
		private System.Windows.Forms.Label lbPos;
		private System.Windows.Forms.Label lbCount;
		private System.Windows.Forms.CheckBox cbSend;
		private System.Windows.Forms.Button btnCurrent;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Panel paKunde;
		private System.Windows.Forms.TextBox edBisObjekt;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edVonObjekt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbStat3;
		private System.Windows.Forms.CheckBox cbStat2;
		private System.Windows.Forms.CheckBox cbStat1;
		private System.Windows.Forms.CheckBox cbZip;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MENHelp;
		private System.Windows.Forms.CheckBox cbWithPdf;
		private System.Windows.Forms.ToolStripMenuItem MENVersion;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown edJahr;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel paRechDetail;
		private System.Windows.Forms.ListBox lbAttachments;
		private System.Windows.Forms.DataGridView gridObjekt;
		private System.Windows.Forms.DataGridViewTextBoxColumn meObjekt;
		private System.Windows.Forms.DataGridViewTextBoxColumn meName;
		private System.Windows.Forms.DataGridViewTextBoxColumn meAdresse;
		private System.Windows.Forms.DataGridViewTextBoxColumn mePlz;
		private System.Windows.Forms.DataGridViewTextBoxColumn meOrt;
		private System.Windows.Forms.DataGridViewTextBoxColumn meBetrag;
		private System.Windows.Forms.ToolStripMenuItem verknüpfteDateienToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menAddAttachment;
		private System.Windows.Forms.ToolStripMenuItem menDeleteAttachment;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.DataGridViewTextBoxColumn keObjekt;
		private System.Windows.Forms.DataGridViewTextBoxColumn keAnlNr;
		private System.Windows.Forms.DataGridViewTextBoxColumn keName;
		private System.Windows.Forms.DataGridViewTextBoxColumn keAdresse;
		private System.Windows.Forms.DataGridViewTextBoxColumn kePlz;
		private System.Windows.Forms.DataGridViewTextBoxColumn keOrt;
		private System.Windows.Forms.DataGridViewTextBoxColumn keBrennstoff;
		private System.Windows.Forms.DataGridViewTextBoxColumn keKessel;
		private System.Windows.Forms.CheckBox cbRechnr;
		private System.Windows.Forms.Panel paRechnr;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.MaskedTextBox tbBisRech;
		private System.Windows.Forms.MaskedTextBox tbVonRech;
	}
}
