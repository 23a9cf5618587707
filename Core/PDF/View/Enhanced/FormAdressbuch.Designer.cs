using System.Drawing;
using System.Windows.Forms;

namespace PDF.View.Enhanced
{
    partial class FormAdressbuch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private UcAdressbuch ucAdressbuch;
        private UcPerson ucPerson;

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
            btnOk = new Button();
            btnCancel = new Button();
            ucPerson = new UcPerson();
            ucAdressbuch = new UcAdressbuch();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(270, 500);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 25;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.OK;
            btnCancel.Location = new System.Drawing.Point(95, 500);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 29;
            btnCancel.Text = "Abbruch";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // ucPerson
            // 
            ucPerson.Dock = DockStyle.Top;
            ucPerson.Location = new System.Drawing.Point(0, 150);
            ucPerson.Name = "ucPerson";
            ucPerson.Size = new System.Drawing.Size(364, 335);
            ucPerson.TabIndex = 32;
            // 
            // ucAdressbuch
            // 
            ucAdressbuch.Dock = DockStyle.Top;
            ucAdressbuch.Location = new System.Drawing.Point(0, 0);
            ucAdressbuch.Name = "ucAdressbuch";
            ucAdressbuch.Size = new System.Drawing.Size(364, 150);
            ucAdressbuch.TabIndex = 31;
            // 
            // FormAdressbuch
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(364, 531);
            Controls.Add(ucPerson);
            Controls.Add(ucAdressbuch);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            MinimumSize = new System.Drawing.Size(380, 570);
            Name = "FormAdressbuch";
            Text = "Adressdaten bearbeiten";
            ResumeLayout(false);
        }

        #endregion
    }
}
