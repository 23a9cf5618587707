/*
 * Dialog that fills FullSyncParams for a device: either an existing client picked in lbClients or
 * a typed new device name, plus a connection key or a fixed Windows key chosen through the OS
 * radio buttons. The click handlers only switch which inputs are enabled or visible, and every
 * check lives in PrepareSyncParams, which hands over to base.PrepareSyncParams once the input
 * passes. SetInputMode(1) switches to a name-only mode that hides the key and locks the device
 * choice; it has to run before PrepareSyncParams, because it sets the InputTyp that method
 * branches on.
 */
namespace JALVORO.View;

using System;
using System.Windows.Forms;
using System.ComponentModel;
using LorleVel;
using JALVORO.Engine.Helper;
using MeldaVex.DBLoader;

public class FormNewClient : FormFullSync {
	/// <summary>
	/// Set by SetInputMode. A value of 1 selects the name-only path in PrepareSyncParams; any other
	/// value, including the default 0, selects the key path.
	/// </summary>
	private int InputTyp;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.RadioButton rbOldDevice;
	private System.Windows.Forms.RadioButton rbNewDevice;
	private System.Windows.Forms.MaskedTextBox tbKey;
	private System.Windows.Forms.MaskedTextBox tbDevName;
	private System.Windows.Forms.Panel paOs;
	private System.Windows.Forms.RadioButton rbWindows;
	private System.Windows.Forms.RadioButton rbAndroid;
	private System.Windows.Forms.RadioButton rbWinRech;

	#region Windows Form Designer generated code
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent() {
		this.rbOldDevice = new System.Windows.Forms.RadioButton();
		this.rbNewDevice = new System.Windows.Forms.RadioButton();
		this.tbKey = new System.Windows.Forms.MaskedTextBox();
		this.tbDevName = new System.Windows.Forms.MaskedTextBox();
		this.paOs = new System.Windows.Forms.Panel();
		this.rbWinRech = new System.Windows.Forms.RadioButton();
		this.rbWindows = new System.Windows.Forms.RadioButton();
		this.rbAndroid = new System.Windows.Forms.RadioButton();
		this.paOs.SuspendLayout();
		this.SuspendLayout();
		// 
		// cbFtp
		// 
		this.cbFtp.Location = new System.Drawing.Point(5, 369);
		// 
		// label1
		// 
		this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.label1.Location = new System.Drawing.Point(4, 325);
		this.label1.Size = new System.Drawing.Size(112, 13);
		this.label1.Text = "Verbindungsschlüssel:";
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new System.Drawing.Point(261, 354);
		this.btnCancel.Size = new System.Drawing.Size(79, 23);
		this.btnCancel.TabIndex = 7;
		// 
		// lbClients
		// 
		this.lbClients.Location = new System.Drawing.Point(3, 35);
		this.lbClients.SelectionMode = SelectionMode.One;
		this.lbClients.Size = new System.Drawing.Size(161, 225);
		this.lbClients.TabIndex = 1;
		// 
		// btnOk
		// 
		this.btnOk.Location = new System.Drawing.Point(261, 325);
		this.btnOk.Size = new System.Drawing.Size(79, 23);
		this.btnOk.TabIndex = 6;
		// 
		// rbOldDevice
		// 
		this.rbOldDevice.AutoSize = true;
		this.rbOldDevice.Checked = true;
		this.rbOldDevice.Location = new System.Drawing.Point(5, 12);
		this.rbOldDevice.Name = "rbOldDevice";
		this.rbOldDevice.Size = new System.Drawing.Size(160, 17);
		this.rbOldDevice.TabIndex = 0;
		this.rbOldDevice.TabStop = true;
		this.rbOldDevice.Text = "Vorhandenes Gerät ersetzen";
		this.rbOldDevice.UseVisualStyleBackColor = true;
		this.rbOldDevice.Click += new System.EventHandler(this.RbOldDeviceClick);
		// 
		// rbNewDevice
		// 
		this.rbNewDevice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.rbNewDevice.AutoSize = true;
		this.rbNewDevice.Location = new System.Drawing.Point(5, 273);
		this.rbNewDevice.Name = "rbNewDevice";
		this.rbNewDevice.Size = new System.Drawing.Size(159, 17);
		this.rbNewDevice.TabIndex = 2;
		this.rbNewDevice.Text = "Gerätename für neues Gerät";
		this.rbNewDevice.UseVisualStyleBackColor = true;
		this.rbNewDevice.Click += new System.EventHandler(this.RbOldDeviceClick);
		// 
		// tbKey
		// 
		this.tbKey.Location = new System.Drawing.Point(5, 343);
		this.tbKey.Mask = ">AAAA AAAA AAAA AAAA";
		this.tbKey.Name = "tbKey";
		this.tbKey.Size = new System.Drawing.Size(160, 20);
		this.tbKey.TabIndex = 4;
		this.tbKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKey_KeyDown);
		// 
		// tbDevName
		// 
		this.tbDevName.AsciiOnly = true;
		this.tbDevName.Location = new System.Drawing.Point(5, 296);
		this.tbDevName.Mask = ">AAAAAAAAAAAA";
		this.tbDevName.Name = "tbDevName";
		this.tbDevName.PromptChar = ' ';
		this.tbDevName.Size = new System.Drawing.Size(160, 20);
		this.tbDevName.TabIndex = 18;
		// 
		// paOs
		// 
		this.paOs.Controls.Add(this.rbWinRech);
		this.paOs.Controls.Add(this.rbWindows);
		this.paOs.Controls.Add(this.rbAndroid);
		this.paOs.Location = new System.Drawing.Point(182, 237);
		this.paOs.Name = "paOs";
		this.paOs.Size = new System.Drawing.Size(158, 82);
		this.paOs.TabIndex = 19;
		this.paOs.Visible = false;
		// 
		// rbWinRech
		// 
		this.rbWinRech.AutoSize = true;
		this.rbWinRech.Location = new System.Drawing.Point(6, 49);
		this.rbWinRech.Name = "rbWinRech";
		this.rbWinRech.Size = new System.Drawing.Size(150, 17);
		this.rbWinRech.TabIndex = 2;
		this.rbWinRech.Text = "Windows mit Rechnungen";
		this.rbWinRech.UseVisualStyleBackColor = true;
		this.rbWinRech.Click += new System.EventHandler(this.rbAndroid_Click);
		// 
		// rbWindows
		// 
		this.rbWindows.AutoSize = true;
		this.rbWindows.Location = new System.Drawing.Point(6, 26);
		this.rbWindows.Name = "rbWindows";
		this.rbWindows.Size = new System.Drawing.Size(98, 17);
		this.rbWindows.TabIndex = 1;
		this.rbWindows.Text = "Windows-Client";
		this.rbWindows.UseVisualStyleBackColor = true;
		this.rbWindows.Click += new System.EventHandler(this.rbAndroid_Click);
		// 
		// rbAndroid
		// 
		this.rbAndroid.AutoSize = true;
		this.rbAndroid.Checked = true;
		this.rbAndroid.Location = new System.Drawing.Point(6, 3);
		this.rbAndroid.Name = "rbAndroid";
		this.rbAndroid.Size = new System.Drawing.Size(61, 17);
		this.rbAndroid.TabIndex = 0;
		this.rbAndroid.TabStop = true;
		this.rbAndroid.Text = "Android";
		this.rbAndroid.UseVisualStyleBackColor = true;
		this.rbAndroid.Click += new System.EventHandler(this.rbAndroid_Click);
		// 
		// FormNewClient
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.ClientSize = new System.Drawing.Size(352, 398);
		this.Controls.Add(this.paOs);
		this.Controls.Add(this.tbDevName);
		this.Controls.Add(this.tbKey);
		this.Controls.Add(this.rbNewDevice);
		this.Controls.Add(this.rbOldDevice);
		this.Name = "FormNewClient";
		this.Text = "Neues Gerät anlegen";
		this.Controls.SetChildIndex(this.lbClients, 0);
		this.Controls.SetChildIndex(this.btnOk, 0);
		this.Controls.SetChildIndex(this.btnCancel, 0);
		this.Controls.SetChildIndex(this.label1, 0);
		this.Controls.SetChildIndex(this.cbFtp, 0);
		this.Controls.SetChildIndex(this.rbOldDevice, 0);
		this.Controls.SetChildIndex(this.rbNewDevice, 0);
		this.Controls.SetChildIndex(this.tbKey, 0);
		this.Controls.SetChildIndex(this.tbDevName, 0);
		this.Controls.SetChildIndex(this.paOs, 0);
		this.paOs.ResumeLayout(false);
		this.paOs.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if(disposing && (this.components != null)) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}


	public FormNewClient(ControllerBase contr, FullSyncParams.Syncart syncArt)
		: base(contr, syncArt) {
		InitializeComponent();
	}

	public FormNewClient() {
		InitializeComponent();
	}

	/// <summary>
	/// Shared by both device radio buttons: the client list is usable only when replacing a device,
	/// and the name box and OS panel only for a new one. Choosing a new device also empties the
	/// name box and focuses it.
	/// </summary>
	private void RbOldDeviceClick(object sender, System.EventArgs e) {
		lbClients.Enabled = rbOldDevice.Checked;
		tbDevName.Enabled = rbNewDevice.Checked;
		paOs.Visible = rbNewDevice.Checked;
		if(sender == rbNewDevice) {
			tbDevName.Clear();
			tbDevName.Focus();
		}
	}

	public void SetInputMode(int typ) {
		InputTyp = typ;
		if(typ == 1) {
			rbOldDevice.Checked = true;
			rbOldDevice.Enabled = false;
			rbNewDevice.Enabled = false;
			label1.Visible = false;
			tbKey.Visible = false;
			tbDevName.Enabled = true;
		}
	}

	protected override bool PrepareSyncParams(FullSyncParams syncParams) {
		// NewDeviceName is assigned before any check, so it holds the typed name even when false
		// is returned. The name must pass DeviceNameKorrekt and must not equal any listed client's
		// text, and exactly one client must be selected.
		if(InputTyp == 1) {
			string devName = tbDevName.Text.ToUpper().Trim();
			syncParams.NewDeviceName = devName;
			if(string.IsNullOrEmpty(devName)) {
				return false;
			}
			if(lbClients.SelectedItems.Count != 1) {
				return false;
			}
			if(!DeviceNameKorrekt(devName)) {
				return false;
			}
			if(this.lbClients.Items.Cast<object>().Any(p => devName.Equals(p.ToString()))) {
				return false;
			}
			return base.PrepareSyncParams(syncParams);
		}
		if(rbAndroid.Checked) {
			// The mask adds a space after every four characters, so "ABCD 1234 EF56 7890" becomes
			// the 16-character key "ABCD1234EF567890".
			syncParams.DeviceKey = tbKey.Text.Replace(" ", "");
		} else if(rbWindows.Checked) {
			syncParams.DeviceKey = "WINDOWS";
		} else if(rbWinRech.Checked) {
			syncParams.DeviceKey = "WINRECH";
		}
		if(string.IsNullOrEmpty(syncParams.DeviceKey)) {
			MessageBox.Show("Verbindungsschlüssel muss angegeben werden!", "Fehler",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		if(rbOldDevice.Checked) {
			return base.PrepareSyncParams(syncParams);
		}
		// For a new device, the typed name replaces SelectedClients with a single record. With an
		// empty box, SelectedClients keeps whatever it already held, and the return below depends
		// on that.
		if(!string.IsNullOrEmpty(tbDevName.Text)) {
			string devName = tbDevName.Text.ToUpper().Trim();
			if(!DeviceNameKorrekt(devName)) {
				return false;
			}
			syncParams.SelectedClients = new[] {
				new RecordAnwender { Name = devName }
			};
		}
		return syncParams.SelectedClients.Length > 0;
	}

	private bool DeviceNameKorrekt(string devName) {
		if(!devName.IsSubsetOf("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789")) {
			MessageBox.Show("Für den Gerätenamen sind keine Umlaute oder Sonderzeichen erlaubt!", "Fehler",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}
		return true;
	}

	private void rbAndroid_Click(object sender, System.EventArgs e) {
		tbKey.Visible = rbAndroid.Checked;
		label1.Visible = rbAndroid.Checked;
	}

	/// <summary>
	/// Lets through top-row and numpad digits and the letters A to F; every other key press is
	/// suppressed.
	/// </summary>
	private void tbKey_KeyDown(object sender, KeyEventArgs e) {
		if((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) {
			e.SuppressKeyPress = false;
		} else if(((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))) {
			e.SuppressKeyPress = false;
		} else if(((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.F))) {
			e.SuppressKeyPress = false;
		} else {
			e.SuppressKeyPress = true;
		}
	}

}
