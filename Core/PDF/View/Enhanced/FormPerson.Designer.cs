namespace PDF.View.Enhanced;

partial class FormPerson
{
	/// <summary>
	///  Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	///  Clean up any resources being used.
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

	#pragma warning disable A1103
	/// <summary>
	///  Required method for Designer support - do not modify
	///  the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		ucPerson = new UcPerson();
		btnCancel = new Button();
		btnOk = new Button();
		SuspendLayout();
		// 
		// ucPerson
		// 
		ucPerson.Dock = DockStyle.Top;
		ucPerson.Location = new Point(0, 0);
		ucPerson.Name = "ucPerson";
		ucPerson.Size = new Size(364, 335);
		ucPerson.TabIndex = 30;
		// 
		// btnCancel
		// 
		btnCancel.Anchor = AnchorStyles.Bottom;
		btnCancel.DialogResult = DialogResult.OK;
		btnCancel.Location = new Point(102, 341);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(75, 23);
		btnCancel.TabIndex = 32;
		btnCancel.Text = "Abbruch";
		btnCancel.UseVisualStyleBackColor = true;
		btnCancel.Click += btnCancel_Click;
		// 
		// btnOk
		// 
		btnOk.Anchor = AnchorStyles.Bottom;
		btnOk.DialogResult = DialogResult.OK;
		btnOk.Location = new Point(277, 341);
		btnOk.Name = "btnOk";
		btnOk.Size = new Size(75, 23);
		btnOk.TabIndex = 31;
		btnOk.Text = "Ok";
		btnOk.UseVisualStyleBackColor = true;
		btnOk.Click += btnOk_Click;
		// 
		// FormPerson
		// 
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(364, 371);
		Controls.Add(btnCancel);
		Controls.Add(btnOk);
		Controls.Add(ucPerson);
		MinimumSize = new Size(380, 410);
		Name = "FormPerson";
		Text = "Adressdaten bearbeiten";
		ResumeLayout(false);

	}

	#pragma warning restore A1103
	#endregion

	private UcPerson ucPerson;
	private Button btnCancel;
	private Button btnOk;
}
