namespace PDF.View.Enhanced
{
    partial class UcPartei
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbTuer = new System.Windows.Forms.TextBox();
            this.lbAnrede = new System.Windows.Forms.Label();
            this.tbStiege = new System.Windows.Forms.TextBox();
            this.tbGeschoss = new System.Windows.Forms.TextBox();
            this.tbLfdNr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbTuer
            // 
            this.tbTuer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.tbTuer.Location = new System.Drawing.Point(255, 32);
            this.tbTuer.Name = "tbTuer";
            this.tbTuer.Size = new System.Drawing.Size(79, 20);
            this.tbTuer.TabIndex = 30;
            this.tbTuer.Text = "tbTuer";
            // 
            // lbAnrede
            // 
            this.lbAnrede.AutoSize = true;
            this.lbAnrede.Location = new System.Drawing.Point(11, 35);
            this.lbAnrede.Name = "lbAnrede";
            this.lbAnrede.Size = new System.Drawing.Size(110, 13);
            this.lbAnrede.TabIndex = 31;
            this.lbAnrede.Text = "Stiege/Geschoss/Tür";
            // 
            // tbStiege
            // 
            this.tbStiege.Location = new System.Drawing.Point(127, 32);
            this.tbStiege.Name = "tbStiege";
            this.tbStiege.Size = new System.Drawing.Size(59, 20);
            this.tbStiege.TabIndex = 41;
            this.tbStiege.Text = "tbStiege";
            // 
            // tbGeschoss
            // 
            this.tbGeschoss.Location = new System.Drawing.Point(190, 32);
            this.tbGeschoss.Name = "tbGeschoss";
            this.tbGeschoss.Size = new System.Drawing.Size(61, 20);
            this.tbGeschoss.TabIndex = 42;
            this.tbGeschoss.Text = "tbGeschoss";
            // 
            // tbLfdNr
            // 
            this.tbLfdNr.Location = new System.Drawing.Point(127, 6);
            this.tbLfdNr.Name = "tbLfdNr";
            this.tbLfdNr.Size = new System.Drawing.Size(59, 20);
            this.tbLfdNr.TabIndex = 44;
            this.tbLfdNr.Text = "tbLfdNr";
            this.tbLfdNr.TextChanged += new System.EventHandler(this.tbLfdNr_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Lfd. Nr.";
            // 
            // UcPartei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLfdNr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbGeschoss);
            this.Controls.Add(this.tbStiege);
            this.Controls.Add(this.lbAnrede);
            this.Controls.Add(this.tbTuer);
            this.Name = "UcPartei";
            this.Size = new System.Drawing.Size(349, 59);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbTuer;
        private System.Windows.Forms.Label lbAnrede;
        private System.Windows.Forms.TextBox tbStiege;
        private System.Windows.Forms.TextBox tbGeschoss;
        private System.Windows.Forms.TextBox tbLfdNr;
        private System.Windows.Forms.Label label1;
    }
}
