using SOLRITO.View.Properties;

namespace SOLRITO.View
{
    partial class FormAdressCheck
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
            pictNewerWinchim = new System.Windows.Forms.PictureBox();
            lbLastSync = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            btnNichtUebernehmen = new System.Windows.Forms.Button();
            lbOrt = new System.Windows.Forms.Label();
            lbPlz = new System.Windows.Forms.Label();
            lbAdresse = new System.Windows.Forms.Label();
            lbName2 = new System.Windows.Forms.Label();
            lbName1 = new System.Windows.Forms.Label();
            lbAnrede = new System.Windows.Forms.Label();
            LbObjekt = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            panel2 = new System.Windows.Forms.Panel();
            lbSolritoOrt = new System.Windows.Forms.Label();
            lbSolritoPlz = new System.Windows.Forms.Label();
            lbSolritoAdresse = new System.Windows.Forms.Label();
            lbSolritoName2 = new System.Windows.Forms.Label();
            lbSolritoName = new System.Windows.Forms.Label();
            lbSolritoAnrede = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            lbAktDatum = new System.Windows.Forms.Label();
            lbAktName = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            pictNewerSolrito = new System.Windows.Forms.PictureBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            lbChangeTyp = new System.Windows.Forms.Label();
            lbAktInfo = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictNewerWinchim).BeginInit();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictNewerSolrito).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(pictNewerWinchim);
            panel1.Controls.Add(lbLastSync);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(btnNichtUebernehmen);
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
            panel1.Size = new System.Drawing.Size(257, 291);
            panel1.TabIndex = 1;
            // 
            // pictNewerWinchim
            // 
            pictNewerWinchim.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pictNewerWinchim.Image = Resources.exclamationmarkgreen;
            pictNewerWinchim.Location = new System.Drawing.Point(157, 250);
            pictNewerWinchim.Name = "pictNewerWinchim";
            pictNewerWinchim.Size = new System.Drawing.Size(31, 33);
            pictNewerWinchim.TabIndex = 24;
            pictNewerWinchim.TabStop = false;
            pictNewerWinchim.Visible = false;
            toolTip1.SetToolTip(pictNewerWinchim, "Version in Winchim scheint neuer zu sein!");
            // 
            // lbLastSync
            // 
            lbLastSync.AutoSize = true;
            lbLastSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbLastSync.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            lbLastSync.Location = new System.Drawing.Point(108, 77);
            lbLastSync.Name = "lbLastSync";
            lbLastSync.Size = new System.Drawing.Size(43, 13);
            lbLastSync.TabIndex = 23;
            lbLastSync.Text = "Datum";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(14, 77);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(66, 13);
            label4.TabIndex = 22;
            label4.Text = "Letzte Sync:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(13, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(76, 20);
            label3.TabIndex = 21;
            label3.Text = "Winchim";
            // 
            // btnNichtUebernehmen
            // 
            btnNichtUebernehmen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnNichtUebernehmen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnNichtUebernehmen.Image = Resources.Logo_Winchim_24;
            btnNichtUebernehmen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNichtUebernehmen.Location = new System.Drawing.Point(17, 247);
            btnNichtUebernehmen.Name = "btnNichtUebernehmen";
            btnNichtUebernehmen.Size = new System.Drawing.Size(134, 36);
            btnNichtUebernehmen.TabIndex = 20;
            btnNichtUebernehmen.Text = "Adresse ist korrekt";
            btnNichtUebernehmen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnNichtUebernehmen, "Adresse aus Winchim ist korrekt und wird in die Heizungsdatenbank übernommen");
            btnNichtUebernehmen.UseVisualStyleBackColor = true;
            btnNichtUebernehmen.Click += btnTakeWinchimClick;
            // 
            // lbOrt
            // 
            lbOrt.AutoSize = true;
            lbOrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbOrt.Location = new System.Drawing.Point(56, 210);
            lbOrt.Name = "lbOrt";
            lbOrt.Size = new System.Drawing.Size(24, 13);
            lbOrt.TabIndex = 16;
            lbOrt.Text = "Ort";
            // 
            // lbPlz
            // 
            lbPlz.AutoSize = true;
            lbPlz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbPlz.Location = new System.Drawing.Point(15, 210);
            lbPlz.Name = "lbPlz";
            lbPlz.Size = new System.Drawing.Size(24, 13);
            lbPlz.TabIndex = 15;
            lbPlz.Text = "Plz";
            // 
            // lbAdresse
            // 
            lbAdresse.AutoSize = true;
            lbAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAdresse.Location = new System.Drawing.Point(14, 188);
            lbAdresse.Name = "lbAdresse";
            lbAdresse.Size = new System.Drawing.Size(52, 13);
            lbAdresse.TabIndex = 14;
            lbAdresse.Text = "Adresse";
            // 
            // lbName2
            // 
            lbName2.AutoSize = true;
            lbName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbName2.Location = new System.Drawing.Point(14, 165);
            lbName2.Name = "lbName2";
            lbName2.Size = new System.Drawing.Size(46, 13);
            lbName2.TabIndex = 13;
            lbName2.Text = "Name2";
            // 
            // lbName1
            // 
            lbName1.AutoSize = true;
            lbName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbName1.Location = new System.Drawing.Point(14, 142);
            lbName1.Name = "lbName1";
            lbName1.Size = new System.Drawing.Size(39, 13);
            lbName1.TabIndex = 12;
            lbName1.Text = "Name";
            // 
            // lbAnrede
            // 
            lbAnrede.AutoSize = true;
            lbAnrede.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAnrede.Location = new System.Drawing.Point(14, 118);
            lbAnrede.Name = "lbAnrede";
            lbAnrede.Size = new System.Drawing.Size(47, 13);
            lbAnrede.TabIndex = 11;
            lbAnrede.Text = "Anrede";
            // 
            // LbObjekt
            // 
            LbObjekt.AutoSize = true;
            LbObjekt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LbObjekt.Location = new System.Drawing.Point(114, 14);
            LbObjekt.Name = "LbObjekt";
            LbObjekt.Size = new System.Drawing.Size(55, 13);
            LbObjekt.TabIndex = 10;
            LbObjekt.Text = "Objektnr";
            // 
            // splitter1
            // 
            splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitter1.Location = new System.Drawing.Point(257, 0);
            splitter1.Margin = new System.Windows.Forms.Padding(1);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(2, 291);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(lbAktInfo);
            panel2.Controls.Add(lbChangeTyp);
            panel2.Controls.Add(lbSolritoOrt);
            panel2.Controls.Add(lbSolritoPlz);
            panel2.Controls.Add(lbSolritoAdresse);
            panel2.Controls.Add(lbSolritoName2);
            panel2.Controls.Add(lbSolritoName);
            panel2.Controls.Add(lbSolritoAnrede);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(lbAktDatum);
            panel2.Controls.Add(lbAktName);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(panel3);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(259, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(338, 291);
            panel2.TabIndex = 3;
            // 
            // lbSolritoOrt
            // 
            lbSolritoOrt.AutoSize = true;
            lbSolritoOrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbSolritoOrt.Location = new System.Drawing.Point(48, 210);
            lbSolritoOrt.Name = "lbSolritoOrt";
            lbSolritoOrt.Size = new System.Drawing.Size(24, 13);
            lbSolritoOrt.TabIndex = 23;
            lbSolritoOrt.Text = "Ort";
            // 
            // lbSolritoPlz
            // 
            lbSolritoPlz.AutoSize = true;
            lbSolritoPlz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbSolritoPlz.Location = new System.Drawing.Point(7, 210);
            lbSolritoPlz.Name = "lbSolritoPlz";
            lbSolritoPlz.Size = new System.Drawing.Size(24, 13);
            lbSolritoPlz.TabIndex = 22;
            lbSolritoPlz.Text = "Plz";
            // 
            // lbSolritoAdresse
            // 
            lbSolritoAdresse.AutoSize = true;
            lbSolritoAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbSolritoAdresse.Location = new System.Drawing.Point(6, 188);
            lbSolritoAdresse.Name = "lbSolritoAdresse";
            lbSolritoAdresse.Size = new System.Drawing.Size(52, 13);
            lbSolritoAdresse.TabIndex = 21;
            lbSolritoAdresse.Text = "Adresse";
            // 
            // lbSolritoName2
            // 
            lbSolritoName2.AutoSize = true;
            lbSolritoName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbSolritoName2.Location = new System.Drawing.Point(6, 165);
            lbSolritoName2.Name = "lbSolritoName2";
            lbSolritoName2.Size = new System.Drawing.Size(46, 13);
            lbSolritoName2.TabIndex = 20;
            lbSolritoName2.Text = "Name2";
            // 
            // lbSolritoName
            // 
            lbSolritoName.AutoSize = true;
            lbSolritoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbSolritoName.Location = new System.Drawing.Point(6, 142);
            lbSolritoName.Name = "lbSolritoName";
            lbSolritoName.Size = new System.Drawing.Size(39, 13);
            lbSolritoName.TabIndex = 19;
            lbSolritoName.Text = "Name";
            // 
            // lbSolritoAnrede
            // 
            lbSolritoAnrede.AutoSize = true;
            lbSolritoAnrede.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbSolritoAnrede.Location = new System.Drawing.Point(6, 118);
            lbSolritoAnrede.Name = "lbSolritoAnrede";
            lbSolritoAnrede.Size = new System.Drawing.Size(47, 13);
            lbSolritoAnrede.TabIndex = 18;
            lbSolritoAnrede.Text = "Anrede";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 77);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 13);
            label2.TabIndex = 17;
            label2.Text = "Änderungsdatum:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 51);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(86, 13);
            label5.TabIndex = 16;
            label5.Text = "Änderung durch:";
            // 
            // lbAktDatum
            // 
            lbAktDatum.AutoSize = true;
            lbAktDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAktDatum.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            lbAktDatum.Location = new System.Drawing.Point(98, 77);
            lbAktDatum.Name = "lbAktDatum";
            lbAktDatum.Size = new System.Drawing.Size(43, 13);
            lbAktDatum.TabIndex = 15;
            lbAktDatum.Text = "Datum";
            // 
            // lbAktName
            // 
            lbAktName.AutoSize = true;
            lbAktName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAktName.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            lbAktName.Location = new System.Drawing.Point(98, 51);
            lbAktName.Name = "lbAktName";
            lbAktName.Size = new System.Drawing.Size(97, 13);
            lbAktName.TabIndex = 13;
            lbAktName.Text = "Änderungsname";
            // 
            // panel4
            // 
            panel4.Controls.Add(label1);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(338, 36);
            panel4.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(6, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(169, 20);
            label1.TabIndex = 2;
            label1.Text = "Heizungsdatenbank";
            // 
            // panel3
            // 
            panel3.Controls.Add(pictNewerSolrito);
            panel3.Controls.Add(btnCancel);
            panel3.Controls.Add(btnOk);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 241);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(338, 50);
            panel3.TabIndex = 0;
            // 
            // pictNewerSolrito
            // 
            pictNewerSolrito.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pictNewerSolrito.Image = Resources.exclamationmarkgreen;
            pictNewerSolrito.Location = new System.Drawing.Point(156, 6);
            pictNewerSolrito.Name = "pictNewerSolrito";
            pictNewerSolrito.Size = new System.Drawing.Size(31, 34);
            pictNewerSolrito.TabIndex = 3;
            pictNewerSolrito.TabStop = false;
            pictNewerSolrito.Visible = false;
            toolTip1.SetToolTip(pictNewerSolrito, "Version in der Heizungsdatenbank ist neuer!");
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnCancel.Image = Resources.BtnCancel;
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.Location = new System.Drawing.Point(240, 6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(87, 36);
            btnCancel.TabIndex = 18;
            btnCancel.Text = "Abbruch";
            btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnCancel, "Abbruch der Synchronisation für diese Feuerstätte");
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnOk.Image = Resources.SOLRITO;
            btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOk.Location = new System.Drawing.Point(9, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(141, 36);
            btnOk.TabIndex = 4;
            btnOk.Text = "Adresse ist korrekt";
            btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(btnOk, "Übernimmt die Änderungen aus der Heizungsdatenbank ins Winchim");
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnTakeSolritoClick;
            // 
            // lbChangeTyp
            // 
            lbChangeTyp.AutoSize = true;
            lbChangeTyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbChangeTyp.ForeColor = System.Drawing.Color.Red;
            lbChangeTyp.Location = new System.Drawing.Point(227, 77);
            lbChangeTyp.Name = "lbChangeTyp";
            lbChangeTyp.Size = new System.Drawing.Size(124, 13);
            lbChangeTyp.TabIndex = 24;
            lbChangeTyp.Text = "Eigentümer/Verfüger";
            // 
            // lbAktInfo
            // 
            lbAktInfo.AutoSize = true;
            lbAktInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAktInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            lbAktInfo.Location = new System.Drawing.Point(202, 77);
            lbAktInfo.Name = "lbAktInfo";
            lbAktInfo.Size = new System.Drawing.Size(19, 13);
            lbAktInfo.TabIndex = 25;
            lbAktInfo.Text = "an";
            // 
            // FormAdressCheck
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(597, 291);
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "FormAdressCheck";
            Text = "Adressänderung durch SOLRITO";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictNewerWinchim).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictNewerSolrito).EndInit();
            ResumeLayout(false);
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
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip toolTip1; private System.Windows.Forms.Label lbAktDatum;
        private System.Windows.Forms.Label lbAktName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbSolritoOrt;
        private System.Windows.Forms.Label lbSolritoPlz;
        private System.Windows.Forms.Label lbSolritoAdresse;
        private System.Windows.Forms.Label lbSolritoName2;
        private System.Windows.Forms.Label lbSolritoName;
        private System.Windows.Forms.Label lbSolritoAnrede;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNichtUebernehmen;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbLastSync;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictNewerSolrito;
        private System.Windows.Forms.PictureBox pictNewerWinchim;
        private System.Windows.Forms.Label lbAktInfo;
        private System.Windows.Forms.Label lbChangeTyp;
    }
}
