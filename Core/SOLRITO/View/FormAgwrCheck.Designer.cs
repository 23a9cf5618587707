namespace SOLRITO.View
{
    partial class FormAgwrCheck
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
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            btnUebernehmen = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            lbNutzflaeche = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lbTopNr = new System.Windows.Forms.Label();
            lbOrt = new System.Windows.Forms.Label();
            lbPlz = new System.Windows.Forms.Label();
            lbAdresse = new System.Windows.Forms.Label();
            lbName2 = new System.Windows.Forms.Label();
            lbName1 = new System.Windows.Forms.Label();
            lbAnrede = new System.Windows.Forms.Label();
            LbObjekt = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            panel2 = new System.Windows.Forms.Panel();
            gvAdressen = new System.Windows.Forms.DataGridView();
            coLfdNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            coLage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            coTuerTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            coHofname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            coNutzflaeche = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel4 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            btnNoAgwr = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tbNutzflaeche = new System.Windows.Forms.TextBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvAdressen).BeginInit();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnUebernehmen);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(lbNutzflaeche);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(lbTopNr);
            panel1.Controls.Add(lbOrt);
            panel1.Controls.Add(lbPlz);
            panel1.Controls.Add(lbAdresse);
            panel1.Controls.Add(lbName2);
            panel1.Controls.Add(lbName1);
            panel1.Controls.Add(lbAnrede);
            panel1.Controls.Add(LbObjekt);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(207, 237);
            panel1.TabIndex = 1;
            // 
            // btnUebernehmen
            // 
            btnUebernehmen.DialogResult = System.Windows.Forms.DialogResult.None;
            btnUebernehmen.Image = Properties.Resources.Uebernehmen;
            btnUebernehmen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnUebernehmen.Location = new System.Drawing.Point(121, 203);
            btnUebernehmen.Name = "btnUebernehmen";
            btnUebernehmen.Size = new System.Drawing.Size(28, 27);
            btnUebernehmen.TabIndex = 27;
            btnUebernehmen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnUebernehmen, "Abbruch der Synchronisation für diese Feuerstätte");
            btnUebernehmen.UseVisualStyleBackColor = true;
            btnUebernehmen.Click += btnUebernehmen_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(13, 210);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(61, 13);
            label3.TabIndex = 24;
            label3.Text = "Nutzfläche:";
            toolTip1.SetToolTip(label3, "Erfasste Nutzfläche lt. Winchim");
            // 
            // lbNutzflaeche
            // 
            lbNutzflaeche.AutoSize = true;
            lbNutzflaeche.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbNutzflaeche.Location = new System.Drawing.Point(114, 187);
            lbNutzflaeche.Name = "lbNutzflaeche";
            lbNutzflaeche.Size = new System.Drawing.Size(93, 13);
            lbNutzflaeche.TabIndex = 19;
            lbNutzflaeche.Text = "Nutzfläche (m²)";
            toolTip1.SetToolTip(lbNutzflaeche, "Erfasste Nutzfläche lt. Winchim");
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(13, 187);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(102, 13);
            label2.TabIndex = 18;
            label2.Text = "Nutzfl. lt. Aufnahme:";
            toolTip1.SetToolTip(label2, "Erfasste Nutzfläche lt. Winchim");
            // 
            // lbTopNr
            // 
            lbTopNr.AutoSize = true;
            lbTopNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbTopNr.Location = new System.Drawing.Point(13, 36);
            lbTopNr.Name = "lbTopNr";
            lbTopNr.Size = new System.Drawing.Size(129, 13);
            lbTopNr.TabIndex = 17;
            lbTopNr.Text = "Stiege/Geschoss/Tür";
            toolTip1.SetToolTip(lbTopNr, "Stiege / Geschoss /Türnummer");
            // 
            // lbOrt
            // 
            lbOrt.AutoSize = true;
            lbOrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbOrt.Location = new System.Drawing.Point(54, 151);
            lbOrt.Name = "lbOrt";
            lbOrt.Size = new System.Drawing.Size(24, 13);
            lbOrt.TabIndex = 16;
            lbOrt.Text = "Ort";
            toolTip1.SetToolTip(lbOrt, "Ort");
            // 
            // lbPlz
            // 
            lbPlz.AutoSize = true;
            lbPlz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbPlz.Location = new System.Drawing.Point(13, 151);
            lbPlz.Name = "lbPlz";
            lbPlz.Size = new System.Drawing.Size(24, 13);
            lbPlz.TabIndex = 15;
            lbPlz.Text = "Plz";
            toolTip1.SetToolTip(lbPlz, "Plz");
            // 
            // lbAdresse
            // 
            lbAdresse.AutoSize = true;
            lbAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAdresse.Location = new System.Drawing.Point(12, 129);
            lbAdresse.Name = "lbAdresse";
            lbAdresse.Size = new System.Drawing.Size(52, 13);
            lbAdresse.TabIndex = 14;
            lbAdresse.Text = "Adresse";
            toolTip1.SetToolTip(lbAdresse, "Adresse");
            // 
            // lbName2
            // 
            lbName2.AutoSize = true;
            lbName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbName2.Location = new System.Drawing.Point(12, 106);
            lbName2.Name = "lbName2";
            lbName2.Size = new System.Drawing.Size(46, 13);
            lbName2.TabIndex = 13;
            lbName2.Text = "Name2";
            toolTip1.SetToolTip(lbName2, "Name2");
            // 
            // lbName1
            // 
            lbName1.AutoSize = true;
            lbName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbName1.Location = new System.Drawing.Point(12, 83);
            lbName1.Name = "lbName1";
            lbName1.Size = new System.Drawing.Size(39, 13);
            lbName1.TabIndex = 12;
            lbName1.Text = "Name";
            toolTip1.SetToolTip(lbName1, "Titel + Name");
            // 
            // lbAnrede
            // 
            lbAnrede.AutoSize = true;
            lbAnrede.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAnrede.Location = new System.Drawing.Point(12, 59);
            lbAnrede.Name = "lbAnrede";
            lbAnrede.Size = new System.Drawing.Size(47, 13);
            lbAnrede.TabIndex = 11;
            lbAnrede.Text = "Anrede";
            toolTip1.SetToolTip(lbAnrede, "Anrede");
            // 
            // LbObjekt
            // 
            LbObjekt.AutoSize = true;
            LbObjekt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LbObjekt.Location = new System.Drawing.Point(12, 9);
            LbObjekt.Name = "LbObjekt";
            LbObjekt.Size = new System.Drawing.Size(55, 13);
            LbObjekt.TabIndex = 10;
            LbObjekt.Text = "Objektnr";
            toolTip1.SetToolTip(LbObjekt, "Objektnummer");
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(207, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(8, 237);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(gvAdressen);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(panel3);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(215, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(611, 237);
            panel2.TabIndex = 3;
            // 
            // gvAdressen
            // 
            gvAdressen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvAdressen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { coLfdNr, coLage, coTuerTop, coHofname, coNutzflaeche });
            gvAdressen.Dock = System.Windows.Forms.DockStyle.Fill;
            gvAdressen.Location = new System.Drawing.Point(0, 36);
            gvAdressen.Name = "gvAdressen";
            gvAdressen.ReadOnly = true;
            gvAdressen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gvAdressen.Size = new System.Drawing.Size(611, 151);
            gvAdressen.TabIndex = 4;
            toolTip1.SetToolTip(gvAdressen, "An dieser Adresse vorhandene Nutzungseinheiten laut AGWR");
            gvAdressen.SelectionChanged += gvAdressen_SelectionChanged;
            // 
            // coLfdNr
            // 
            coLfdNr.DataPropertyName = "LfdNr";
            coLfdNr.HeaderText = "LfdNr";
            coLfdNr.Name = "coLfdNr";
            coLfdNr.ReadOnly = true;
            coLfdNr.Width = 50;
            // 
            // coLage
            // 
            coLage.DataPropertyName = "Lage";
            coLage.HeaderText = "Lage";
            coLage.Name = "coLage";
            coLage.ReadOnly = true;
            coLage.Width = 150;
            // 
            // coTuerTop
            // 
            coTuerTop.DataPropertyName = "StiegeGeschossTuer";
            coTuerTop.HeaderText = "Tür/Top";
            coTuerTop.Name = "coTuerTop";
            coTuerTop.ReadOnly = true;
            // 
            // coHofname
            // 
            coHofname.DataPropertyName = "Nutzungsart";
            coHofname.HeaderText = "Nutzungsart";
            coHofname.Name = "coHofname";
            coHofname.ReadOnly = true;
            coHofname.Width = 150;
            // 
            // coNutzflaeche
            // 
            coNutzflaeche.DataPropertyName = "Nutzflaeche";
            coNutzflaeche.HeaderText = "Nutzfläche";
            coNutzflaeche.Name = "coNutzflaeche";
            coNutzflaeche.ReadOnly = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(label1);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(611, 36);
            panel4.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(323, 13);
            label1.TabIndex = 2;
            label1.Text = "Bitte wählen Sie eine der vorgeschlagenen Nutzungseinheiten aus:";
            // 
            // panel3
            // 
            panel3.Controls.Add(btnNoAgwr);
            panel3.Controls.Add(btnCancel);
            panel3.Controls.Add(btnOk);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 187);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(611, 50);
            panel3.TabIndex = 0;
            // 
            // btnNoAgwr
            // 
            btnNoAgwr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnNoAgwr.Image = Properties.Resources.SNEXT;
            btnNoAgwr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNoAgwr.Location = new System.Drawing.Point(209, 13);
            btnNoAgwr.Name = "btnNoAgwr";
            btnNoAgwr.Size = new System.Drawing.Size(182, 27);
            btnNoAgwr.TabIndex = 24;
            btnNoAgwr.Text = "Nutzfläche direkt übernehmen";
            btnNoAgwr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnNoAgwr, "Es wird keine Nutzungseinheit ausgewählt. Die angegebene Nutzfläche wird direkt übernommen");
            btnNoAgwr.UseVisualStyleBackColor = true;
            btnNoAgwr.Click += btnNoAgwr_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Image = Properties.Resources.BtnCancel;
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.Location = new System.Drawing.Point(18, 6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(87, 34);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Abbruch";
            btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnCancel, "Abbruch der Synchronisation für diese Feuerstätte");
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOk.Image = Properties.Resources.OK1;
            btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOk.Location = new System.Drawing.Point(412, 13);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(177, 27);
            btnOk.TabIndex = 4;
            btnOk.Text = "Nutzungseinheit auswählen";
            btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnOk, "Ausgewählte Nutzungseinheit wird in die Heizungsdatenbank eingetragen. ");
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // tbNutzflaeche
            // 
            tbNutzflaeche.Location = new System.Drawing.Point(155, 207);
            tbNutzflaeche.Name = "tbNutzflaeche";
            tbNutzflaeche.Size = new System.Drawing.Size(46, 20);
            tbNutzflaeche.TabIndex = 28;
            tbNutzflaeche.KeyDown += tbNutzflaeche_KeyDown;
            // 
            // FormAgwrCheck
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(826, 237);
            Controls.Add(tbNutzflaeche);
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "FormAgwrCheck";
            Text = "AGWR - Check";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gvAdressen).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbOrt;
        private System.Windows.Forms.Label lbPlz;
        private System.Windows.Forms.Label lbAdresse;
        private System.Windows.Forms.Label lbName2;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.Label lbAnrede;
        private System.Windows.Forms.Label LbObjekt;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gvAdressen;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn coLfdNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn coLage;
        private System.Windows.Forms.DataGridViewTextBoxColumn coTuerTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn coHofname;
        private System.Windows.Forms.DataGridViewTextBoxColumn coNutzflaeche;
        private System.Windows.Forms.Label lbTopNr;
        private System.Windows.Forms.Label lbNutzflaeche;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnNoAgwr;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.TextBox tbNutzflaeche;
    }
}
