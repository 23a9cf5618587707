namespace PDF.View.Enhanced;

partial class FormPartei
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
		btnOk = new Button();
		btnCancel = new Button();
		ucPartei = new UcPartei();
		ucPerson = new UcPerson();
		SuspendLayout();
		// 
		// btnOk
		// 
		btnOk.Anchor = AnchorStyles.Bottom;
		btnOk.DialogResult = DialogResult.OK;
		btnOk.Location = new Point(266, 406);
		btnOk.Name = "btnOk";
		btnOk.Size = new Size(75, 23);
		btnOk.TabIndex = 25;
		btnOk.Text = "Ok";
		btnOk.UseVisualStyleBackColor = true;
		btnOk.Click += btnOk_Click;
		// 
		// btnCancel
		// 
		btnCancel.Anchor = AnchorStyles.Bottom;
		btnCancel.DialogResult = DialogResult.OK;
		btnCancel.Location = new Point(91, 406);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(75, 23);
		btnCancel.TabIndex = 29;
		btnCancel.Text = "Abbruch";
		btnCancel.UseVisualStyleBackColor = true;
		btnCancel.Click += btnCancel_Click;

		ucPartei.Dock = DockStyle.Top;
		ucPartei.Location = new Point(0, 0);
		ucPartei.Name = "ucPartei";
		ucPartei.Size = new Size(364, 65);
		ucPartei.TabIndex = 30;

		ucPerson.Dock = DockStyle.Top;
		ucPerson.Location = new Point(0, 65);
		ucPerson.Name = "ucPerson";
		ucPerson.Size = new Size(364, 335);
		ucPerson.TabIndex = 31;

		// 
		// FormPartei
		// 
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(364, 446);
		Controls.Add(ucPerson);
		Controls.Add(ucPartei);
		Controls.Add(btnCancel);
		Controls.Add(btnOk);
		MinimumSize = new Size(380, 485);
		Name = "FormPartei";
		Text = "Adressdaten bearbeiten";
		ResumeLayout(false);

	}

	private Button btnOk;
	private Button btnCancel;
	private UcPartei ucPartei;
	private UcPerson ucPerson;
	#pragma warning restore A1103
	#endregion
}
