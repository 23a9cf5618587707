/*
 * Shows a small status window that starts an export on its controller once shown and reflects the
 * controller's status notifications. The constructor subscribes to the controller's change event.
 * Each notification carrying status arguments writes its message id into the counter label. Id 10
 * closes the form, a positive id shows its message as progress, and zero or a negative id shows it
 * as an error.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using SharedViews;
using LorleVel;

namespace FTPTransfer.Engine;

public class FoFtpTransfer : FormBase
{
    private readonly ControllerBase ctrl;
    private IContainer components;
    private System.Windows.Forms.Label lblMess;
    private System.Windows.Forms.Label lblCnt;
    private System.Windows.Forms.Label lblErr;

    public FoFtpTransfer(ControllerBase controller)
        : base(controller)
    {
        this.InitializeComponent();
        this.ctrl = controller;
        controller.OnNotifyChange += this.controller_OnNotifyChange;
    }

    private void controller_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
        System.Windows.Forms.Application.DoEvents();
        if (e.Parameter is StatusChangedEventArgs stEv)
        {
            this.lblCnt.Text = stEv.MessId
                .ToString(CultureInfo.InvariantCulture);
            // Closing here ends the Application.Run call that the view generator started with this
            // form.
            if (stEv.MessId == 10)
            {
                this.Close();
            }
            else if (stEv.MessId > 0)
            {
                this.lblMess.Text = stEv.Message;
            }
            else
            {
                // The form starts minimized, so it is restored here to make the red error text
                // visible.
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.lblErr.Text = stEv.Message;
            }
        }
    }

    private void FoFtpTransfer_Shown(object sender, System.EventArgs e)
    {
        // Starts the transfer once the form is shown (Shown, not Load), so status events can reach
        // and repaint its labels, and the Close at status 10 acts on a fully created form (Mono
        // cannot close a form from inside its Load event).
        this.ctrl.HandleAction(FTPTransfer.Controller.ControllerFtpTransfer.ACTION_EXPORT, null);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblMess = new System.Windows.Forms.Label();
        this.lblCnt = new System.Windows.Forms.Label();
        this.lblErr = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // lblMess
        // 
        this.lblMess.AutoSize = true;
        this.lblMess.Location = new System.Drawing.Point(48, 18);
        this.lblMess.Name = "lblMess";
        this.lblMess.Size = new System.Drawing.Size(19, 13);
        this.lblMess.TabIndex = 0;
        this.lblMess.Text = "    ";
        // 
        // lblCnt
        // 
        this.lblCnt.AutoSize = true;
        this.lblCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblCnt.Location = new System.Drawing.Point(11, 10);
        this.lblCnt.Name = "lblCnt";
        this.lblCnt.Size = new System.Drawing.Size(20, 24);
        this.lblCnt.TabIndex = 1;
        this.lblCnt.Text = "1";
        // 
        // lblErr
        // 
        this.lblErr.AutoSize = true;
        this.lblErr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblErr.ForeColor = Color.Red;
        this.lblErr.Location = new System.Drawing.Point(48, 50);
        this.lblErr.Name = "lblErr";
        this.lblErr.Size = new System.Drawing.Size(20, 16);
        this.lblErr.TabIndex = 2;
        this.lblErr.Text = "    ";
        // 
        // FoFtpTransfer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(509, 110);
        this.Controls.Add(this.lblErr);
        this.Controls.Add(this.lblCnt);
        this.Controls.Add(this.lblMess);
        this.Name = "FoFtpTransfer";
        this.Text = "Kehrtermine exportieren auf FTP";
        this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        this.Shown += this.FoFtpTransfer_Shown;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
