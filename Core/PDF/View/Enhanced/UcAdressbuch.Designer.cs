namespace PDF.View.Enhanced;

partial class UcAdressbuch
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
#pragma warning disable A1102 // Do not change this without good reason => Designer relevant ...
		tbKennung = new TextBox();
		tbKategorie = new ComboBox();
		label1 = new Label();
		lbAnrede = new Label();
		label2 = new Label();
		cbMitarbeiter = new CheckBox();
		cbPruefer = new CheckBox();
		cbFanghersteller = new CheckBox();
		cbInstallateur = new CheckBox();
		cbBehoerde = new CheckBox();
		cbLieferant = new CheckBox();
		cbGasversorger = new CheckBox();
		SuspendLayout();
		// 
		// tbKennung
		// 
		tbKennung.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		tbKennung.Location = new Point(67, 12);
		tbKennung.Name = "tbKennung";
		tbKennung.Size = new Size(265, 20);
		tbKennung.TabIndex = 30;
		tbKennung.Text = "tbKennung";
		// 
		// tbKategorie
		// 
		tbKategorie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		tbKategorie.Location = new Point(67, 42);
		tbKategorie.Name = "tbKategorie";
		tbKategorie.Size = new Size(265, 21);
		tbKategorie.Sorted = true;
		tbKategorie.TabIndex = 29;
		// 
		// label1
		// 
		label1.AutoSize = true;
		label1.Location = new Point(11, 45);
		label1.Name = "label1";
		label1.Size = new Size(52, 13);
		label1.TabIndex = 32;
		label1.Text = "Kategorie";
		// 
		// lbAnrede
		// 
		lbAnrede.AutoSize = true;
		lbAnrede.Location = new Point(11, 15);
		lbAnrede.Name = "lbAnrede";
		lbAnrede.Size = new Size(50, 13);
		lbAnrede.TabIndex = 31;
		lbAnrede.Text = "Kennung";
		// 
		// label2
		// 
		label2.AutoSize = true;
		label2.Location = new Point(11, 80);
		label2.Name = "label2";
		label2.Size = new Size(25, 13);
		label2.TabIndex = 33;
		label2.Text = "Typ";
		// 
		// cbMitarbeiter
		// 
		cbMitarbeiter.AutoSize = true;
		cbMitarbeiter.Location = new Point(67, 80);
		cbMitarbeiter.Name = "cbMitarbeiter";
		cbMitarbeiter.Size = new Size(75, 17);
		cbMitarbeiter.TabIndex = 34;
		cbMitarbeiter.Text = "Mitarbeiter";
		cbMitarbeiter.UseVisualStyleBackColor = true;
		// 
		// cbPruefer
		// 
		cbPruefer.AutoSize = true;
		cbPruefer.Location = new Point(67, 103);
		cbPruefer.Name = "cbPruefer";
		cbPruefer.Size = new Size(54, 17);
		cbPruefer.TabIndex = 35;
		cbPruefer.Text = "Prüfer";
		cbPruefer.UseVisualStyleBackColor = true;
		// 
		// cbFanghersteller
		// 
		cbFanghersteller.AutoSize = true;
		cbFanghersteller.Location = new Point(148, 103);
		cbFanghersteller.Name = "cbFanghersteller";
		cbFanghersteller.Size = new Size(92, 17);
		cbFanghersteller.TabIndex = 37;
		cbFanghersteller.Text = "Fanghersteller";
		cbFanghersteller.UseVisualStyleBackColor = true;
		// 
		// cbInstallateur
		// 
		cbInstallateur.AutoSize = true;
		cbInstallateur.Location = new Point(148, 80);
		cbInstallateur.Name = "cbInstallateur";
		cbInstallateur.Size = new Size(77, 17);
		cbInstallateur.TabIndex = 36;
		cbInstallateur.Text = "Installateur";
		cbInstallateur.UseVisualStyleBackColor = true;
		// 
		// cbBehoerde
		// 
		cbBehoerde.AutoSize = true;
		cbBehoerde.Location = new Point(243, 103);
		cbBehoerde.Name = "cbBehoerde";
		cbBehoerde.Size = new Size(66, 17);
		cbBehoerde.TabIndex = 39;
		cbBehoerde.Text = "Behörde";
		cbBehoerde.UseVisualStyleBackColor = true;
		// 
		// cbLieferant
		// 
		cbLieferant.AutoSize = true;
		cbLieferant.Location = new Point(243, 80);
		cbLieferant.Name = "cbLieferant";
		cbLieferant.Size = new Size(67, 17);
		cbLieferant.TabIndex = 38;
		cbLieferant.Text = "Lieferant";
		cbLieferant.UseVisualStyleBackColor = true;
		// 
		// cbGasversorger
		// 
		cbGasversorger.AutoSize = true;
		cbGasversorger.Location = new Point(243, 126);
		cbGasversorger.Name = "cbGasversorger";
		cbGasversorger.Size = new Size(89, 17);
		cbGasversorger.TabIndex = 40;
		cbGasversorger.Text = "Gasversorger";
		cbGasversorger.UseVisualStyleBackColor = true;
		// 
		// UcAdressbuch
		// 
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(cbGasversorger);
		Controls.Add(cbBehoerde);
		Controls.Add(cbLieferant);
		Controls.Add(cbFanghersteller);
		Controls.Add(cbInstallateur);
		Controls.Add(cbPruefer);
		Controls.Add(cbMitarbeiter);
		Controls.Add(label2);
		Controls.Add(label1);
		Controls.Add(lbAnrede);
		Controls.Add(tbKennung);
		Controls.Add(tbKategorie);
		Name = "UcAdressbuch";
		Size = new Size(347, 154);
		ResumeLayout(false);
		PerformLayout();
#pragma warning restore A1102
	}

	#endregion
	private System.Windows.Forms.TextBox tbKennung;
	private System.Windows.Forms.ComboBox tbKategorie;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label lbAnrede;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.CheckBox cbMitarbeiter;
	private System.Windows.Forms.CheckBox cbPruefer;
	private System.Windows.Forms.CheckBox cbFanghersteller;
	private System.Windows.Forms.CheckBox cbInstallateur;
	private System.Windows.Forms.CheckBox cbBehoerde;
	private System.Windows.Forms.CheckBox cbLieferant;
	private System.Windows.Forms.CheckBox cbGasversorger;
}
