/*
 * Shows the controller's current PDF in a WebBrowser that fills the form. The form follows
 * controller notifications from its constructor until it is closed: it reloads when the current
 * PDF changes and closes itself before a send. While it is open, the controller's PreviewIsOpen
 * flag is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MAILController;
using MAILEngine;
using MAILTypes;
using SharedViews;
using LorleVel;

namespace MAIL.View;

public class FormPreview : FormBase
{
  private readonly ControllerMailSender ctrl;
  private readonly IPdfHolder pdfHolder;
  private IContainer components;

  private WebBrowser webBrowser;

  public FormPreview(ControllerMailSender controller, IPdfHolder pdfHld)
    : base(controller)
  {
    InitializeComponent();
    ctrl = controller;
    pdfHolder = pdfHld;
    // Subscribes to the controller's change notifications; the handler is removed again in
    // FormPreviewFormClosed so the controller keeps no reference to a closed form.
    controller.OnNotifyChange += ctrl_OnNotifyChange;
    // Senders read this flag to decide whether to wait for the preview to close before sending.
    ctrl.PreviewIsOpen = true;
    DisplayPdf();
  }

  private void ctrl_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
  {
    switch (e.ChangeId)
    {
      // MAIL_BEFORE_SEND closes the preview and a changed current PDF reloads it; other ids are ignored.
      case UnitMailDefs.MAIL_BEFORE_SEND:
        Close();
        break;
      case UnitMailDefs.NOTIFICATION_CURRENT_PDF_CHANGED:
        DisplayPdf();
        break;
    }
  }

  private void DisplayPdf()
  {
    // A missing current item or a path that is not a valid Uri lands in the catch, which leaves
    // the browser blank instead of failing the constructor or the notification.
    try
    {
      webBrowser.Navigate(new Uri(pdfHolder.CurrentItem.FileInfo.FullName));
    }
    catch (Exception)
    {
      webBrowser.Url = null;
    }
  }

  private void FormPreviewFormClosed(object sender, FormClosedEventArgs e)
  {
    webBrowser.Url = null;
    webBrowser.Dispose();
    ctrl.OnNotifyChange -= ctrl_OnNotifyChange;
    // Reset here so that later sends no longer wait for a preview that is already closed.
    ctrl.PreviewIsOpen = false;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    webBrowser = new WebBrowser();
    SuspendLayout();
    webBrowser.Dock = DockStyle.Fill;
    webBrowser.Location = new System.Drawing.Point(0, 0);
    webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
    webBrowser.Name = "webBrowser";
    webBrowser.Size = new System.Drawing.Size(645, 766);
    webBrowser.TabIndex = 0;
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    ClientSize = new System.Drawing.Size(645, 766);
    Controls.Add(webBrowser);
    Name = "FormPreview";
    Text = "PDF-Voransicht";
    FormClosed += FormPreviewFormClosed;
    ResumeLayout(false);
  }
}
