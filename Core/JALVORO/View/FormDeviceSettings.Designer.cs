namespace JALVORO.View
{
    partial class FormDeviceSettings
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbTarifFilternr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbWert = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFotoQualitaet = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPlanleistung = new System.Windows.Forms.CheckBox();
            this.cbBarinkasso = new System.Windows.Forms.CheckBox();
            this.cbLieferschein = new System.Windows.Forms.CheckBox();
            this.cbLeistungChange = new System.Windows.Forms.CheckBox();
            this.cbAdressChange = new System.Windows.Forms.CheckBox();
            this.cbPreisEdit = new System.Windows.Forms.CheckBox();
            this.cbPreisShow = new System.Windows.Forms.CheckBox();
            this.cbPreiseBrutto = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbDeviceInfo = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbFotoQualitaet)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbTarifFilternr
            // 
            this.tbTarifFilternr.Location = new System.Drawing.Point(19, 124);
            this.tbTarifFilternr.Name = "tbTarifFilternr";
            this.tbTarifFilternr.Size = new System.Drawing.Size(267, 20);
            this.tbTarifFilternr.TabIndex = 24;
            this.toolTip1.SetToolTip(this.tbTarifFilternr, "Filternummern mit Komma getrennt eingeben");
            this.tbTarifFilternr.Validating += new System.ComponentModel.CancelEventHandler(this.tbTarifFilternr_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Freigeschaltete Tarife (nach FilternNr)";
            // 
            // lbWert
            // 
            this.lbWert.AutoSize = true;
            this.lbWert.Location = new System.Drawing.Point(224, 32);
            this.lbWert.Name = "lbWert";
            this.lbWert.Size = new System.Drawing.Size(0, 13);
            this.lbWert.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Fotoqualität";
            // 
            // tbFotoQualitaet
            // 
            this.tbFotoQualitaet.Location = new System.Drawing.Point(11, 55);
            this.tbFotoQualitaet.Maximum = 100;
            this.tbFotoQualitaet.Name = "tbFotoQualitaet";
            this.tbFotoQualitaet.Size = new System.Drawing.Size(275, 45);
            this.tbFotoQualitaet.TabIndex = 20;
            this.tbFotoQualitaet.Value = 80;
            this.tbFotoQualitaet.ValueChanged += new System.EventHandler(this.tbFotoQualitaet_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPlanleistung);
            this.groupBox1.Controls.Add(this.cbBarinkasso);
            this.groupBox1.Controls.Add(this.cbLieferschein);
            this.groupBox1.Controls.Add(this.cbLeistungChange);
            this.groupBox1.Controls.Add(this.cbAdressChange);
            this.groupBox1.Controls.Add(this.cbPreisEdit);
            this.groupBox1.Controls.Add(this.cbPreisShow);
            this.groupBox1.Location = new System.Drawing.Point(19, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 216);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Berechtigungen ";
            // 
            // cbPlanleistung
            // 
            this.cbPlanleistung.AutoSize = true;
            this.cbPlanleistung.Location = new System.Drawing.Point(6, 172);
            this.cbPlanleistung.Name = "cbPlanleistung";
            this.cbPlanleistung.Size = new System.Drawing.Size(207, 17);
            this.cbPlanleistung.TabIndex = 24;
            this.cbPlanleistung.Text = "Planleistungen verbergen (Folgejahre!)";
            this.cbPlanleistung.UseVisualStyleBackColor = true;
            // 
            // cbBarinkasso
            // 
            this.cbBarinkasso.AutoSize = true;
            this.cbBarinkasso.Location = new System.Drawing.Point(7, 19);
            this.cbBarinkasso.Name = "cbBarinkasso";
            this.cbBarinkasso.Size = new System.Drawing.Size(240, 17);
            this.cbBarinkasso.TabIndex = 23;
            this.cbBarinkasso.Text = "Barinkasso ohne Registrierkassa ermöglichen";
            this.cbBarinkasso.UseVisualStyleBackColor = true;
            // 
            // cbLieferschein
            // 
            this.cbLieferschein.AutoSize = true;
            this.cbLieferschein.Location = new System.Drawing.Point(7, 95);
            this.cbLieferschein.Name = "cbLieferschein";
            this.cbLieferschein.Size = new System.Drawing.Size(210, 17);
            this.cbLieferschein.TabIndex = 22;
            this.cbLieferschein.Text = "Nur Lieferscheinpositionen ohne Preise";
            this.cbLieferschein.UseVisualStyleBackColor = true;
            // 
            // cbLeistungChange
            // 
            this.cbLeistungChange.AutoSize = true;
            this.cbLeistungChange.Location = new System.Drawing.Point(6, 149);
            this.cbLeistungChange.Name = "cbLeistungChange";
            this.cbLeistungChange.Size = new System.Drawing.Size(172, 17);
            this.cbLeistungChange.TabIndex = 21;
            this.cbLeistungChange.Text = "Leistungsänderungen zulassen";
            this.cbLeistungChange.UseVisualStyleBackColor = true;
            // 
            // cbAdressChange
            // 
            this.cbAdressChange.AutoSize = true;
            this.cbAdressChange.Location = new System.Drawing.Point(6, 126);
            this.cbAdressChange.Name = "cbAdressChange";
            this.cbAdressChange.Size = new System.Drawing.Size(159, 17);
            this.cbAdressChange.TabIndex = 20;
            this.cbAdressChange.Text = "Adressänderungen zulassen";
            this.cbAdressChange.UseVisualStyleBackColor = true;
            // 
            // cbPreisEdit
            // 
            this.cbPreisEdit.AutoSize = true;
            this.cbPreisEdit.Location = new System.Drawing.Point(7, 72);
            this.cbPreisEdit.Name = "cbPreisEdit";
            this.cbPreisEdit.Size = new System.Drawing.Size(108, 17);
            this.cbPreisEdit.TabIndex = 19;
            this.cbPreisEdit.Text = "Preise bearbeiten";
            this.cbPreisEdit.UseVisualStyleBackColor = true;
            // 
            // cbPreisShow
            // 
            this.cbPreisShow.AutoSize = true;
            this.cbPreisShow.Location = new System.Drawing.Point(7, 49);
            this.cbPreisShow.Name = "cbPreisShow";
            this.cbPreisShow.Size = new System.Drawing.Size(101, 17);
            this.cbPreisShow.TabIndex = 18;
            this.cbPreisShow.Text = "Preise anzeigen";
            this.cbPreisShow.UseVisualStyleBackColor = true;
            // 
            // cbPreiseBrutto
            // 
            this.cbPreiseBrutto.AutoSize = true;
            this.cbPreiseBrutto.Location = new System.Drawing.Point(19, 12);
            this.cbPreiseBrutto.Name = "cbPreiseBrutto";
            this.cbPreiseBrutto.Size = new System.Drawing.Size(85, 17);
            this.cbPreiseBrutto.TabIndex = 16;
            this.cbPreiseBrutto.Text = "Preise brutto";
            this.cbPreiseBrutto.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(209, 458);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbDeviceInfo
            // 
            this.lbDeviceInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lbDeviceInfo.Enabled = false;
            this.lbDeviceInfo.FormattingEnabled = true;
            this.lbDeviceInfo.Location = new System.Drawing.Point(19, 386);
            this.lbDeviceInfo.Name = "lbDeviceInfo";
            this.lbDeviceInfo.Size = new System.Drawing.Size(181, 95);
            this.lbDeviceInfo.TabIndex = 25;
            // 
            // FormDeviceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(296, 493);
            this.Controls.Add(this.lbDeviceInfo);
            this.Controls.Add(this.tbTarifFilternr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbWert);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFotoQualitaet);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbPreiseBrutto);
            this.Controls.Add(this.btnOk);
            this.Name = "FormDeviceSettings";
            this.Text = "Gerätespezifische Einstellungen";
            this.Shown += new System.EventHandler(this.FormDeviceSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbFotoQualitaet)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox cbPreiseBrutto;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbPreisEdit;
        private System.Windows.Forms.CheckBox cbPreisShow;
        private System.Windows.Forms.TrackBar tbFotoQualitaet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbWert;
        private System.Windows.Forms.CheckBox cbLeistungChange;
        private System.Windows.Forms.CheckBox cbAdressChange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbTarifFilternr;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbLieferschein;
        private System.Windows.Forms.CheckBox cbBarinkasso;
        private System.Windows.Forms.ListBox lbDeviceInfo;
        private System.Windows.Forms.CheckBox cbPlanleistung;
    }
}
