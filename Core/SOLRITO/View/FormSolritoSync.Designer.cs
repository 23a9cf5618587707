namespace SOLRITO.View
{
	partial class FormSolritoSync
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSolritoSync));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cbFehler = new System.Windows.Forms.CheckBox();
			this.cbMax100 = new System.Windows.Forms.CheckBox();
			this.cbObjNr = new System.Windows.Forms.CheckBox();
			this.edBlock = new System.Windows.Forms.NumericUpDown();
			this.cbUnbekannteAnlagen = new System.Windows.Forms.CheckBox();
			this.chAktuell = new System.Windows.Forms.CheckBox();
			this.chChanges = new System.Windows.Forms.CheckBox();
			this.chNeu = new System.Windows.Forms.CheckBox();
			this.rbNoGis = new System.Windows.Forms.RadioButton();
			this.rbAllChanges = new System.Windows.Forms.RadioButton();
			this.dtChanges = new System.Windows.Forms.DateTimePicker();
			this.btnSyncSingle = new System.Windows.Forms.Button();
			this.btnSync = new System.Windows.Forms.Button();
			this.btnEntf = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnChCancel = new System.Windows.Forms.Button();
			this.btnLoadChanges = new System.Windows.Forms.Button();
			this.btnCancelLaden = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbSolritoMessage = new System.Windows.Forms.TextBox();
			this.lbMessages = new System.Windows.Forms.ListBox();
			this.paAction = new System.Windows.Forms.Panel();
			this.lbPos = new System.Windows.Forms.Label();
			this.lbCount = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tbSync = new System.Windows.Forms.TabPage();
			this.gridKessel = new System.Windows.Forms.DataGridView();
			this.keObjekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keBezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keAnlNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keAdresse = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.kePlz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keOrt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keBrennstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keKessel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.keLeistung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColSolritoErrMess = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.paBgld = new System.Windows.Forms.Panel();
			this.rbPruefbericht = new System.Windows.Forms.RadioButton();
			this.rbAnlagedaten = new System.Windows.Forms.RadioButton();
			this.lbViewState = new System.Windows.Forms.Label();
			this.gridMessungen = new System.Windows.Forms.DataGridView();
			this.meDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meAnlass = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mePruefer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meTemp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meTemp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meCO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meCO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meVerlust = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meHdberrmess = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paCSync = new System.Windows.Forms.Panel();
			this.paGizmo = new System.Windows.Forms.Panel();
			this.rbGisBoth = new System.Windows.Forms.RadioButton();
			this.rbGisNachholen = new System.Windows.Forms.RadioButton();
			this.rbGisNeu = new System.Windows.Forms.RadioButton();
			this.paDatum = new System.Windows.Forms.Panel();
			this.edBisDatum = new System.Windows.Forms.DateTimePicker();
			this.edVonDatum = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.paObjekt = new System.Windows.Forms.Panel();
			this.edBisObjekt = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edVonObjekt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbBeides = new System.Windows.Forms.RadioButton();
			this.cbMessungen = new System.Windows.Forms.RadioButton();
			this.cbKessel = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.cbFirma = new System.Windows.Forms.ComboBox();
			this.tbChanges = new System.Windows.Forms.TabPage();
			this.gridChanges = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.coZeitSolrito = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.coZeitBeldadex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.paCChange = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.paChangesAdr = new System.Windows.Forms.Panel();
			this.tbPlz = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbStrassen = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cbGemeinden = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbFirmaChanges = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.menSync = new System.Windows.Forms.ToolStripMenuItem();
			this.menChanges = new System.Windows.Forms.ToolStripMenuItem();
			this.menLand = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.edBlock)).BeginInit();
			this.panel1.SuspendLayout();
			this.paAction.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tbSync.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridKessel)).BeginInit();
			this.panel2.SuspendLayout();
			this.paBgld.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMessungen)).BeginInit();
			this.paCSync.SuspendLayout();
			this.paGizmo.SuspendLayout();
			this.paDatum.SuspendLayout();
			this.paObjekt.SuspendLayout();
			this.tbChanges.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridChanges)).BeginInit();
			this.paCChange.SuspendLayout();
			this.paChangesAdr.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbFehler
			// 
			this.cbFehler.AutoSize = true;
			this.cbFehler.Location = new System.Drawing.Point(15, 192);
			this.cbFehler.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbFehler.Name = "cbFehler";
			this.cbFehler.Size = new System.Drawing.Size(229, 24);
			this.cbFehler.TabIndex = 69;
			this.cbFehler.Text = "Fehlerhafte Anlagen nochmal ";
			this.toolTip1.SetToolTip(this.cbFehler, "Es werden Anlagen, die bei der letzten Übertragung fehlerhaft waren nochmal aufgelistet und ggf. neu übertragen.");
			this.cbFehler.UseVisualStyleBackColor = true;
			// 
			// cbMax100
			// 
			this.cbMax100.AutoSize = true;
			this.cbMax100.Checked = true;
			this.cbMax100.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbMax100.Location = new System.Drawing.Point(15, 158);
			this.cbMax100.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbMax100.Name = "cbMax100";
			this.cbMax100.Size = new System.Drawing.Size(131, 24);
			this.cbMax100.TabIndex = 63;
			this.cbMax100.Text = "max. 100 laden";
			this.toolTip1.SetToolTip(this.cbMax100, "Wenn aktiviert werden maximal 100 Datensätze geladen!");
			this.cbMax100.UseVisualStyleBackColor = true;
			// 
			// cbObjNr
			// 
			this.cbObjNr.AutoSize = true;
			this.cbObjNr.Location = new System.Drawing.Point(15, 122);
			this.cbObjNr.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbObjNr.Name = "cbObjNr";
			this.cbObjNr.Size = new System.Drawing.Size(112, 24);
			this.cbObjNr.TabIndex = 62;
			this.cbObjNr.Text = "Nach ObjNr.";
			this.toolTip1.SetToolTip(this.cbObjNr, "Ladet Anlagen nach der Objektnummer");
			this.cbObjNr.UseVisualStyleBackColor = true;
			this.cbObjNr.Click += new System.EventHandler(this.cbKessel_Click);
			// 
			// edBlock
			// 
			this.edBlock.Location = new System.Drawing.Point(66, 402);
			this.edBlock.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.edBlock.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this.edBlock.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.edBlock.Name = "edBlock";
			this.edBlock.Size = new System.Drawing.Size(63, 27);
			this.edBlock.TabIndex = 60;
			this.toolTip1.SetToolTip(this.edBlock, "Es werden immer nur 500 Datensätze geladen.  Über den Block kann eingestellt werden, ob die 1,2,3... 500 Datensätze geladen werden sollen.");
			this.edBlock.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// cbUnbekannteAnlagen
			// 
			this.cbUnbekannteAnlagen.AutoSize = true;
			this.cbUnbekannteAnlagen.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
			this.cbUnbekannteAnlagen.Location = new System.Drawing.Point(20, 371);
			this.cbUnbekannteAnlagen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbUnbekannteAnlagen.Name = "cbUnbekannteAnlagen";
			this.cbUnbekannteAnlagen.Size = new System.Drawing.Size(169, 24);
			this.cbUnbekannteAnlagen.TabIndex = 32;
			this.cbUnbekannteAnlagen.Text = "Unbekannte Anlagen";
			this.toolTip1.SetToolTip(this.cbUnbekannteAnlagen, "Zeigt auch Anlagen an, die NUR in der Heizungsdatenbank vorhanden sind, dh. deren Anlagennummer NICHT in Beldadex gefunden wurde");
			this.cbUnbekannteAnlagen.UseVisualStyleBackColor = false;
			this.cbUnbekannteAnlagen.Click += new System.EventHandler(this.RefreshChangesClick);
			// 
			// chAktuell
			// 
			this.chAktuell.AutoSize = true;
			this.chAktuell.BackColor = System.Drawing.Color.Lime;
			this.chAktuell.Location = new System.Drawing.Point(20, 346);
			this.chAktuell.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.chAktuell.Name = "chAktuell";
			this.chAktuell.Size = new System.Drawing.Size(85, 24);
			this.chAktuell.TabIndex = 31;
			this.chAktuell.Text = "Aktuelle";
			this.toolTip1.SetToolTip(this.chAktuell, "Alle Anlagen, der Heizungsdatenbank, die mit Beldadex übereinstimmen.");
			this.chAktuell.UseVisualStyleBackColor = false;
			this.chAktuell.Click += new System.EventHandler(this.RefreshChangesClick);
			// 
			// chChanges
			// 
			this.chChanges.AutoSize = true;
			this.chChanges.BackColor = System.Drawing.Color.CornflowerBlue;
			this.chChanges.Checked = true;
			this.chChanges.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chChanges.Location = new System.Drawing.Point(20, 320);
			this.chChanges.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.chChanges.Name = "chChanges";
			this.chChanges.Size = new System.Drawing.Size(112, 24);
			this.chChanges.TabIndex = 30;
			this.chChanges.Text = "Änderungen";
			this.toolTip1.SetToolTip(this.chChanges, "Alle Anlagen, die in der Heizungsdatenbank geändert wurden.");
			this.chChanges.UseVisualStyleBackColor = false;
			this.chChanges.Click += new System.EventHandler(this.RefreshChangesClick);
			// 
			// chNeu
			// 
			this.chNeu.AutoSize = true;
			this.chNeu.BackColor = System.Drawing.Color.Yellow;
			this.chNeu.Checked = true;
			this.chNeu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chNeu.Location = new System.Drawing.Point(21, 294);
			this.chNeu.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.chNeu.Name = "chNeu";
			this.chNeu.Size = new System.Drawing.Size(125, 24);
			this.chNeu.TabIndex = 29;
			this.chNeu.Text = "Neue Anlagen";
			this.toolTip1.SetToolTip(this.chNeu, "Zeigt alle Anlagen der Heizungsdatenbank an, die noch nicht in Beldadex erfasst sind");
			this.chNeu.UseVisualStyleBackColor = false;
			this.chNeu.Click += new System.EventHandler(this.RefreshChangesClick);
			// 
			// rbNoGis
			// 
			this.rbNoGis.AutoSize = true;
			this.rbNoGis.Location = new System.Drawing.Point(156, 90);
			this.rbNoGis.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbNoGis.Name = "rbNoGis";
			this.rbNoGis.Size = new System.Drawing.Size(85, 24);
			this.rbNoGis.TabIndex = 28;
			this.rbNoGis.Text = "Kein GIS";
			this.toolTip1.SetToolTip(this.rbNoGis, "Alle Feuerstaette der SOLRITO für die kein GIS-Check durchgeführt wurde.");
			this.rbNoGis.UseVisualStyleBackColor = true;
			this.rbNoGis.Click += new System.EventHandler(this.rbAbDatum_Click);
			// 
			// rbAllChanges
			// 
			this.rbAllChanges.AutoSize = true;
			this.rbAllChanges.Checked = true;
			this.rbAllChanges.Location = new System.Drawing.Point(19, 90);
			this.rbAllChanges.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbAllChanges.Name = "rbAllChanges";
			this.rbAllChanges.Size = new System.Drawing.Size(111, 24);
			this.rbAllChanges.TabIndex = 27;
			this.rbAllChanges.TabStop = true;
			this.rbAllChanges.Text = "Änderungen";
			this.toolTip1.SetToolTip(this.rbAllChanges, "Alle Änderungen in der SOLRITO ab Datum");
			this.rbAllChanges.UseVisualStyleBackColor = true;
			this.rbAllChanges.Click += new System.EventHandler(this.rbAbDatum_Click);
			// 
			// dtChanges
			// 
			this.dtChanges.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtChanges.Location = new System.Drawing.Point(112, 121);
			this.dtChanges.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.dtChanges.Name = "dtChanges";
			this.dtChanges.Size = new System.Drawing.Size(126, 27);
			this.dtChanges.TabIndex = 26;
			this.toolTip1.SetToolTip(this.dtChanges, "Ladet alle Änderungen in der SOLRITO seit diesem Datum");
			this.dtChanges.Value = new System.DateTime(2026, 1, 1, 0, 0, 0, 0);
			// 
			// btnSyncSingle
			// 
			this.btnSyncSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSyncSingle.Location = new System.Drawing.Point(21, 24);
			this.btnSyncSingle.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnSyncSingle.Name = "btnSyncSingle";
			this.btnSyncSingle.Size = new System.Drawing.Size(150, 36);
			this.btnSyncSingle.TabIndex = 52;
			this.btnSyncSingle.Text = "Aktuellen Datensatz";
			this.toolTip1.SetToolTip(this.btnSyncSingle, "Synchronisiert die aktuell ausgewählte Feuerstätte");
			this.btnSyncSingle.UseVisualStyleBackColor = true;
			this.btnSyncSingle.Click += new System.EventHandler(this.btnSyncSingle_Click);
			// 
			// btnSync
			// 
			this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSync.Location = new System.Drawing.Point(22, 68);
			this.btnSync.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(149, 36);
			this.btnSync.TabIndex = 51;
			this.btnSync.Text = "Alle";
			this.toolTip1.SetToolTip(this.btnSync, "Startet die Synchronisation für alle angezeigten Feuerstätten");
			this.btnSync.UseVisualStyleBackColor = true;
			this.btnSync.Click += new System.EventHandler(this.BtnSyncClick);
			// 
			// btnEntf
			// 
			this.btnEntf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEntf.Location = new System.Drawing.Point(26, 495);
			this.btnEntf.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnEntf.Name = "btnEntf";
			this.btnEntf.Size = new System.Drawing.Size(149, 36);
			this.btnEntf.TabIndex = 71;
			this.btnEntf.Text = "Auswahl entfernen";
			this.toolTip1.SetToolTip(this.btnEntf, "Entfernt alle markierten Einträge aus der Liste");
			this.btnEntf.UseVisualStyleBackColor = true;
			this.btnEntf.Visible = false;
			this.btnEntf.Click += new System.EventHandler(this.btnEntf_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLoad.Location = new System.Drawing.Point(22, 472);
			this.btnLoad.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(149, 36);
			this.btnLoad.TabIndex = 70;
			this.btnLoad.Text = "Erneut laden";
			this.toolTip1.SetToolTip(this.btnLoad, "Laden aller zu synchronisierenden Feuerstätten");
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.BtnLoadClick);
			// 
			// btnChCancel
			// 
			this.btnChCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnChCancel.Location = new System.Drawing.Point(21, 112);
			this.btnChCancel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnChCancel.Name = "btnChCancel";
			this.btnChCancel.Size = new System.Drawing.Size(149, 36);
			this.btnChCancel.TabIndex = 54;
			this.btnChCancel.Text = "Abbruch";
			this.toolTip1.SetToolTip(this.btnChCancel, "Startet die Synchronisation für alle angezeigten Feuerstätten");
			this.btnChCancel.UseVisualStyleBackColor = true;
			this.btnChCancel.Visible = false;
			this.btnChCancel.Click += new System.EventHandler(this.btnChCancel_Click);
			// 
			// btnLoadChanges
			// 
			this.btnLoadChanges.Location = new System.Drawing.Point(26, 451);
			this.btnLoadChanges.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnLoadChanges.Name = "btnLoadChanges";
			this.btnLoadChanges.Size = new System.Drawing.Size(149, 36);
			this.btnLoadChanges.TabIndex = 71;
			this.btnLoadChanges.Text = "Liste laden";
			this.toolTip1.SetToolTip(this.btnLoadChanges, "Laden aller zu synchronisierenden Feuerstätten");
			this.btnLoadChanges.UseVisualStyleBackColor = true;
			this.btnLoadChanges.Click += new System.EventHandler(this.btnLoadChanges_Click);
			// 
			// btnCancelLaden
			// 
			this.btnCancelLaden.Location = new System.Drawing.Point(26, 495);
			this.btnCancelLaden.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.btnCancelLaden.Name = "btnCancelLaden";
			this.btnCancelLaden.Size = new System.Drawing.Size(149, 36);
			this.btnCancelLaden.TabIndex = 76;
			this.btnCancelLaden.Text = "Abbruch";
			this.toolTip1.SetToolTip(this.btnCancelLaden, "Startet die Synchronisation für alle angezeigten Feuerstätten");
			this.btnCancelLaden.UseVisualStyleBackColor = true;
			this.btnCancelLaden.Visible = false;
			this.btnCancelLaden.Click += new System.EventHandler(this.btnChCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tbSolritoMessage);
			this.panel1.Controls.Add(this.lbMessages);
			this.panel1.Controls.Add(this.paAction);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 615);
			this.panel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1250, 164);
			this.panel1.TabIndex = 23;
			// 
			// tbSolritoMessage
			// 
			this.tbSolritoMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSolritoMessage.Location = new System.Drawing.Point(827, 0);
			this.tbSolritoMessage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tbSolritoMessage.Multiline = true;
			this.tbSolritoMessage.Name = "tbSolritoMessage";
			this.tbSolritoMessage.ReadOnly = true;
			this.tbSolritoMessage.Size = new System.Drawing.Size(423, 164);
			this.tbSolritoMessage.TabIndex = 35;
			// 
			// lbMessages
			// 
			this.lbMessages.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbMessages.FormattingEnabled = true;
			this.lbMessages.Location = new System.Drawing.Point(263, 0);
			this.lbMessages.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.lbMessages.Name = "lbMessages";
			this.lbMessages.Size = new System.Drawing.Size(564, 164);
			this.lbMessages.TabIndex = 34;
			this.lbMessages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LbMessagesDrawItem);
			// 
			// paAction
			// 
			this.paAction.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.paAction.Controls.Add(this.btnChCancel);
			this.paAction.Controls.Add(this.btnSyncSingle);
			this.paAction.Controls.Add(this.btnSync);
			this.paAction.Controls.Add(this.lbPos);
			this.paAction.Controls.Add(this.lbCount);
			this.paAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.paAction.Location = new System.Drawing.Point(5, 0);
			this.paAction.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paAction.Name = "paAction";
			this.paAction.Size = new System.Drawing.Size(258, 164);
			this.paAction.TabIndex = 33;
			// 
			// lbPos
			// 
			this.lbPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbPos.AutoSize = true;
			this.lbPos.Location = new System.Drawing.Point(177, 32);
			this.lbPos.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lbPos.Name = "lbPos";
			this.lbPos.Size = new System.Drawing.Size(31, 20);
			this.lbPos.TabIndex = 48;
			this.lbPos.Text = "Pos";
			// 
			// lbCount
			// 
			this.lbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbCount.AutoSize = true;
			this.lbCount.Location = new System.Drawing.Point(177, 78);
			this.lbCount.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lbCount.Name = "lbCount";
			this.lbCount.Size = new System.Drawing.Size(54, 20);
			this.lbCount.TabIndex = 47;
			this.lbCount.Text = "Anzahl";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(5, 164);
			this.splitter1.TabIndex = 4;
			this.splitter1.TabStop = false;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tbSync);
			this.tabControl.Controls.Add(this.tbChanges);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 28);
			this.tabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(1250, 587);
			this.tabControl.TabIndex = 28;
			this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
			// 
			// tbSync
			// 
			this.tbSync.Controls.Add(this.gridKessel);
			this.tbSync.Controls.Add(this.panel2);
			this.tbSync.Controls.Add(this.gridMessungen);
			this.tbSync.Controls.Add(this.paCSync);
			this.tbSync.Location = new System.Drawing.Point(4, 29);
			this.tbSync.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbSync.Name = "tbSync";
			this.tbSync.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbSync.Size = new System.Drawing.Size(1242, 554);
			this.tbSync.TabIndex = 0;
			this.tbSync.Text = "Synchronisation";
			this.tbSync.UseVisualStyleBackColor = true;
			// 
			// gridKessel
			// 
			this.gridKessel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridKessel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.keObjekt,
			this.keBezeichnung,
			this.keAnlNr,
			this.keName,
			this.keAdresse,
			this.kePlz,
			this.keOrt,
			this.keBrennstoff,
			this.keKessel,
			this.keType,
			this.keLeistung,
			this.ColSolritoErrMess});
			this.gridKessel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridKessel.Location = new System.Drawing.Point(261, 60);
			this.gridKessel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.gridKessel.Name = "gridKessel";
			this.gridKessel.ReadOnly = true;
			this.gridKessel.RowHeadersWidth = 62;
			this.gridKessel.Size = new System.Drawing.Size(978, 372);
			this.gridKessel.TabIndex = 62;
			this.gridKessel.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
			this.gridKessel.SelectionChanged += new System.EventHandler(this.GridKesselSelectionChanged);
			// 
			// keObjekt
			// 
			this.keObjekt.DataPropertyName = "Objekt";
			this.keObjekt.HeaderText = "Objekt";
			this.keObjekt.MinimumWidth = 8;
			this.keObjekt.Name = "keObjekt";
			this.keObjekt.ReadOnly = true;
			this.keObjekt.Width = 80;
			// 
			// keBezeichnung
			// 
			this.keBezeichnung.DataPropertyName = "Bezeichnung";
			this.keBezeichnung.HeaderText = "Nr";
			this.keBezeichnung.MinimumWidth = 8;
			this.keBezeichnung.Name = "keBezeichnung";
			this.keBezeichnung.ReadOnly = true;
			this.keBezeichnung.Width = 20;
			// 
			// keAnlNr
			// 
			this.keAnlNr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keAnlNr.DataPropertyName = "AnlNr";
			this.keAnlNr.HeaderText = "AnlNr";
			this.keAnlNr.MinimumWidth = 8;
			this.keAnlNr.Name = "keAnlNr";
			this.keAnlNr.ReadOnly = true;
			this.keAnlNr.Width = 76;
			// 
			// keName
			// 
			this.keName.DataPropertyName = "Bewohner.Titelname";
			this.keName.HeaderText = "Name";
			this.keName.MinimumWidth = 8;
			this.keName.Name = "keName";
			this.keName.ReadOnly = true;
			this.keName.Width = 120;
			// 
			// keAdresse
			// 
			this.keAdresse.DataPropertyName = "Bewohner.Adresse";
			this.keAdresse.HeaderText = "Adresse";
			this.keAdresse.MinimumWidth = 8;
			this.keAdresse.Name = "keAdresse";
			this.keAdresse.ReadOnly = true;
			this.keAdresse.Width = 130;
			// 
			// kePlz
			// 
			this.kePlz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.kePlz.DataPropertyName = "Bewohner.Plz";
			this.kePlz.HeaderText = "PLZ";
			this.kePlz.MinimumWidth = 8;
			this.kePlz.Name = "kePlz";
			this.kePlz.ReadOnly = true;
			this.kePlz.Width = 62;
			// 
			// keOrt
			// 
			this.keOrt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keOrt.DataPropertyName = "Bewohner.Ort";
			this.keOrt.HeaderText = "Ort";
			this.keOrt.MinimumWidth = 8;
			this.keOrt.Name = "keOrt";
			this.keOrt.ReadOnly = true;
			this.keOrt.Width = 59;
			// 
			// keBrennstoff
			// 
			this.keBrennstoff.DataPropertyName = "Brennstoffart";
			this.keBrennstoff.HeaderText = "Brst";
			this.keBrennstoff.MinimumWidth = 8;
			this.keBrennstoff.Name = "keBrennstoff";
			this.keBrennstoff.ReadOnly = true;
			this.keBrennstoff.Width = 20;
			// 
			// keKessel
			// 
			this.keKessel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keKessel.DataPropertyName = "Kesselhersteller";
			this.keKessel.HeaderText = "Kessel";
			this.keKessel.MinimumWidth = 8;
			this.keKessel.Name = "keKessel";
			this.keKessel.ReadOnly = true;
			this.keKessel.Width = 79;
			// 
			// keType
			// 
			this.keType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keType.DataPropertyName = "W_type";
			this.keType.HeaderText = "Type";
			this.keType.MinimumWidth = 8;
			this.keType.Name = "keType";
			this.keType.ReadOnly = true;
			this.keType.Width = 69;
			// 
			// keLeistung
			// 
			this.keLeistung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.keLeistung.DataPropertyName = "Nennleistung_max";
			this.keLeistung.HeaderText = "kW";
			this.keLeistung.MinimumWidth = 8;
			this.keLeistung.Name = "keLeistung";
			this.keLeistung.ReadOnly = true;
			this.keLeistung.Width = 59;
			// 
			// ColSolritoErrMess
			// 
			this.ColSolritoErrMess.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.ColSolritoErrMess.DataPropertyName = "Hdberrmess";
			this.ColSolritoErrMess.HeaderText = "SOLRITO";
			this.ColSolritoErrMess.MinimumWidth = 8;
			this.ColSolritoErrMess.Name = "ColSolritoErrMess";
			this.ColSolritoErrMess.ReadOnly = true;
			this.ColSolritoErrMess.Width = 69;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.paBgld);
			this.panel2.Controls.Add(this.lbViewState);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(261, 4);
			this.panel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(978, 56);
			this.panel2.TabIndex = 61;
			// 
			// paBgld
			// 
			this.paBgld.Controls.Add(this.rbPruefbericht);
			this.paBgld.Controls.Add(this.rbAnlagedaten);
			this.paBgld.Dock = System.Windows.Forms.DockStyle.Right;
			this.paBgld.Location = new System.Drawing.Point(633, 0);
			this.paBgld.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paBgld.Name = "paBgld";
			this.paBgld.Size = new System.Drawing.Size(345, 56);
			this.paBgld.TabIndex = 52;
			this.paBgld.Visible = false;
			// 
			// rbPruefbericht
			// 
			this.rbPruefbericht.AutoSize = true;
			this.rbPruefbericht.Location = new System.Drawing.Point(185, 18);
			this.rbPruefbericht.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbPruefbericht.Name = "rbPruefbericht";
			this.rbPruefbericht.Size = new System.Drawing.Size(110, 24);
			this.rbPruefbericht.TabIndex = 33;
			this.rbPruefbericht.Text = "Prüfberichte";
			this.rbPruefbericht.UseVisualStyleBackColor = true;
			// 
			// rbAnlagedaten
			// 
			this.rbAnlagedaten.AutoSize = true;
			this.rbAnlagedaten.Checked = true;
			this.rbAnlagedaten.Location = new System.Drawing.Point(8, 18);
			this.rbAnlagedaten.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbAnlagedaten.Name = "rbAnlagedaten";
			this.rbAnlagedaten.Size = new System.Drawing.Size(154, 24);
			this.rbAnlagedaten.TabIndex = 32;
			this.rbAnlagedaten.TabStop = true;
			this.rbAnlagedaten.Text = "Anlagendatenblatt";
			this.rbAnlagedaten.UseVisualStyleBackColor = true;
			// 
			// lbViewState
			// 
			this.lbViewState.AutoSize = true;
			this.lbViewState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbViewState.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lbViewState.Location = new System.Drawing.Point(8, 18);
			this.lbViewState.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lbViewState.Name = "lbViewState";
			this.lbViewState.Size = new System.Drawing.Size(288, 25);
			this.lbViewState.TabIndex = 27;
			this.lbViewState.Text = "Synchronisation mit der SOLRITO";
			this.lbViewState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gridMessungen
			// 
			this.gridMessungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridMessungen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.meDatum,
			this.meAnlass,
			this.mePruefer,
			this.meTemp1,
			this.meTemp2,
			this.meCO2,
			this.meCO,
			this.meVerlust,
			this.meHdberrmess});
			this.gridMessungen.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridMessungen.Location = new System.Drawing.Point(261, 432);
			this.gridMessungen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.gridMessungen.Name = "gridMessungen";
			this.gridMessungen.ReadOnly = true;
			this.gridMessungen.RowHeadersWidth = 62;
			this.gridMessungen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridMessungen.Size = new System.Drawing.Size(978, 118);
			this.gridMessungen.TabIndex = 60;
			this.gridMessungen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
			// 
			// meDatum
			// 
			this.meDatum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meDatum.DataPropertyName = "Datum";
			this.meDatum.HeaderText = "Datum";
			this.meDatum.MinimumWidth = 8;
			this.meDatum.Name = "meDatum";
			this.meDatum.ReadOnly = true;
			this.meDatum.Width = 83;
			// 
			// meAnlass
			// 
			this.meAnlass.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meAnlass.DataPropertyName = "Anlass";
			this.meAnlass.HeaderText = "Anlass";
			this.meAnlass.MinimumWidth = 8;
			this.meAnlass.Name = "meAnlass";
			this.meAnlass.ReadOnly = true;
			this.meAnlass.Width = 80;
			// 
			// mePruefer
			// 
			this.mePruefer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.mePruefer.DataPropertyName = "AdrPruefer.Titelname";
			this.mePruefer.HeaderText = "Prüfer";
			this.mePruefer.MinimumWidth = 8;
			this.mePruefer.Name = "mePruefer";
			this.mePruefer.ReadOnly = true;
			this.mePruefer.Width = 150;
			// 
			// meTemp1
			// 
			this.meTemp1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meTemp1.DataPropertyName = "Em_heizraumtemp";
			this.meTemp1.HeaderText = "AL";
			this.meTemp1.MinimumWidth = 8;
			this.meTemp1.Name = "meTemp1";
			this.meTemp1.ReadOnly = true;
			this.meTemp1.Width = 55;
			// 
			// meTemp2
			// 
			this.meTemp2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meTemp2.DataPropertyName = "Em_abgastemp";
			this.meTemp2.HeaderText = "VL";
			this.meTemp2.MinimumWidth = 8;
			this.meTemp2.Name = "meTemp2";
			this.meTemp2.ReadOnly = true;
			this.meTemp2.Width = 54;
			// 
			// meCO2
			// 
			this.meCO2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meCO2.DataPropertyName = "Em_co2";
			this.meCO2.HeaderText = "CO²";
			this.meCO2.MinimumWidth = 8;
			this.meCO2.Name = "meCO2";
			this.meCO2.ReadOnly = true;
			this.meCO2.Width = 64;
			// 
			// meCO
			// 
			this.meCO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meCO.DataPropertyName = "Em_co";
			this.meCO.HeaderText = "CO";
			this.meCO.MinimumWidth = 8;
			this.meCO.Name = "meCO";
			this.meCO.ReadOnly = true;
			this.meCO.Width = 58;
			// 
			// meVerlust
			// 
			this.meVerlust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meVerlust.DataPropertyName = "Verlust";
			this.meVerlust.HeaderText = "Verlust";
			this.meVerlust.MinimumWidth = 8;
			this.meVerlust.Name = "meVerlust";
			this.meVerlust.ReadOnly = true;
			this.meVerlust.Width = 82;
			// 
			// meHdberrmess
			// 
			this.meHdberrmess.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.meHdberrmess.DataPropertyName = "Hdberrmess";
			this.meHdberrmess.HeaderText = "SOLRITO";
			this.meHdberrmess.MinimumWidth = 8;
			this.meHdberrmess.Name = "meHdberrmess";
			this.meHdberrmess.ReadOnly = true;
			this.meHdberrmess.Width = 69;
			// 
			// paCSync
			// 
			this.paCSync.Controls.Add(this.btnLoad);
			this.paCSync.Controls.Add(this.cbFehler);
			this.paCSync.Controls.Add(this.paGizmo);
			this.paCSync.Controls.Add(this.paDatum);
			this.paCSync.Controls.Add(this.paObjekt);
			this.paCSync.Controls.Add(this.cbMax100);
			this.paCSync.Controls.Add(this.cbObjNr);
			this.paCSync.Controls.Add(this.cbBeides);
			this.paCSync.Controls.Add(this.cbMessungen);
			this.paCSync.Controls.Add(this.cbKessel);
			this.paCSync.Controls.Add(this.label5);
			this.paCSync.Controls.Add(this.cbFirma);
			this.paCSync.Dock = System.Windows.Forms.DockStyle.Left;
			this.paCSync.Location = new System.Drawing.Point(3, 4);
			this.paCSync.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paCSync.Name = "paCSync";
			this.paCSync.Size = new System.Drawing.Size(258, 546);
			this.paCSync.TabIndex = 58;
			// 
			// paGizmo
			// 
			this.paGizmo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.paGizmo.Controls.Add(this.rbGisBoth);
			this.paGizmo.Controls.Add(this.rbGisNachholen);
			this.paGizmo.Controls.Add(this.rbGisNeu);
			this.paGizmo.Location = new System.Drawing.Point(10, 826);
			this.paGizmo.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paGizmo.Name = "paGizmo";
			this.paGizmo.Size = new System.Drawing.Size(235, 104);
			this.paGizmo.TabIndex = 68;
			// 
			// rbGisBoth
			// 
			this.rbGisBoth.AutoSize = true;
			this.rbGisBoth.Location = new System.Drawing.Point(6, 78);
			this.rbGisBoth.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbGisBoth.Name = "rbGisBoth";
			this.rbGisBoth.Size = new System.Drawing.Size(74, 24);
			this.rbGisBoth.TabIndex = 32;
			this.rbGisBoth.Text = "Beides";
			this.rbGisBoth.UseVisualStyleBackColor = true;
			// 
			// rbGisNachholen
			// 
			this.rbGisNachholen.AutoSize = true;
			this.rbGisNachholen.Location = new System.Drawing.Point(6, 42);
			this.rbGisNachholen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbGisNachholen.Name = "rbGisNachholen";
			this.rbGisNachholen.Size = new System.Drawing.Size(169, 24);
			this.rbGisNachholen.TabIndex = 31;
			this.rbGisNachholen.Text = "GIS-Check nachholen";
			this.rbGisNachholen.UseVisualStyleBackColor = true;
			// 
			// rbGisNeu
			// 
			this.rbGisNeu.AutoSize = true;
			this.rbGisNeu.Checked = true;
			this.rbGisNeu.Location = new System.Drawing.Point(7, 6);
			this.rbGisNeu.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.rbGisNeu.Name = "rbGisNeu";
			this.rbGisNeu.Size = new System.Drawing.Size(124, 24);
			this.rbGisNeu.TabIndex = 30;
			this.rbGisNeu.TabStop = true;
			this.rbGisNeu.Text = "Neue Anlagen";
			this.rbGisNeu.UseVisualStyleBackColor = true;
			// 
			// paDatum
			// 
			this.paDatum.Controls.Add(this.edBisDatum);
			this.paDatum.Controls.Add(this.edVonDatum);
			this.paDatum.Controls.Add(this.label3);
			this.paDatum.Controls.Add(this.label4);
			this.paDatum.Location = new System.Drawing.Point(14, 324);
			this.paDatum.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paDatum.Name = "paDatum";
			this.paDatum.Size = new System.Drawing.Size(235, 88);
			this.paDatum.TabIndex = 65;
			this.paDatum.Visible = false;
			// 
			// edBisDatum
			// 
			this.edBisDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.edBisDatum.Location = new System.Drawing.Point(96, 50);
			this.edBisDatum.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.edBisDatum.Name = "edBisDatum";
			this.edBisDatum.Size = new System.Drawing.Size(126, 27);
			this.edBisDatum.TabIndex = 4;
			// 
			// edVonDatum
			// 
			this.edVonDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.edVonDatum.Location = new System.Drawing.Point(96, 10);
			this.edVonDatum.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.edVonDatum.Name = "edVonDatum";
			this.edVonDatum.Size = new System.Drawing.Size(126, 27);
			this.edVonDatum.TabIndex = 3;
			this.edVonDatum.Value = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 52);
			this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "Bis Datum:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 16);
			this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Von Datum:";
			// 
			// paObjekt
			// 
			this.paObjekt.Controls.Add(this.edBisObjekt);
			this.paObjekt.Controls.Add(this.label2);
			this.paObjekt.Controls.Add(this.edVonObjekt);
			this.paObjekt.Controls.Add(this.label1);
			this.paObjekt.Location = new System.Drawing.Point(16, 228);
			this.paObjekt.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paObjekt.Name = "paObjekt";
			this.paObjekt.Size = new System.Drawing.Size(233, 88);
			this.paObjekt.TabIndex = 64;
			this.paObjekt.Visible = false;
			// 
			// edBisObjekt
			// 
			this.edBisObjekt.Location = new System.Drawing.Point(80, 46);
			this.edBisObjekt.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.edBisObjekt.Name = "edBisObjekt";
			this.edBisObjekt.Size = new System.Drawing.Size(134, 27);
			this.edBisObjekt.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 52);
			this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Bis ObjNr:";
			// 
			// edVonObjekt
			// 
			this.edVonObjekt.Location = new System.Drawing.Point(80, 8);
			this.edVonObjekt.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.edVonObjekt.Name = "edVonObjekt";
			this.edVonObjekt.Size = new System.Drawing.Size(134, 27);
			this.edVonObjekt.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 10);
			this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Von ObjNr:";
			// 
			// cbBeides
			// 
			this.cbBeides.AutoSize = true;
			this.cbBeides.Checked = true;
			this.cbBeides.Location = new System.Drawing.Point(162, 82);
			this.cbBeides.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbBeides.Name = "cbBeides";
			this.cbBeides.Size = new System.Drawing.Size(74, 24);
			this.cbBeides.TabIndex = 61;
			this.cbBeides.TabStop = true;
			this.cbBeides.Text = "Beides";
			this.cbBeides.UseVisualStyleBackColor = true;
			// 
			// cbMessungen
			// 
			this.cbMessungen.AutoSize = true;
			this.cbMessungen.Location = new System.Drawing.Point(15, 82);
			this.cbMessungen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbMessungen.Name = "cbMessungen";
			this.cbMessungen.Size = new System.Drawing.Size(132, 24);
			this.cbMessungen.TabIndex = 60;
			this.cbMessungen.Text = "Nur Messungen";
			this.cbMessungen.UseVisualStyleBackColor = true;
			this.cbMessungen.Click += new System.EventHandler(this.cbKessel_Click);
			// 
			// cbKessel
			// 
			this.cbKessel.AutoSize = true;
			this.cbKessel.Location = new System.Drawing.Point(15, 46);
			this.cbKessel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbKessel.Name = "cbKessel";
			this.cbKessel.Size = new System.Drawing.Size(139, 24);
			this.cbKessel.TabIndex = 59;
			this.cbKessel.Text = "Nur Feuerstätten";
			this.cbKessel.UseVisualStyleBackColor = true;
			this.cbKessel.Click += new System.EventHandler(this.cbKessel_Click);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 10);
			this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 20);
			this.label5.TabIndex = 58;
			this.label5.Text = "Firma:";
			// 
			// cbFirma
			// 
			this.cbFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFirma.FormattingEnabled = true;
			this.cbFirma.Location = new System.Drawing.Point(77, 12);
			this.cbFirma.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbFirma.Name = "cbFirma";
			this.cbFirma.Size = new System.Drawing.Size(135, 28);
			this.cbFirma.TabIndex = 57;
			this.cbFirma.SelectedValueChanged += new System.EventHandler(this.cbFirma_SelectedValueChanged);
			// 
			// tbChanges
			// 
			this.tbChanges.Controls.Add(this.gridChanges);
			this.tbChanges.Controls.Add(this.paCChange);
			this.tbChanges.Location = new System.Drawing.Point(4, 29);
			this.tbChanges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbChanges.Name = "tbChanges";
			this.tbChanges.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbChanges.Size = new System.Drawing.Size(1242, 554);
			this.tbChanges.TabIndex = 1;
			this.tbChanges.Text = "Änderungen abrufen";
			this.tbChanges.UseVisualStyleBackColor = true;
			// 
			// gridChanges
			// 
			this.gridChanges.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridChanges.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn3,
			this.coZeitSolrito,
			this.coZeitBeldadex,
			this.dataGridViewTextBoxColumn1,
			this.dataGridViewTextBoxColumn2,
			this.dataGridViewTextBoxColumn4,
			this.dataGridViewTextBoxColumn5,
			this.dataGridViewTextBoxColumn6,
			this.dataGridViewTextBoxColumn7,
			this.dataGridViewTextBoxColumn8,
			this.dataGridViewTextBoxColumn9,
			this.dataGridViewTextBoxColumn10,
			this.dataGridViewTextBoxColumn11,
			this.dataGridViewTextBoxColumn12});
			this.gridChanges.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridChanges.Location = new System.Drawing.Point(261, 4);
			this.gridChanges.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.gridChanges.Name = "gridChanges";
			this.gridChanges.ReadOnly = true;
			this.gridChanges.RowHeadersWidth = 62;
			this.gridChanges.Size = new System.Drawing.Size(978, 546);
			this.gridChanges.TabIndex = 60;
			this.gridChanges.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
			this.gridChanges.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridChanges_RowPrePaint);
			this.gridChanges.SelectionChanged += new System.EventHandler(this.gridChanges_SelectionChanged);
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "Anlagennummer";
			this.dataGridViewTextBoxColumn3.HeaderText = "AnlNr";
			this.dataGridViewTextBoxColumn3.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.Width = 75;
			// 
			// coZeitSolrito
			// 
			this.coZeitSolrito.DataPropertyName = "ZeitSolrito";
			this.coZeitSolrito.HeaderText = "Änderung";
			this.coZeitSolrito.MinimumWidth = 8;
			this.coZeitSolrito.Name = "coZeitSolrito";
			this.coZeitSolrito.ReadOnly = true;
			this.coZeitSolrito.Width = 150;
			// 
			// coZeitBeldadex
			// 
			this.coZeitBeldadex.DataPropertyName = "ZeitBeldadex";
			this.coZeitBeldadex.HeaderText = "Letzte Sync";
			this.coZeitBeldadex.MinimumWidth = 8;
			this.coZeitBeldadex.Name = "coZeitBeldadex";
			this.coZeitBeldadex.ReadOnly = true;
			this.coZeitBeldadex.Width = 150;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Objektnr";
			this.dataGridViewTextBoxColumn1.HeaderText = "Objekt";
			this.dataGridViewTextBoxColumn1.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 150;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Feuerstaette.Bezeichnung";
			this.dataGridViewTextBoxColumn2.HeaderText = "Nr";
			this.dataGridViewTextBoxColumn2.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 40;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "Name";
			this.dataGridViewTextBoxColumn4.HeaderText = "Name";
			this.dataGridViewTextBoxColumn4.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.Width = 120;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Adresse";
			this.dataGridViewTextBoxColumn5.HeaderText = "Adresse";
			this.dataGridViewTextBoxColumn5.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			this.dataGridViewTextBoxColumn5.Width = 130;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn6.DataPropertyName = "Plz";
			this.dataGridViewTextBoxColumn6.HeaderText = "PLZ";
			this.dataGridViewTextBoxColumn6.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
			this.dataGridViewTextBoxColumn6.Width = 62;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn7.DataPropertyName = "Ort";
			this.dataGridViewTextBoxColumn7.HeaderText = "Ort";
			this.dataGridViewTextBoxColumn7.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn7.ReadOnly = true;
			this.dataGridViewTextBoxColumn7.Width = 59;
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn8.DataPropertyName = "Brennstoff";
			this.dataGridViewTextBoxColumn8.HeaderText = "Brst";
			this.dataGridViewTextBoxColumn8.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.ReadOnly = true;
			this.dataGridViewTextBoxColumn8.Width = 63;
			// 
			// dataGridViewTextBoxColumn9
			// 
			this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn9.DataPropertyName = "Feuerstaette.Kesselhersteller";
			this.dataGridViewTextBoxColumn9.HeaderText = "Kessel";
			this.dataGridViewTextBoxColumn9.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			this.dataGridViewTextBoxColumn9.ReadOnly = true;
			this.dataGridViewTextBoxColumn9.Width = 79;
			// 
			// dataGridViewTextBoxColumn10
			// 
			this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn10.DataPropertyName = "Feuerstaette.W_type";
			this.dataGridViewTextBoxColumn10.HeaderText = "Type";
			this.dataGridViewTextBoxColumn10.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			this.dataGridViewTextBoxColumn10.ReadOnly = true;
			this.dataGridViewTextBoxColumn10.Width = 69;
			// 
			// dataGridViewTextBoxColumn11
			// 
			this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn11.DataPropertyName = "Feuerstaette.Nennleistung_max";
			this.dataGridViewTextBoxColumn11.HeaderText = "kW";
			this.dataGridViewTextBoxColumn11.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
			this.dataGridViewTextBoxColumn11.ReadOnly = true;
			this.dataGridViewTextBoxColumn11.Width = 59;
			// 
			// dataGridViewTextBoxColumn12
			// 
			this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewTextBoxColumn12.DataPropertyName = "ErrorMess";
			this.dataGridViewTextBoxColumn12.HeaderText = "Fehlertext";
			this.dataGridViewTextBoxColumn12.MinimumWidth = 8;
			this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
			this.dataGridViewTextBoxColumn12.ReadOnly = true;
			this.dataGridViewTextBoxColumn12.Width = 103;
			// 
			// paCChange
			// 
			this.paCChange.Controls.Add(this.btnCancelLaden);
			this.paCChange.Controls.Add(this.btnEntf);
			this.paCChange.Controls.Add(this.label12);
			this.paCChange.Controls.Add(this.paChangesAdr);
			this.paCChange.Controls.Add(this.label8);
			this.paCChange.Controls.Add(this.cbFirmaChanges);
			this.paCChange.Controls.Add(this.btnLoadChanges);
			this.paCChange.Controls.Add(this.label7);
			this.paCChange.Controls.Add(this.edBlock);
			this.paCChange.Controls.Add(this.label6);
			this.paCChange.Controls.Add(this.cbUnbekannteAnlagen);
			this.paCChange.Controls.Add(this.chAktuell);
			this.paCChange.Controls.Add(this.chChanges);
			this.paCChange.Controls.Add(this.chNeu);
			this.paCChange.Controls.Add(this.rbNoGis);
			this.paCChange.Controls.Add(this.rbAllChanges);
			this.paCChange.Controls.Add(this.dtChanges);
			this.paCChange.Dock = System.Windows.Forms.DockStyle.Left;
			this.paCChange.Location = new System.Drawing.Point(3, 4);
			this.paCChange.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.paCChange.Name = "paCChange";
			this.paCChange.Size = new System.Drawing.Size(258, 546);
			this.paCChange.TabIndex = 59;
			// 
			// label12
			// 
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(20, 126);
			this.label12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 20);
			this.label12.TabIndex = 75;
			this.label12.Text = "Ab Datum:";
			// 
			// paChangesAdr
			// 
			this.paChangesAdr.Controls.Add(this.tbPlz);
			this.paChangesAdr.Controls.Add(this.label11);
			this.paChangesAdr.Controls.Add(this.cbStrassen);
			this.paChangesAdr.Controls.Add(this.label10);
			this.paChangesAdr.Controls.Add(this.label9);
			this.paChangesAdr.Controls.Add(this.cbGemeinden);
			this.paChangesAdr.Location = new System.Drawing.Point(0, 157);
			this.paChangesAdr.Margin = new System.Windows.Forms.Padding(2);
			this.paChangesAdr.Name = "paChangesAdr";
			this.paChangesAdr.Size = new System.Drawing.Size(256, 126);
			this.paChangesAdr.TabIndex = 74;
			// 
			// tbPlz
			// 
			this.tbPlz.Location = new System.Drawing.Point(94, 47);
			this.tbPlz.Margin = new System.Windows.Forms.Padding(2);
			this.tbPlz.Name = "tbPlz";
			this.tbPlz.Size = new System.Drawing.Size(150, 27);
			this.tbPlz.TabIndex = 80;
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(15, 87);
			this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(58, 20);
			this.label11.TabIndex = 79;
			this.label11.Text = "Strasse:";
			// 
			// cbStrassen
			// 
			this.cbStrassen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbStrassen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStrassen.FormattingEnabled = true;
			this.cbStrassen.Location = new System.Drawing.Point(78, 81);
			this.cbStrassen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbStrassen.Name = "cbStrassen";
			this.cbStrassen.Size = new System.Drawing.Size(166, 28);
			this.cbStrassen.TabIndex = 78;
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(15, 53);
			this.label10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label10.Name = "label10";
			this.label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label10.Size = new System.Drawing.Size(36, 20);
			this.label10.TabIndex = 77;
			this.label10.Text = "PLZ:";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(15, 18);
			this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 20);
			this.label9.TabIndex = 75;
			this.label9.Text = "Gemeinde:";
			// 
			// cbGemeinden
			// 
			this.cbGemeinden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbGemeinden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGemeinden.FormattingEnabled = true;
			this.cbGemeinden.Location = new System.Drawing.Point(94, 12);
			this.cbGemeinden.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbGemeinden.Name = "cbGemeinden";
			this.cbGemeinden.Size = new System.Drawing.Size(150, 28);
			this.cbGemeinden.TabIndex = 74;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 58);
			this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(49, 20);
			this.label8.TabIndex = 73;
			this.label8.Text = "Firma:";
			// 
			// cbFirmaChanges
			// 
			this.cbFirmaChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbFirmaChanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFirmaChanges.FormattingEnabled = true;
			this.cbFirmaChanges.Location = new System.Drawing.Point(112, 52);
			this.cbFirmaChanges.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.cbFirmaChanges.Name = "cbFirmaChanges";
			this.cbFirmaChanges.Size = new System.Drawing.Size(126, 28);
			this.cbFirmaChanges.TabIndex = 72;
			this.cbFirmaChanges.SelectedIndexChanged += new System.EventHandler(this.cbFirmaChanges_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label7.Location = new System.Drawing.Point(16, 15);
			this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(209, 25);
			this.label7.TabIndex = 61;
			this.label7.Text = "Änderungen abrufen";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 405);
			this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 20);
			this.label6.TabIndex = 59;
			this.label6.Text = "Block:";
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menHelp,
			this.menVersion,
			this.menSync,
			this.menChanges,
			this.menLand});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.menuStrip1.Size = new System.Drawing.Size(1250, 28);
			this.menuStrip1.TabIndex = 29;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// menHelp
			// 
			this.menHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menHelp.Name = "menHelp";
			this.menHelp.Size = new System.Drawing.Size(55, 24);
			this.menHelp.Text = "Hilfe";
			this.menHelp.Click += new System.EventHandler(this.menHelp_Click);
			// 
			// menVersion
			// 
			this.menVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menVersion.Name = "menVersion";
			this.menVersion.Size = new System.Drawing.Size(71, 24);
			this.menVersion.Text = "Version";
			this.menVersion.Click += new System.EventHandler(this.MENVersion_Click);
			// 
			// menSync
			// 
			this.menSync.Name = "menSync";
			this.menSync.Size = new System.Drawing.Size(127, 24);
			this.menSync.Text = "Synchronisation";
			this.menSync.Click += new System.EventHandler(this.menSync_Click);
			// 
			// menChanges
			// 
			this.menChanges.Name = "menChanges";
			this.menChanges.Size = new System.Drawing.Size(159, 24);
			this.menChanges.Text = "Änderungen abrufen";
			this.menChanges.Click += new System.EventHandler(this.menChanges_Click);
			// 
			// menLand
			// 
			this.menLand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menLand.Name = "menLand";
			this.menLand.Size = new System.Drawing.Size(55, 24);
			this.menLand.Text = "Land";
			this.menLand.Click += new System.EventHandler(this.menLand_Click);
			// 
			// FormSolritoSync
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1250, 779);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
			this.MinimumSize = new System.Drawing.Size(660, 772);
			this.Name = "FormSolritoSync";
			this.Text = "Synchronisation Heizungsdatenbank";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSolritoSync_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.edBlock)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.paAction.ResumeLayout(false);
			this.paAction.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tbSync.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridKessel)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.paBgld.ResumeLayout(false);
			this.paBgld.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMessungen)).EndInit();
			this.paCSync.ResumeLayout(false);
			this.paCSync.PerformLayout();
			this.paGizmo.ResumeLayout(false);
			this.paGizmo.PerformLayout();
			this.paDatum.ResumeLayout(false);
			this.paDatum.PerformLayout();
			this.paObjekt.ResumeLayout(false);
			this.paObjekt.PerformLayout();
			this.tbChanges.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridChanges)).EndInit();
			this.paCChange.ResumeLayout(false);
			this.paCChange.PerformLayout();
			this.paChangesAdr.ResumeLayout(false);
			this.paChangesAdr.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tbSync;
		private System.Windows.Forms.DataGridView gridMessungen;
		private System.Windows.Forms.DataGridViewTextBoxColumn meDatum;
		private System.Windows.Forms.DataGridViewTextBoxColumn meAnlass;
		private System.Windows.Forms.DataGridViewTextBoxColumn mePruefer;
		private System.Windows.Forms.DataGridViewTextBoxColumn meTemp1;
		private System.Windows.Forms.DataGridViewTextBoxColumn meTemp2;
		private System.Windows.Forms.DataGridViewTextBoxColumn meCO2;
		private System.Windows.Forms.DataGridViewTextBoxColumn meCO;
		private System.Windows.Forms.DataGridViewTextBoxColumn meVerlust;
		private System.Windows.Forms.DataGridViewTextBoxColumn meHdberrmess;
		private System.Windows.Forms.Panel paCSync;
		private System.Windows.Forms.CheckBox cbFehler;
		private System.Windows.Forms.Panel paGizmo;
		private System.Windows.Forms.RadioButton rbGisBoth;
		private System.Windows.Forms.RadioButton rbGisNachholen;
		private System.Windows.Forms.RadioButton rbGisNeu;
		private System.Windows.Forms.Panel paDatum;
		private System.Windows.Forms.DateTimePicker edBisDatum;
		private System.Windows.Forms.DateTimePicker edVonDatum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel paObjekt;
		private System.Windows.Forms.TextBox edBisObjekt;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edVonObjekt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbMax100;
		private System.Windows.Forms.CheckBox cbObjNr;
		private System.Windows.Forms.RadioButton cbBeides;
		private System.Windows.Forms.RadioButton cbMessungen;
		private System.Windows.Forms.RadioButton cbKessel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbFirma;
		private System.Windows.Forms.TabPage tbChanges;
		private System.Windows.Forms.DataGridView gridKessel;
		private System.Windows.Forms.DataGridViewTextBoxColumn keObjekt;
		private System.Windows.Forms.DataGridViewTextBoxColumn keBezeichnung;
		private System.Windows.Forms.DataGridViewTextBoxColumn keAnlNr;
		private System.Windows.Forms.DataGridViewTextBoxColumn keName;
		private System.Windows.Forms.DataGridViewTextBoxColumn keAdresse;
		private System.Windows.Forms.DataGridViewTextBoxColumn kePlz;
		private System.Windows.Forms.DataGridViewTextBoxColumn keOrt;
		private System.Windows.Forms.DataGridViewTextBoxColumn keBrennstoff;
		private System.Windows.Forms.DataGridViewTextBoxColumn keKessel;
		private System.Windows.Forms.DataGridViewTextBoxColumn keType;
		private System.Windows.Forms.DataGridViewTextBoxColumn keLeistung;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColSolritoErrMess;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel paBgld;
		private System.Windows.Forms.RadioButton rbPruefbericht;
		private System.Windows.Forms.RadioButton rbAnlagedaten;
		private System.Windows.Forms.Label lbViewState;
		private System.Windows.Forms.Panel paCChange;
		private System.Windows.Forms.NumericUpDown edBlock;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cbUnbekannteAnlagen;
		private System.Windows.Forms.CheckBox chAktuell;
		private System.Windows.Forms.CheckBox chChanges;
		private System.Windows.Forms.CheckBox chNeu;
		private System.Windows.Forms.RadioButton rbNoGis;
		private System.Windows.Forms.RadioButton rbAllChanges;
		private System.Windows.Forms.DateTimePicker dtChanges;
		private System.Windows.Forms.TextBox tbSolritoMessage;
		private System.Windows.Forms.ListBox lbMessages;
		private System.Windows.Forms.Panel paAction;
		private System.Windows.Forms.Button btnSyncSingle;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Label lbPos;
		private System.Windows.Forms.Label lbCount;
		private System.Windows.Forms.Button btnEntf;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.DataGridView gridChanges;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn coZeitSolrito;
		private System.Windows.Forms.DataGridViewTextBoxColumn coZeitBeldadex;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		private System.Windows.Forms.Button btnChCancel;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menHelp;
		private System.Windows.Forms.ToolStripMenuItem menVersion;
		private System.Windows.Forms.ToolStripMenuItem menSync;
		private System.Windows.Forms.ToolStripMenuItem menChanges;
		private System.Windows.Forms.ToolStripMenuItem menLand;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnLoadChanges;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbFirmaChanges;
		private System.Windows.Forms.Panel paChangesAdr;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbStrassen;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbGemeinden;
		private System.Windows.Forms.TextBox tbPlz;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button btnCancelLaden;
	}
}
