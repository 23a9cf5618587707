using PDF.Parser.Interfaces;

namespace PDF.View
{
    partial class FieldEditor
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            paData = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            tbRetourscript = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            splitter2 = new System.Windows.Forms.Splitter();
            tbScript = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            paEvent = new System.Windows.Forms.Panel();
            tbEventscript = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            paData.SuspendLayout();
            panel1.SuspendLayout();
            paEvent.SuspendLayout();
            SuspendLayout();
            // 
            // paData
            // 
            paData.Controls.Add(panel1);
            paData.Controls.Add(splitter2);
            paData.Controls.Add(tbScript);
            paData.Controls.Add(label1);
            paData.Dock = System.Windows.Forms.DockStyle.Top;
            paData.Location = new System.Drawing.Point(0, 0);
            paData.Name = "paData";
            paData.Size = new System.Drawing.Size(555, 254);
            paData.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(tbRetourscript);
            panel1.Controls.Add(label2);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 111);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(555, 143);
            panel1.TabIndex = 6;
            // 
            // tbRetourscript
            // 
            tbRetourscript.Dock = System.Windows.Forms.DockStyle.Fill;
            tbRetourscript.Location = new System.Drawing.Point(0, 13);
            tbRetourscript.Multiline = true;
            tbRetourscript.Name = "tbRetourscript";
            tbRetourscript.Size = new System.Drawing.Size(555, 130);
            tbRetourscript.TabIndex = 6;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = System.Windows.Forms.DockStyle.Top;
            label2.Location = new System.Drawing.Point(0, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(92, 13);
            label2.TabIndex = 5;
            label2.Text = "Rückschreibskript";
            // 
            // splitter2
            // 
            splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            splitter2.Location = new System.Drawing.Point(0, 108);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(555, 3);
            splitter2.TabIndex = 5;
            splitter2.TabStop = false;
            // 
            // tbScript
            // 
            tbScript.Dock = System.Windows.Forms.DockStyle.Top;
            tbScript.Location = new System.Drawing.Point(0, 13);
            tbScript.Multiline = true;
            tbScript.Name = "tbScript";
            tbScript.Size = new System.Drawing.Size(555, 95);
            tbScript.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(34, 13);
            label1.TabIndex = 0;
            label1.Text = "Skript";
            // 
            // paEvent
            // 
            paEvent.Controls.Add(tbEventscript);
            paEvent.Controls.Add(label3);
            paEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            paEvent.Location = new System.Drawing.Point(0, 254);
            paEvent.Name = "paEvent";
            paEvent.Size = new System.Drawing.Size(555, 240);
            paEvent.TabIndex = 7;
            // 
            // tbEventscript
            // 
            tbEventscript.Dock = System.Windows.Forms.DockStyle.Fill;
            tbEventscript.Location = new System.Drawing.Point(0, 13);
            tbEventscript.Multiline = true;
            tbEventscript.Name = "tbEventscript";
            tbEventscript.Size = new System.Drawing.Size(555, 227);
            tbEventscript.TabIndex = 8;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = System.Windows.Forms.DockStyle.Top;
            label3.Location = new System.Drawing.Point(0, 0);
            label3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(69, 13);
            label3.TabIndex = 7;
            label3.Text = "Ereignisskript";
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            splitter1.Location = new System.Drawing.Point(0, 254);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(555, 2);
            splitter1.TabIndex = 8;
            splitter1.TabStop = false;
            // 
            // FieldEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitter1);
            Controls.Add(paEvent);
            Controls.Add(paData);
            Name = "FieldEditor";
            Size = new System.Drawing.Size(555, 494);
            paData.ResumeLayout(false);
            paData.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            paEvent.ResumeLayout(false);
            paEvent.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel paData;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.TextBox tbScript;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbRetourscript;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel paEvent;
        private System.Windows.Forms.TextBox tbEventscript;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Splitter splitter1;
    }
}
