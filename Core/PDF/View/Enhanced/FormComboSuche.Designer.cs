namespace PDF.View.Enhanced
{
    partial class FormComboSuche
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbSuche;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ListBox lbSuche;
        private System.Windows.Forms.Button btnNeu;
        private System.Windows.Forms.Button btnEdit;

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
            tbSuche = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            btnEdit = new System.Windows.Forms.Button();
            btnNeu = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            lbSuche = new System.Windows.Forms.ListBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tbSuche
            // 
            tbSuche.Dock = System.Windows.Forms.DockStyle.Top;
            tbSuche.Location = new System.Drawing.Point(0, 0);
            tbSuche.Name = "tbSuche";
            tbSuche.Size = new System.Drawing.Size(364, 20);
            tbSuche.TabIndex = 31;
            tbSuche.TextChanged += tbSuche_TextChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnEdit);
            panel1.Controls.Add(btnNeu);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOk);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 310);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(364, 51);
            panel1.TabIndex = 32;
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(93, 13);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(75, 23);
            btnEdit.TabIndex = 33;
            btnEdit.Text = "Bearbeiten";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // btnNeu
            // 
            btnNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnNeu.Location = new System.Drawing.Point(12, 13);
            btnNeu.Name = "btnNeu";
            btnNeu.Size = new System.Drawing.Size(75, 23);
            btnNeu.TabIndex = 32;
            btnNeu.Text = "Neu";
            btnNeu.UseVisualStyleBackColor = true;
            btnNeu.Click += btnNeu_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnCancel.Location = new System.Drawing.Point(185, 13);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 31;
            btnCancel.Text = "Abbruch";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(266, 13);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 30;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // lbSuche
            // 
            lbSuche.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSuche.FormattingEnabled = true;
            lbSuche.Location = new System.Drawing.Point(0, 20);
            lbSuche.Name = "lbSuche";
            lbSuche.Size = new System.Drawing.Size(364, 290);
            lbSuche.TabIndex = 33;
            lbSuche.SelectedValueChanged += lbSuche_SelectedValueChanged;
            lbSuche.DoubleClick += btnOk_Click;
            // 
            // FormComboSuche
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(364, 361);
            Controls.Add(lbSuche);
            Controls.Add(tbSuche);
            Controls.Add(panel1);
            MinimumSize = new System.Drawing.Size(370, 200);
            Name = "FormComboSuche";
            Text = "Liste durchsuchen";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
