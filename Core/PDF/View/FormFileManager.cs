/*
 * Lists the model's template files (FileInfo items from PdfVorlagen) and sends the user to the
 * form builder or PDF form creation through the controller, depending on the selected file's
 * extension. When no file is selected, a typed name creates a new file. The shared pdfFrmModel
 * holds the file lists, and RefreshView rebinds lbFiles to it. Selection changes decide which
 * buttons are enabled, and typing in tbFrmFile moves the selection. Controller notifications can
 * trigger a rebind on the UI thread or report a failed save.
 */
namespace PDF.View
{
    #region using

    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using BraneRa;
    using PDF.Parser;
    using PDF.ViewModel;
    using SharedViews;
    using static LorleVel.UnitTypeDefs;
    using MeldaVex.PlattformExtensions;

    #endregion
    public partial class FormFileManager : FormBase
    {
        private readonly PdfFrmModel pdfFrmModel;
        /// <summary>
        /// ImportPdfData's cancel button cancels this source, but the token it checks is its ct
        /// parameter, so that button stops the work only when the caller passes this.cts.Token.
        /// </summary>
        private readonly CancellationTokenSource cts = new CancellationTokenSource();
        private WinProgressDialog pd;

        /// <summary>
        /// Matches Refresh's signature so that method can be passed to Control.Invoke.
        /// </summary>
        private delegate void HandleRefreshLists(object sender, object message);

        #region Construction

        public FormFileManager(LorleVel.ControllerBase controller)
            : base(controller)
        {
            // Must run first, because it creates lbVersion, which is set two lines below.
            this.InitializeComponent();
            this.pdfFrmModel = this.ViewModel as PdfFrmModel;
            this.lbVersion.Text = "4.2.2";
        }

        #endregion

        protected override int GetViewId()
        {
            return 10006;
        }

        /// <summary>
        /// RefreshLists is marshalled to the UI thread with Invoke, which blocks until the rebind
        /// finishes; SaveFailed only shows a message; every other change id goes to the base class.
        /// </summary>
        protected override void ControllerOnNotifyChange(object sender, LorleVel.ControllerBase.NotifyChangeEventArgs e)
        {
            Application.DoEvents();

            if (e.ChangeId == MiscViewId.RefreshLists)
            {
                HandleRefreshLists d = this.Refresh;
                // The argument array is sender followed by e.Parameter, matching the delegate's
                // two object parameters.
                this.Invoke(d, new[] { sender, e.Parameter });
                return;
            }

            if (e.ChangeId == MiscViewId.SaveFailed)
            {
                MHWinExtensions.ShowMessage("Speichern nicht möglich!", "Fehler", MessageTyp.Error);
                return;
            }

            base.ControllerOnNotifyChange(sender, e);
        }

        /// <summary>
        /// Both arguments are ignored; the view is always rebuilt from pdfFrmModel.
        /// </summary>
        private void Refresh(object sender, object message)
        {
            this.RefreshView();
        }


        /// <summary>
        /// Rebinding the data source replaces the list contents; DisplayMember shows each file's
        /// Name. SelectionMode is set here, before binding (binding selects the first entry),
        /// because the designer starts the list with SelectionMode.None.
        /// </summary>
        protected override void RefreshView()
        {
            this.lbFiles.SelectionMode = SelectionMode.One;
            this.lbFiles.DataSource = this.pdfFrmModel.PdfVorlagen;
            this.lbFiles.DisplayMember = "Name";
        }


        private void FormPdfManagerLoad(object sender, EventArgs e)
        {
            this.RefreshView();
        }

        /// <summary>
        /// With no selection and a typed name, creates a new .frm file. Otherwise loads the
        /// selected file's fields and routes by its extension. Errors appear in a message box and
        /// no view change happens.
        /// </summary>
        private void BtnEditClick(object sender, EventArgs e)
        {
            try
            {
                if (this.lbFiles.SelectedItem == null && !string.IsNullOrEmpty(this.tbFrmFile.Text))
                {
                    try
                    {
                        string fileName = this.tbFrmFile.Text;

                        // Case-insensitive, so "Kunde" becomes "Kunde.frm" while "Kunde.FRM" is
                        // kept as typed.
                        if (!fileName.EndsWith(".frm", StringComparison.InvariantCultureIgnoreCase))
                        {
                            fileName += ".frm";
                        }

                        this.pdfFrmModel.FromPdf = false;
                        this.pdfFrmModel.CreateNewFile(fileName);
                        this.Ctrl.HandleAction(ViewId.Misc, MiscViewId.FormBuilder);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }

                // Runs before the extension check, so a selected file that is neither .frm nor
                // .pdf is loaded but no action follows.
                this.pdfFrmModel.LoadFieldsForConfigCreation(this.lbFiles.SelectedItem as FileInfo);

                if ((this.lbFiles.SelectedItem as FileInfo)?.Extension.ToUpper() == ".FRM")
                {
                    // Set before HandleAction so the value is already in place when the action
                    // runs.
                    this.Ctrl.ExchangeObject = Doctype.Pdf;
                    this.pdfFrmModel.FromPdf = false;
                    this.Ctrl.HandleAction(ViewId.Misc, MiscViewId.FormBuilder);
                }
                else if ((this.lbFiles.SelectedItem as FileInfo)?.Extension.ToUpper() == ".PDF")
                {
                    this.Ctrl.ExchangeObject = Doctype.NotSet;
                    this.Ctrl.HandleAction(ViewId.Misc, MiscViewId.PdfFormCreation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the matching form name from the selected PDF, e.g. "Plan.pdf" becomes "PLAN.FRM",
        /// and compares it case-insensitively with FormularConfigs. The button is enabled only
        /// while a PDF is selected, so the selection is not null here.
        /// </summary>
        private void btnCreateFrmFromPdf_Click(object sender, EventArgs e)
        {
            string name = Path.ChangeExtension((this.lbFiles.SelectedItem as FileInfo)?.Name, ".FRM").ToUpper();
            var frm = this.pdfFrmModel.FormularConfigs.FirstOrDefault(x => x.Name.ToUpper().Equals(name));
            if (frm != null)
            {
                FileInfo fi = this.lbFiles.SelectedItem as FileInfo;
                // The dialog is shown modeless with Show, so this method returns at once and the
                // two handlers run later, using the captured fi.
                WinProgressDialog customMessage = new WinProgressDialog("Bestehende Datei", "Es gibt bereits eine FRM Datei mit diesem Namen. Wollen Sie diese überschreiben?", "Ja", "Nein") { StartPosition = FormStartPosition.CenterScreen};
                customMessage.FinishBtn.Visible = true;

                customMessage.FinishBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                    // Like the path without an existing form, this opens the PDF, not the form, so
                    // confirming rebuilds the form from the PDF.
                    this.OpenForm(fi, false);
                };
                customMessage.CancelBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                    // The list can change while the modeless dialog is open, so declining puts fi
                    // back as the selection.
                    this.lbFiles.SelectedItem = fi;
                };

                customMessage.Show();
                return;
            }
            this.OpenForm(this.lbFiles.SelectedItem as FileInfo, false);
        }

        /// <summary>
        /// formExists chooses between loading an existing form and loading the PDF. The builder is
        /// opened only if loading does not throw.
        /// </summary>
        private void OpenForm(FileInfo fi, bool formExists)
        {
            try
            {
                if (formExists)
                {
                    this.pdfFrmModel.OpenFrmForFormsCreation(fi);
                }
                else
                {
                    this.pdfFrmModel.OpenPdfForFormsCreation(fi);
                }
                this.Ctrl.HandleAction(ViewId.Misc, MiscViewId.FormBuilder);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a progress dialog, runs MoveData on a worker thread that reports into the dialog's
        /// message, then turns the dialog into a result screen and completes once the user closes
        /// it.
        /// </summary>
        private async Task ImportPdfData(CancellationToken ct, FileInfo selected)
        {
            this.pd = new WinProgressDialog("Status", "Bereite Datenbankzugriff vor..", "Ok",  "Abbrechen") { StartPosition = FormStartPosition.CenterScreen };
            this.pd.CancelBtn.Click += (sender, e) => this.cts.Cancel();
            // Started before the work so the dialog stays visible during it, and awaited at the
            // end.
            Task<DialogResult> progressFormTask = this.pd.ShowDialogAsync();

            // If ct is already cancelled when this is called, the await throws
            // OperationCanceledException and none of the status texts below are set.
            await Task.Run(() => 
			{ 
                ProgressHandler progress = new ProgressHandler(ct, this.pd.Message);

                this.pdfFrmModel.MoveData(selected, progress); 

            },
            ct);
            string errors = SingletonProvider<ErrorList>.Instance.GetErrorsAsString();
            this.pd.CancelBtn.Visible = false;
            this.pd.FinishBtn.Visible = true;
            this.pd.FinishBtn.Click += (sender, e) => this.pd.Close();

            // Cancellation is checked before errors, so a cancelled run never lists the errors
            // collected in ErrorList.
            if (ct.IsCancellationRequested)
            {
                this.pd.Message.Text = "Vorgang wurde abgebrochen.";
                this.pd.Text = "Abbbruch";
            }

          

           else if (string.IsNullOrEmpty(errors))
            {
                this.pd.Message.Text = "Daten wurden in die Datenbank übertragen.";
                this.pd.Text = "Erfolg";
            }
            else
            {
                this.pd.Message.Text = $"Daten wurden in die Datenbank übertragen.\nEs gab folgende Fehler:\n{errors}";
                this.pd.Text = "Fehler";
            }

            await progressFormTask;
        }

  
        /// <summary>
        /// A PDF selection enables "Formular aus PDF" and disables "Speichern unter"; any other
        /// file does the reverse. With no selection (index -1), Edit switches to "Erstellen" for
        /// the new-file path.
        /// </summary>
        private void LbPdfSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbFiles.SelectedIndex >= 0)
            {
                this.btnEdit.Enabled = true;
                this.btnEdit.Text = "Bearbeiten";
                this.btnCreateFrmFromPdf.Enabled = ((FileInfo)this.lbFiles.SelectedItem).Extension.ToUpper().Contains("PDF");
                this.btnSaveAs.Enabled = !this.btnCreateFrmFromPdf.Enabled;
                return;
            }

            this.btnEdit.Text = "Erstellen";
            this.btnSaveAs.Enabled = false;
            this.btnCreateFrmFromPdf.Enabled = false;
        }

        private void LbPdfDoubleClick(object sender, EventArgs e)
        {
            // Double-click takes the same route as the Edit button.
            this.btnEdit.PerformClick();
        }

        private void BtnFrmList_Click(object sender, EventArgs e)
        {
            this.pdfFrmModel.CreateFrmList();
        }

        private void tbFrmFile_TextChanged(object sender, EventArgs e)
        {
            // Case-sensitive substring match on the first item in list order. An empty box matches
            // "" and selects the first file.
            var selected = this.pdfFrmModel.PdfVorlagen.FirstOrDefault(p => p.Name.Contains(this.tbFrmFile.Text));

            if (selected != null)
            {
                this.lbFiles.SelectedItem = selected;
                this.btnEdit.Text = "Bearbeiten";
                return;
            }

            // Clearing the selection raises SelectedIndexChanged with index -1, which prepares
            // BtnEditClick to create a new file.
            this.lbFiles.SelectedItem = null;
            this.btnEdit.Text = "Erstellen";
        }


        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // The button is enabled only for non-PDF selections.
            FileInfo selected = this.lbFiles.SelectedItem as FileInfo;
            if (this.saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                this.pdfFrmModel.SaveAs(selected, this.saveFileDlg.FileName);
            }
        }

        private void btnUserConfig_Click(object sender, EventArgs e)
        {
            // Unlike Save As, this button is never disabled, so selected can be null.
            FileInfo selected = this.lbFiles.SelectedItem as FileInfo;
            if (this.saveConfigDialog.ShowDialog() == DialogResult.OK)
            {
                this.pdfFrmModel.SaveUserConfig(selected, this.saveConfigDialog.FileName);
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // The lists must be reloaded before RefreshView so the rebind picks up the new
            // contents.
            this.pdfFrmModel.ReloadLists();
            this.RefreshView();
        }
    }
}
