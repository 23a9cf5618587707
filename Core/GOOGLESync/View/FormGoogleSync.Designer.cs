using System.ComponentModel;
using System.Windows.Forms;
using SharedViews;

namespace GOOGLESync.View
{
    public partial class FormGoogleSync : FormBase
    {
        private System.ComponentModel.IContainer components;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGoogleSync));
            this.paButtons = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnAddToGooge = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.paWork = new System.Windows.Forms.Panel();
            this.gbTermineGoogle = new System.Windows.Forms.GroupBox();
            this.lbTermineGoogle = new System.Windows.Forms.ListBox();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.gbWinchimTermine = new System.Windows.Forms.GroupBox();
            this.lbTermineWinchim = new System.Windows.Forms.ListBox();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.paSettings = new System.Windows.Forms.Panel();
            this.gbSync = new System.Windows.Forms.GroupBox();
            this.lbSync = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.paKalender = new System.Windows.Forms.Panel();
            this.gbGoogleCat = new System.Windows.Forms.GroupBox();
            this.lbGoogle = new System.Windows.Forms.ListBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.gbWinchimCat = new System.Windows.Forms.GroupBox();
            this.lbMitarb = new System.Windows.Forms.ListBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.paButtons.SuspendLayout();
            this.paWork.SuspendLayout();
            this.gbTermineGoogle.SuspendLayout();
            this.gbWinchimTermine.SuspendLayout();
            this.paSettings.SuspendLayout();
            this.gbSync.SuspendLayout();
            this.paKalender.SuspendLayout();
            this.gbGoogleCat.SuspendLayout();
            this.gbWinchimCat.SuspendLayout();
            this.SuspendLayout();
            // 
            // paButtons
            // 
            this.paButtons.Controls.Add(this.btnConnect);
            this.paButtons.Controls.Add(this.lblVersion);
            this.paButtons.Controls.Add(this.button2);
            this.paButtons.Controls.Add(this.button1);
            this.paButtons.Controls.Add(this.btnSync);
            this.paButtons.Controls.Add(this.btnAddToGooge);
            this.paButtons.Controls.Add(this.btnDel);
            this.paButtons.Controls.Add(this.btnCreate);
            this.paButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paButtons.Location = new System.Drawing.Point(0, 452);
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new System.Drawing.Size(641, 59);
            this.paButtons.TabIndex = 16;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblVersion.Location = new System.Drawing.Point(533, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(98, 13);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "Version";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(416, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(53, 41);
            this.button2.TabIndex = 5;
            this.button2.Tag = "Synchronisiert alle Kombinationen";
            this.button2.Text = "Sync All";
            this.toolTip1.SetToolTip(this.button2, "Synchronisiert alle Termine");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(556, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 41);
            this.button1.TabIndex = 4;
            this.button1.Text = "To Winchim";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(356, 6);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(54, 41);
            this.btnSync.TabIndex = 3;
            this.btnSync.Tag = "Synchronisiert die aktuelle Kombination";
            this.btnSync.Text = "Sync";
            this.toolTip1.SetToolTip(this.btnSync, "Synchronisiert die aktuell markierte Kombination");
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnAddToGooge
            // 
            this.btnAddToGooge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAddToGooge.Location = new System.Drawing.Point(475, 6);
            this.btnAddToGooge.Name = "btnAddToGooge";
            this.btnAddToGooge.Size = new System.Drawing.Size(75, 41);
            this.btnAddToGooge.TabIndex = 2;
            this.btnAddToGooge.Text = "To Google";
            this.btnAddToGooge.UseVisualStyleBackColor = true;
            this.btnAddToGooge.Visible = false;
            this.btnAddToGooge.Click += new System.EventHandler(this.btnAddToGooge_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(135, 6);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(139, 41);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "Kombination entfernen";
            this.toolTip1.SetToolTip(this.btnDel, "Entfernt die markierte Verknüpfung und hebt damit die Sync auf");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.BtnDelClick);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(3, 6);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(126, 41);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Kombination erstellen";
            this.toolTip1.SetToolTip(this.btnCreate, "Verknüpft einen Winchim-Mitarbeiter mit einem Google-Kalender");
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.BtnCreateClick);
            // 
            // paWork
            // 
            this.paWork.Controls.Add(this.gbTermineGoogle);
            this.paWork.Controls.Add(this.splitter4);
            this.paWork.Controls.Add(this.gbWinchimTermine);
            this.paWork.Controls.Add(this.splitter3);
            this.paWork.Controls.Add(this.paSettings);
            this.paWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paWork.Location = new System.Drawing.Point(0, 0);
            this.paWork.Name = "paWork";
            this.paWork.Size = new System.Drawing.Size(641, 452);
            this.paWork.TabIndex = 17;
            // 
            // gbTermineGoogle
            // 
            this.gbTermineGoogle.Controls.Add(this.lbTermineGoogle);
            this.gbTermineGoogle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTermineGoogle.Location = new System.Drawing.Point(483, 0);
            this.gbTermineGoogle.Name = "gbTermineGoogle";
            this.gbTermineGoogle.Size = new System.Drawing.Size(158, 452);
            this.gbTermineGoogle.TabIndex = 19;
            this.gbTermineGoogle.TabStop = false;
            this.gbTermineGoogle.Text = "Google Termine";
            // 
            // lbTermineGoogle
            // 
            this.lbTermineGoogle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTermineGoogle.FormattingEnabled = true;
            this.lbTermineGoogle.Location = new System.Drawing.Point(3, 16);
            this.lbTermineGoogle.Name = "lbTermineGoogle";
            this.lbTermineGoogle.Size = new System.Drawing.Size(152, 433);
            this.lbTermineGoogle.TabIndex = 0;
            // 
            // splitter4
            // 
            this.splitter4.Location = new System.Drawing.Point(480, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 452);
            this.splitter4.TabIndex = 18;
            this.splitter4.TabStop = false;
            // 
            // gbWinchimTermine
            // 
            this.gbWinchimTermine.Controls.Add(this.lbTermineWinchim);
            this.gbWinchimTermine.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbWinchimTermine.Location = new System.Drawing.Point(280, 0);
            this.gbWinchimTermine.Name = "gbWinchimTermine";
            this.gbWinchimTermine.Size = new System.Drawing.Size(200, 452);
            this.gbWinchimTermine.TabIndex = 17;
            this.gbWinchimTermine.TabStop = false;
            this.gbWinchimTermine.Text = "Winchim Termine";
            // 
            // lbTermineWinchim
            // 
            this.lbTermineWinchim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTermineWinchim.FormattingEnabled = true;
            this.lbTermineWinchim.Location = new System.Drawing.Point(3, 16);
            this.lbTermineWinchim.Name = "lbTermineWinchim";
            this.lbTermineWinchim.Size = new System.Drawing.Size(194, 433);
            this.lbTermineWinchim.TabIndex = 0;
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(277, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 452);
            this.splitter3.TabIndex = 16;
            this.splitter3.TabStop = false;
            // 
            // paSettings
            // 
            this.paSettings.Controls.Add(this.gbSync);
            this.paSettings.Controls.Add(this.splitter1);
            this.paSettings.Controls.Add(this.paKalender);
            this.paSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.paSettings.Location = new System.Drawing.Point(0, 0);
            this.paSettings.Name = "paSettings";
            this.paSettings.Size = new System.Drawing.Size(277, 452);
            this.paSettings.TabIndex = 15;
            // 
            // gbSync
            // 
            this.gbSync.Controls.Add(this.lbSync);
            this.gbSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSync.Location = new System.Drawing.Point(0, 166);
            this.gbSync.Name = "gbSync";
            this.gbSync.Size = new System.Drawing.Size(277, 286);
            this.gbSync.TabIndex = 9;
            this.gbSync.TabStop = false;
            this.gbSync.Text = "Synchronisationen";
            // 
            // lbSync
            // 
            this.lbSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSync.FormattingEnabled = true;
            this.lbSync.Location = new System.Drawing.Point(3, 16);
            this.lbSync.Name = "lbSync";
            this.lbSync.Size = new System.Drawing.Size(271, 267);
            this.lbSync.TabIndex = 18;
            this.lbSync.SelectedIndexChanged += new System.EventHandler(this.LbSyncSelectedIndexChanged);
            this.lbSync.DoubleClick += new System.EventHandler(this.lbSync_DoubleClick);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 163);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(277, 3);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // paKalender
            // 
            this.paKalender.Controls.Add(this.gbGoogleCat);
            this.paKalender.Controls.Add(this.splitter2);
            this.paKalender.Controls.Add(this.gbWinchimCat);
            this.paKalender.Dock = System.Windows.Forms.DockStyle.Top;
            this.paKalender.Location = new System.Drawing.Point(0, 0);
            this.paKalender.Name = "paKalender";
            this.paKalender.Size = new System.Drawing.Size(277, 163);
            this.paKalender.TabIndex = 7;
            // 
            // gbGoogleCat
            // 
            this.gbGoogleCat.Controls.Add(this.lbGoogle);
            this.gbGoogleCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGoogleCat.Location = new System.Drawing.Point(124, 0);
            this.gbGoogleCat.Name = "gbGoogleCat";
            this.gbGoogleCat.Size = new System.Drawing.Size(153, 163);
            this.gbGoogleCat.TabIndex = 12;
            this.gbGoogleCat.TabStop = false;
            this.gbGoogleCat.Text = "Google";
            // 
            // lbGoogle
            // 
            this.lbGoogle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGoogle.FormattingEnabled = true;
            this.lbGoogle.Location = new System.Drawing.Point(3, 16);
            this.lbGoogle.Name = "lbGoogle";
            this.lbGoogle.Size = new System.Drawing.Size(147, 144);
            this.lbGoogle.TabIndex = 4;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(121, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 163);
            this.splitter2.TabIndex = 11;
            this.splitter2.TabStop = false;
            // 
            // gbWinchimCat
            // 
            this.gbWinchimCat.Controls.Add(this.lbMitarb);
            this.gbWinchimCat.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbWinchimCat.Location = new System.Drawing.Point(0, 0);
            this.gbWinchimCat.Name = "gbWinchimCat";
            this.gbWinchimCat.Size = new System.Drawing.Size(121, 163);
            this.gbWinchimCat.TabIndex = 10;
            this.gbWinchimCat.TabStop = false;
            this.gbWinchimCat.Text = "Mitarbeiter";
            // 
            // lbMitarb
            // 
            this.lbMitarb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMitarb.FormattingEnabled = true;
            this.lbMitarb.Location = new System.Drawing.Point(3, 16);
            this.lbMitarb.Name = "lbMitarb";
            this.lbMitarb.Size = new System.Drawing.Size(115, 144);
            this.lbMitarb.TabIndex = 8;
            // 
            // btnConnect
            // 
            this.btnConnect.BackgroundImage = global::GOOGLESync.View.Properties.Resources.StopGoogle;
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConnect.Location = new System.Drawing.Point(298, 6);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(41, 41);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Tag = "Verbinden mit dem Google-Kalender";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // FormGoogleSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(641, 511);
            this.Controls.Add(this.paWork);
            this.Controls.Add(this.paButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormGoogleSync";
            this.Text = "Google Sync Einstellungen";
            this.Load += new System.EventHandler(this.FormSettingsLoad);
            this.paButtons.ResumeLayout(false);
            this.paWork.ResumeLayout(false);
            this.gbTermineGoogle.ResumeLayout(false);
            this.gbWinchimTermine.ResumeLayout(false);
            this.paSettings.ResumeLayout(false);
            this.gbSync.ResumeLayout(false);
            this.paKalender.ResumeLayout(false);
            this.gbGoogleCat.ResumeLayout(false);
            this.gbWinchimCat.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel paButtons;
        private Button btnDel;
        private Button btnCreate;
        private Panel paWork;
        private GroupBox gbTermineGoogle;
        private ListBox lbTermineGoogle;
        private Splitter splitter4;
        private GroupBox gbWinchimTermine;
        private ListBox lbTermineWinchim;
        private Splitter splitter3;
        private Panel paSettings;
        private GroupBox gbSync;
        private Splitter splitter1;
        private Panel paKalender;
        private GroupBox gbGoogleCat;
        private ListBox lbGoogle;
        private Splitter splitter2;
        private GroupBox gbWinchimCat;
        private ListBox lbMitarb;
        private Button btnAddToGooge;
        private Button btnSync;
        private Button button1;
        private Button button2;
        private ListBox lbSync;
        private Label lblVersion;
        private Button btnConnect;
        private ToolTip toolTip1;
    }
}
