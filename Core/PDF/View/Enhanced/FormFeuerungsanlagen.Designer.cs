namespace PDF.View.Enhanced
{
    partial class FormFeuerungsanlagen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            btnCancel = new Button();
            btnOk = new Button();
            tabControl = new ParserControls.TablessControl();
            tpUebersicht = new TabPage();
            treeView = new TreeView();
            paEditButtons = new Panel();
            panel4 = new Panel();
            btnDelete = new Button();
            label9 = new Label();
            panel3 = new Panel();
            btnAktiv = new Button();
            label8 = new Label();
            paNeu = new Panel();
            label7 = new Label();
            btnFangNeu = new Button();
            tpEdit = new TabPage();
            paFeuer = new Panel();
            tbEditFeuerNr = new TextBox();
            btnChangeFeuer = new Button();
            rbKein = new RadioButton();
            rbFrei = new RadioButton();
            rbGas = new RadioButton();
            rbOel = new RadioButton();
            rbFest = new RadioButton();
            label17 = new Label();
            lbFeuerNextnr = new Label();
            label16 = new Label();
            label5 = new Label();
            cbFeuerNr = new ComboBox();
            lbFeuerVorhanden = new Label();
            txFeuerName = new TextBox();
            label1 = new Label();
            label3 = new Label();
            paFang = new Panel();
            tbEditFangNr = new TextBox();
            btnChangeFang = new Button();
            rbAbgasleitung = new RadioButton();
            rbFang = new RadioButton();
            label18 = new Label();
            label14 = new Label();
            label6 = new Label();
            lbFangNextnr = new Label();
            cbFangNr = new ComboBox();
            lbFangVorhanden = new Label();
            txFangName = new TextBox();
            label2 = new Label();
            label4 = new Label();
            paPartei = new Panel();
            paEditPartei = new Panel();
            txTitel = new TextBox();
            txWgsnr = new TextBox();
            txGeschoss = new TextBox();
            txStiege = new TextBox();
            label13 = new Label();
            txName1 = new TextBox();
            txVorname = new TextBox();
            label11 = new Label();
            txLfdNr = new TextBox();
            label12 = new Label();
            cbAuswahlPartei = new ComboBox();
            label15 = new Label();
            label10 = new Label();
            panel1.SuspendLayout();
            tabControl.SuspendLayout();
            tpUebersicht.SuspendLayout();
            paEditButtons.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            paNeu.SuspendLayout();
            tpEdit.SuspendLayout();
            paFeuer.SuspendLayout();
            paFang.SuspendLayout();
            paPartei.SuspendLayout();
            paEditPartei.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOk);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 492);
            panel1.Name = "panel1";
            panel1.Size = new Size(685, 43);
            panel1.TabIndex = 30;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(517, 6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 31;
            btnCancel.Text = "Abbruch";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(598, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 30;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tpUebersicht);
            tabControl.Controls.Add(tpEdit);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(685, 492);
            tabControl.TabIndex = 35;
            // 
            // tpUebersicht
            // 
            tpUebersicht.Controls.Add(treeView);
            tpUebersicht.Controls.Add(paEditButtons);
            tpUebersicht.Location = new Point(4, 22);
            tpUebersicht.Name = "tpUebersicht";
            tpUebersicht.Padding = new Padding(3);
            tpUebersicht.Size = new Size(677, 466);
            tpUebersicht.TabIndex = 0;
            tpUebersicht.Text = "Übersicht Feuerungsanlagen";
            // 
            // treeView
            // 
            treeView.Dock = DockStyle.Fill;
            treeView.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            treeView.Location = new Point(3, 3);
            treeView.Name = "treeView";
            treeView.Size = new Size(527, 460);
            treeView.TabIndex = 0;
            treeView.AfterSelect += treeView_AfterSelect;
            // 
            // paEditButtons
            // 
            paEditButtons.Controls.Add(panel4);
            paEditButtons.Controls.Add(panel3);
            paEditButtons.Controls.Add(paNeu);
            paEditButtons.Dock = DockStyle.Right;
            paEditButtons.Location = new Point(530, 3);
            paEditButtons.Name = "paEditButtons";
            paEditButtons.Size = new Size(144, 460);
            paEditButtons.TabIndex = 35;
            // 
            // panel4
            // 
            panel4.Controls.Add(btnDelete);
            panel4.Controls.Add(label9);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 161);
            panel4.Name = "panel4";
            panel4.Size = new Size(144, 81);
            panel4.TabIndex = 40;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.DialogResult = DialogResult.OK;
            btnDelete.Location = new Point(8, 46);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(117, 23);
            btnDelete.TabIndex = 39;
            btnDelete.Text = "Löschen";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnFangDel_Click;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.Location = new Point(42, 17);
            label9.Name = "label9";
            label9.Size = new Size(65, 16);
            label9.TabIndex = 38;
            label9.Text = "Löschen";
            label9.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel3
            // 
            panel3.Controls.Add(btnAktiv);
            panel3.Controls.Add(label8);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 74);
            panel3.Name = "panel3";
            panel3.Size = new Size(144, 87);
            panel3.TabIndex = 39;
            // 
            // btnAktiv
            // 
            btnAktiv.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAktiv.DialogResult = DialogResult.OK;
            btnAktiv.Location = new Point(8, 46);
            btnAktiv.Name = "btnAktiv";
            btnAktiv.Size = new Size(117, 23);
            btnAktiv.TabIndex = 39;
            btnAktiv.Text = "Abmelden";
            btnAktiv.UseVisualStyleBackColor = true;
            btnAktiv.Click += btnFangAktiv_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.Location = new Point(24, 17);
            label8.Name = "label8";
            label8.Size = new Size(107, 16);
            label8.TabIndex = 38;
            label8.Text = "Aktiv / Abmeld";
            label8.TextAlign = ContentAlignment.TopCenter;
            // 
            // paNeu
            // 
            paNeu.Controls.Add(label7);
            paNeu.Controls.Add(btnFangNeu);
            paNeu.Dock = DockStyle.Top;
            paNeu.Location = new Point(0, 0);
            paNeu.Name = "paNeu";
            paNeu.Size = new Size(144, 74);
            paNeu.TabIndex = 38;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.Location = new Point(24, 4);
            label7.Name = "label7";
            label7.Size = new Size(91, 16);
            label7.TabIndex = 37;
            label7.Text = "Bearbeitung";
            label7.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnFangNeu
            // 
            btnFangNeu.DialogResult = DialogResult.OK;
            btnFangNeu.Location = new Point(8, 31);
            btnFangNeu.Name = "btnFangNeu";
            btnFangNeu.Size = new Size(117, 23);
            btnFangNeu.TabIndex = 35;
            btnFangNeu.Text = "Neuanlage/Ändern";
            btnFangNeu.UseVisualStyleBackColor = true;
            btnFangNeu.Click += btnFangNeu_Click;
            // 
            // tpEdit
            // 
            tpEdit.Controls.Add(paFeuer);
            tpEdit.Controls.Add(paFang);
            tpEdit.Controls.Add(paPartei);
            tpEdit.Location = new Point(4, 22);
            tpEdit.Name = "tpEdit";
            tpEdit.Padding = new Padding(3);
            tpEdit.Size = new Size(677, 466);
            tpEdit.TabIndex = 1;
            tpEdit.Text = "Bearbeiten";
            // 
            // paFeuer
            // 
            paFeuer.Controls.Add(tbEditFeuerNr);
            paFeuer.Controls.Add(btnChangeFeuer);
            paFeuer.Controls.Add(rbKein);
            paFeuer.Controls.Add(rbFrei);
            paFeuer.Controls.Add(rbGas);
            paFeuer.Controls.Add(rbOel);
            paFeuer.Controls.Add(rbFest);
            paFeuer.Controls.Add(label17);
            paFeuer.Controls.Add(lbFeuerNextnr);
            paFeuer.Controls.Add(label16);
            paFeuer.Controls.Add(label5);
            paFeuer.Controls.Add(cbFeuerNr);
            paFeuer.Controls.Add(lbFeuerVorhanden);
            paFeuer.Controls.Add(txFeuerName);
            paFeuer.Controls.Add(label1);
            paFeuer.Controls.Add(label3);
            paFeuer.Dock = DockStyle.Top;
            paFeuer.Location = new Point(3, 231);
            paFeuer.Name = "paFeuer";
            paFeuer.Size = new Size(671, 93);
            paFeuer.TabIndex = 2;
            // 
            // tbEditFeuerNr
            // 
            tbEditFeuerNr.Location = new Point(308, 24);
            tbEditFeuerNr.Name = "tbEditFeuerNr";
            tbEditFeuerNr.Size = new Size(77, 20);
            tbEditFeuerNr.TabIndex = 26;
            tbEditFeuerNr.Visible = false;
            // 
            // btnChangeFeuer
            // 
            btnChangeFeuer.Location = new Point(306, 22);
            btnChangeFeuer.Name = "btnChangeFeuer";
            btnChangeFeuer.Size = new Size(75, 23);
            btnChangeFeuer.TabIndex = 25;
            btnChangeFeuer.Text = "Ändern";
            btnChangeFeuer.UseVisualStyleBackColor = true;
            btnChangeFeuer.Click += btnChangeFeuer_Click;
            // 
            // rbKein
            // 
            rbKein.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbKein.AutoSize = true;
            rbKein.Location = new Point(569, 58);
            rbKein.Name = "rbKein";
            rbKein.Size = new Size(31, 17);
            rbKein.TabIndex = 23;
            rbKein.Text = "?";
            rbKein.UseVisualStyleBackColor = true;
            // 
            // rbFrei
            // 
            rbFrei.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbFrei.AutoSize = true;
            rbFrei.Location = new Point(521, 58);
            rbFrei.Name = "rbFrei";
            rbFrei.Size = new Size(42, 17);
            rbFrei.TabIndex = 22;
            rbFrei.Text = "Frei";
            rbFrei.UseVisualStyleBackColor = true;
            // 
            // rbGas
            // 
            rbGas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbGas.AutoSize = true;
            rbGas.Location = new Point(471, 58);
            rbGas.Name = "rbGas";
            rbGas.Size = new Size(44, 17);
            rbGas.TabIndex = 21;
            rbGas.Text = "Gas";
            rbGas.UseVisualStyleBackColor = true;
            // 
            // rbOel
            // 
            rbOel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbOel.AutoSize = true;
            rbOel.Location = new Point(430, 58);
            rbOel.Name = "rbOel";
            rbOel.Size = new Size(35, 17);
            rbOel.TabIndex = 20;
            rbOel.Text = "Öl";
            rbOel.UseVisualStyleBackColor = true;
            // 
            // rbFest
            // 
            rbFest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbFest.AutoSize = true;
            rbFest.Checked = true;
            rbFest.Location = new Point(376, 58);
            rbFest.Name = "rbFest";
            rbFest.Size = new Size(45, 17);
            rbFest.TabIndex = 18;
            rbFest.TabStop = true;
            rbFest.Text = "Fest";
            rbFest.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label17.AutoSize = true;
            label17.Location = new Point(304, 60);
            label17.Name = "label17";
            label17.Size = new Size(58, 13);
            label17.TabIndex = 17;
            label17.Text = "Brennstoff:";
            // 
            // lbFeuerNextnr
            // 
            lbFeuerNextnr.AutoSize = true;
            lbFeuerNextnr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbFeuerNextnr.Location = new Point(398, 8);
            lbFeuerNextnr.Name = "lbFeuerNextnr";
            lbFeuerNextnr.Size = new Size(31, 13);
            lbFeuerNextnr.TabIndex = 16;
            lbFeuerNextnr.Text = "XXX";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(305, 8);
            label16.Name = "label16";
            label16.Size = new Size(87, 13);
            label16.TabIndex = 15;
            label16.Text = "Nächste freie Nr:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(16, 58);
            label5.Name = "label5";
            label5.Size = new Size(38, 13);
            label5.TabIndex = 13;
            label5.Text = "Name:";
            // 
            // cbFeuerNr
            // 
            cbFeuerNr.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbFeuerNr.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbFeuerNr.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFeuerNr.FormattingEnabled = true;
            cbFeuerNr.Items.AddRange(new object[] { "AAAA", "BBB", "CC", "D" });
            cbFeuerNr.Location = new Point(88, 28);
            cbFeuerNr.MaxDropDownItems = 10;
            cbFeuerNr.Name = "cbFeuerNr";
            cbFeuerNr.Size = new Size(197, 21);
            cbFeuerNr.TabIndex = 0;
            cbFeuerNr.SelectionChangeCommitted += cbFeuerNr_SelectionChanged;
            cbFeuerNr.TextUpdate += cbFeuerNr_SelectionChanged;
            // 
            // lbFeuerVorhanden
            // 
            lbFeuerVorhanden.AutoSize = true;
            lbFeuerVorhanden.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbFeuerVorhanden.Location = new Point(398, 30);
            lbFeuerVorhanden.Name = "lbFeuerVorhanden";
            lbFeuerVorhanden.Size = new Size(31, 13);
            lbFeuerVorhanden.TabIndex = 11;
            lbFeuerVorhanden.Text = "XXX";
            // 
            // txFeuerName
            // 
            txFeuerName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txFeuerName.Location = new Point(88, 55);
            txFeuerName.Name = "txFeuerName";
            txFeuerName.Size = new Size(197, 20);
            txFeuerName.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(16, 5);
            label1.Name = "label1";
            label1.Size = new Size(85, 16);
            label1.TabIndex = 9;
            label1.Text = "Feuerstätte";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(16, 34);
            label3.Name = "label3";
            label3.Size = new Size(21, 13);
            label3.TabIndex = 5;
            label3.Text = "Nr:";
            // 
            // paFang
            // 
            paFang.Controls.Add(tbEditFangNr);
            paFang.Controls.Add(btnChangeFang);
            paFang.Controls.Add(rbAbgasleitung);
            paFang.Controls.Add(rbFang);
            paFang.Controls.Add(label18);
            paFang.Controls.Add(label14);
            paFang.Controls.Add(label6);
            paFang.Controls.Add(lbFangNextnr);
            paFang.Controls.Add(cbFangNr);
            paFang.Controls.Add(lbFangVorhanden);
            paFang.Controls.Add(txFangName);
            paFang.Controls.Add(label2);
            paFang.Controls.Add(label4);
            paFang.Dock = DockStyle.Top;
            paFang.Location = new Point(3, 131);
            paFang.Name = "paFang";
            paFang.Size = new Size(671, 100);
            paFang.TabIndex = 1;
            // 
            // tbEditFangNr
            // 
            tbEditFangNr.Location = new Point(308, 28);
            tbEditFangNr.Name = "tbEditFangNr";
            tbEditFangNr.Size = new Size(75, 20);
            tbEditFangNr.TabIndex = 25;
            tbEditFangNr.Visible = false;
            // 
            // btnChangeFang
            // 
            btnChangeFang.Location = new Point(306, 25);
            btnChangeFang.Name = "btnChangeFang";
            btnChangeFang.Size = new Size(75, 23);
            btnChangeFang.TabIndex = 24;
            btnChangeFang.Text = "Ändern";
            btnChangeFang.UseVisualStyleBackColor = true;
            btnChangeFang.Click += btnChangeFang_Click;
            // 
            // rbAbgasleitung
            // 
            rbAbgasleitung.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbAbgasleitung.AutoSize = true;
            rbAbgasleitung.Location = new Point(429, 58);
            rbAbgasleitung.Name = "rbAbgasleitung";
            rbAbgasleitung.Size = new Size(86, 17);
            rbAbgasleitung.TabIndex = 23;
            rbAbgasleitung.Text = "Abgasleitung";
            rbAbgasleitung.UseVisualStyleBackColor = true;
            // 
            // rbFang
            // 
            rbFang.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbFang.AutoSize = true;
            rbFang.Checked = true;
            rbFang.Location = new Point(376, 58);
            rbFang.Name = "rbFang";
            rbFang.Size = new Size(49, 17);
            rbFang.TabIndex = 22;
            rbFang.TabStop = true;
            rbFang.Text = "Fang";
            rbFang.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label18.AutoSize = true;
            label18.Location = new Point(303, 60);
            label18.Name = "label18";
            label18.Size = new Size(23, 13);
            label18.TabIndex = 21;
            label18.Text = "Art:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(305, 11);
            label14.Name = "label14";
            label14.Size = new Size(87, 13);
            label14.TabIndex = 14;
            label14.Text = "Nächste freie Nr:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(19, 58);
            label6.Name = "label6";
            label6.Size = new Size(63, 13);
            label6.TabIndex = 13;
            label6.Text = "AGA-Name:";
            // 
            // lbFangNextnr
            // 
            lbFangNextnr.AutoSize = true;
            lbFangNextnr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbFangNextnr.Location = new Point(398, 11);
            lbFangNextnr.Name = "lbFangNextnr";
            lbFangNextnr.Size = new Size(31, 13);
            lbFangNextnr.TabIndex = 12;
            lbFangNextnr.Text = "XXX";
            // 
            // cbFangNr
            // 
            cbFangNr.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbFangNr.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbFangNr.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFangNr.FormattingEnabled = true;
            cbFangNr.Items.AddRange(new object[] { "AAAA", "BBB", "CC", "D" });
            cbFangNr.Location = new Point(88, 28);
            cbFangNr.Name = "cbFangNr";
            cbFangNr.Size = new Size(197, 21);
            cbFangNr.TabIndex = 0;
            cbFangNr.SelectionChangeCommitted += cbFangNr_SelectionChangeCommitted;
            // 
            // lbFangVorhanden
            // 
            lbFangVorhanden.AutoSize = true;
            lbFangVorhanden.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbFangVorhanden.Location = new Point(398, 31);
            lbFangVorhanden.Name = "lbFangVorhanden";
            lbFangVorhanden.Size = new Size(31, 13);
            lbFangVorhanden.TabIndex = 10;
            lbFangVorhanden.Text = "XXX";
            // 
            // txFangName
            // 
            txFangName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txFangName.Location = new Point(88, 55);
            txFangName.Name = "txFangName";
            txFangName.Size = new Size(197, 20);
            txFangName.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(16, 5);
            label2.Name = "label2";
            label2.Size = new Size(100, 16);
            label2.TabIndex = 9;
            label2.Text = "Abgasanlage";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(16, 34);
            label4.Name = "label4";
            label4.Size = new Size(46, 13);
            label4.TabIndex = 5;
            label4.Text = "AGA-Nr:";
            // 
            // paPartei
            // 
            paPartei.Controls.Add(paEditPartei);
            paPartei.Controls.Add(cbAuswahlPartei);
            paPartei.Controls.Add(label15);
            paPartei.Controls.Add(label10);
            paPartei.Dock = DockStyle.Top;
            paPartei.Location = new Point(3, 3);
            paPartei.Name = "paPartei";
            paPartei.Size = new Size(671, 128);
            paPartei.TabIndex = 0;
            // 
            // paEditPartei
            // 
            paEditPartei.Controls.Add(txTitel);
            paEditPartei.Controls.Add(txWgsnr);
            paEditPartei.Controls.Add(txGeschoss);
            paEditPartei.Controls.Add(txStiege);
            paEditPartei.Controls.Add(label13);
            paEditPartei.Controls.Add(txName1);
            paEditPartei.Controls.Add(txVorname);
            paEditPartei.Controls.Add(label11);
            paEditPartei.Controls.Add(txLfdNr);
            paEditPartei.Controls.Add(label12);
            paEditPartei.Dock = DockStyle.Bottom;
            paEditPartei.Location = new Point(0, 63);
            paEditPartei.Name = "paEditPartei";
            paEditPartei.Size = new Size(671, 65);
            paEditPartei.TabIndex = 16;
            // 
            // txTitel
            // 
            txTitel.Location = new Point(135, 36);
            txTitel.Name = "txTitel";
            txTitel.Size = new Size(73, 20);
            txTitel.TabIndex = 4;
            // 
            // txWgsnr
            // 
            txWgsnr.Location = new Point(418, 7);
            txWgsnr.Name = "txWgsnr";
            txWgsnr.Size = new Size(43, 20);
            txWgsnr.TabIndex = 3;
            // 
            // txGeschoss
            // 
            txGeschoss.Location = new Point(362, 7);
            txGeschoss.Name = "txGeschoss";
            txGeschoss.Size = new Size(50, 20);
            txGeschoss.TabIndex = 2;
            // 
            // txStiege
            // 
            txStiege.Location = new Point(321, 7);
            txStiege.Name = "txStiege";
            txStiege.Size = new Size(35, 20);
            txStiege.TabIndex = 1;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(214, 10);
            label13.Name = "label13";
            label13.Size = new Size(106, 13);
            label13.TabIndex = 21;
            label13.Text = "Stiege/Geschoß/Tür";
            // 
            // txName1
            // 
            txName1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txName1.Location = new Point(321, 36);
            txName1.Name = "txName1";
            txName1.Size = new Size(329, 20);
            txName1.TabIndex = 6;
            // 
            // txVorname
            // 
            txVorname.Location = new Point(214, 36);
            txVorname.Name = "txVorname";
            txVorname.Size = new Size(101, 20);
            txVorname.TabIndex = 5;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(9, 38);
            label11.Name = "label11";
            label11.Size = new Size(119, 13);
            label11.TabIndex = 20;
            label11.Text = "Titel / Vorname / Name";
            // 
            // txLfdNr
            // 
            txLfdNr.Location = new Point(135, 5);
            txLfdNr.Name = "txLfdNr";
            txLfdNr.Size = new Size(72, 20);
            txLfdNr.TabIndex = 0;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(9, 12);
            label12.Name = "label12";
            label12.Size = new Size(34, 13);
            label12.TabIndex = 18;
            label12.Text = "Lfdnr:";
            // 
            // cbAuswahlPartei
            // 
            cbAuswahlPartei.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbAuswahlPartei.FormattingEnabled = true;
            cbAuswahlPartei.Items.AddRange(new object[] { "AAAA", "BBB", "CC", "D" });
            cbAuswahlPartei.Location = new Point(135, 34);
            cbAuswahlPartei.Name = "cbAuswahlPartei";
            cbAuswahlPartei.Size = new Size(516, 21);
            cbAuswahlPartei.TabIndex = 0;
            cbAuswahlPartei.SelectedIndexChanged += cbAuswahlPartei_SelectedIndexChanged;
            cbAuswahlPartei.TextUpdate += cbAuswahlPartei_SelectedIndexChanged;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(16, 37);
            label15.Name = "label15";
            label15.Size = new Size(50, 13);
            label15.TabIndex = 14;
            label15.Text = "Auswahl:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.Location = new Point(16, 5);
            label10.Name = "label10";
            label10.Size = new Size(122, 16);
            label10.TabIndex = 9;
            label10.Text = "Benutzer (Partei)";
            // 
            // FormFeuerungsanlagen
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(685, 535);
            Controls.Add(tabControl);
            Controls.Add(panel1);
            MinimumSize = new Size(450, 300);
            Name = "FormFeuerungsanlagen";
            Text = "Übersicht aller Feuerungsanlagen";
            panel1.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tpUebersicht.ResumeLayout(false);
            paEditButtons.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            paNeu.ResumeLayout(false);
            paNeu.PerformLayout();
            tpEdit.ResumeLayout(false);
            paFeuer.ResumeLayout(false);
            paFeuer.PerformLayout();
            paFang.ResumeLayout(false);
            paFang.PerformLayout();
            paPartei.ResumeLayout(false);
            paPartei.PerformLayout();
            paEditPartei.ResumeLayout(false);
            paEditPartei.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tpEdit;
        private System.Windows.Forms.Panel paPartei;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel paFeuer;
        private System.Windows.Forms.TextBox txFeuerName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tpUebersicht;
        private System.Windows.Forms.Panel paEditButtons;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAktiv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel paNeu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnFangNeu;
        private ParserControls.TablessControl tabControl;
        private System.Windows.Forms.Label lbFeuerVorhanden;
        private System.Windows.Forms.ComboBox cbFeuerNr;
        private System.Windows.Forms.Panel paFang;
        private System.Windows.Forms.ComboBox cbFangNr;
        private System.Windows.Forms.Label lbFangVorhanden;
        private System.Windows.Forms.TextBox txFangName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAuswahlPartei;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbFangNextnr;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbFeuerNextnr;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel paEditPartei;
        private System.Windows.Forms.TextBox txTitel;
        private System.Windows.Forms.TextBox txWgsnr;
        private System.Windows.Forms.TextBox txGeschoss;
        private System.Windows.Forms.TextBox txStiege;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txName1;
        private System.Windows.Forms.TextBox txVorname;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txLfdNr;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rbFest;
        private System.Windows.Forms.RadioButton rbKein;
        private System.Windows.Forms.RadioButton rbFrei;
        private System.Windows.Forms.RadioButton rbGas;
        private System.Windows.Forms.RadioButton rbOel;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.RadioButton rbAbgasleitung;
        private System.Windows.Forms.RadioButton rbFang;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnChangeFang;
        private System.Windows.Forms.Button btnChangeFeuer;
        private System.Windows.Forms.TextBox tbEditFeuerNr;
        private System.Windows.Forms.TextBox tbEditFangNr;
    }
}
