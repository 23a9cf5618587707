/*
 * A settings dialog that edits the e-invoice data of one company at a time. It fills a combo box
 * with company numbers, loads the chosen company's master record into text fields, and on Save
 * writes the changed fields back and stores the record. Two data modules from the controller's
 * provider supply the Land value, the company list and the records. Land decides which of two
 * overlapping panels and which help file apply. The password is decrypted for display and
 * encrypted again before it is compared or saved.
 */
using EIB.Engine;
using EIB.Properties;

namespace EIB.View;

using System;
using System.IO;
using System.Windows.Forms;
using MeldaVex.PlattformExtensions;
using SharedViews;

public class FormEibSettings : FormBase
{
    /// <summary>
    /// Supplies the Land value and the company list; _eibStamm reads and stores the per-company
    /// records.
    /// </summary>
    private readonly DataModuleEib _data;
    private readonly DataModulEibStamm _eibStamm;

    private System.ComponentModel.IContainer components;
    private Button btnSave;
    private Button btnCancel;
    private ToolTip toolTip1;
    private HelpProvider helpProvider;
    private Panel paItalien;
    private Label lbItTax;
    private TextBox tbIt1;
    private Label lbProvinz;
    private TextBox tbIt3;
    private Label lbRea;
    private TextBox tbIt2;
    private Label label5;
    private ComboBox cbFirma;
    private Panel paAustria;
    private Label label2;
    private TextBox tbAt2;
    private Label lbUser;
    private TextBox tbAt1;
    private Label lbLieferId;
    private TextBox tbAt3;
    private Label label1;
    private TextBox tbEmail;

    #region Initialization binding...
    /// <summary>
    /// InitializeComponent has to run first, because the panels, combo box and help provider used
    /// below are only created there.
    /// </summary>
    public FormEibSettings(LorleVel.ControllerBase controller) : base(controller)
    {
        InitializeComponent();

        _data = (DataModuleEib)controller.DataProvider.GetDataModul("EIB");
        _eibStamm = (DataModulEibStamm)controller.DataProvider.GetDataModul("EibStamm");

        // Both panels sit at the same place on the form, so exactly one is shown: Land 0 shows the
        // Italian fields and any other value shows the Austrian ones.
        paAustria.Visible = _data.Land != 0;
        paItalien.Visible = _data.Land == 0;

        LoadFirmen();
        LoadFirmenDaten();

        HelpButton = true;
        // The help file follows the same Land rule. It replaces the HelpNamespace set in
        // InitializeComponent, because the constructor runs after it.
        var hlpFileName = _data.Land == 0 ? "EibTransferIT.chm" : "EibTransfer.chm";
        var helpPath = Path.Combine(Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP"), hlpFileName);
        helpProvider.HelpNamespace = helpPath;
    }

    /// <summary>
    /// Returns false when there are no companies, though the constructor ignores the result.
    /// </summary>
    private bool LoadFirmen()
    {
        // With no companies, the combo box stays empty and no company text parses, so later loads
        // and saves do nothing.
        if (_data.GetFirmenliste.Count == 0)
        {
            MessageBox.Show(this, Resources.ERR_01, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        foreach (var fir in _data.GetFirmenliste)
        {
            cbFirma.Items.Add(fir.ToString());
        }

        // Setting SelectedIndex raises SelectedIndexChanged, which already loads the company data
        // once before the constructor's own call.
        cbFirma.SelectedIndex = 0;
        return true;
    }

    private void LoadFirmenDaten()
    {
        // The combo box text is the company number. Text that is empty or not a short leaves all
        // fields as they are.
        if (short.TryParse(cbFirma.Text, out var firma))
        {
            var rec = _eibStamm.GetFirma(firma);
            if (rec == null) return;

            tbAt1.Text = rec.Eibuser;
            // The password box shows clear text; the record holds only the encrypted form.
            tbAt2.Text = Decrypt(rec.Eibpasswort);
            tbAt3.Text = rec.EibLieferid;
            tbIt1.Text = rec.Frei1;
            tbIt2.Text = rec.Frei2;
            tbIt3.Text = rec.Bezirk;
            tbEmail.Text = rec.Email;
        }
    }
    #endregion Initialization binding...

    /// <summary>
    /// btnSave has DialogResult OK, so a modal dialog closes with OK after this handler runs, even
    /// when it returns early and saves nothing.
    /// </summary>
    private void BtnSaveClick(object sender, EventArgs e)
    {
        if (short.TryParse(cbFirma.Text, out var firma))
        {
            var rec = _eibStamm.GetFirma(firma);
            // A company number with no record saves nothing.
            if (rec == null) return;

            // Only the visible panel's fields are written back, and the hidden panel's values are
            // never saved.
            if (paAustria.Visible)
            {
                // The check compares encrypted forms, so the stored password is not decrypted
                // again here.
                var newPass = Encrypt(tbAt2.Text);
                // When the user, password, delivery id and e-mail all match the record, the method
                // returns before StoreFirmaSettings is called.
                if (rec.Eibuser == tbAt1.Text &&
                    rec.Eibpasswort == newPass &&
                    rec.EibLieferid == tbAt3.Text &&
                    rec.Email == tbEmail.Text) return;

                rec.Eibuser = tbAt1.Text;
                rec.Eibpasswort = newPass;
                rec.EibLieferid = tbAt3.Text;
                // The record is flagged Modified before it is stored, so StoreFirmaSettings can
                // tell it has changes.
                rec.UpdateState = LorleVel.UpdateStates.Modified;
            }
            else
            {
                if (rec.Frei1 == tbIt1.Text &&
                    rec.Frei2 == tbIt2.Text &&
                    rec.Bezirk == tbIt3.Text &&
                    rec.Email == tbEmail.Text) return;

                rec.Frei1 = tbIt1.Text;
                rec.Frei2 = tbIt2.Text;
                rec.Bezirk = tbIt3.Text;
                rec.UpdateState = LorleVel.UpdateStates.Modified;
            }

            // A changed e-mail marks the record as modified even when the country fields were
            // unchanged.
            if (rec.Email != tbEmail.Text)
            {
                rec.Email = tbEmail.Text;
                rec.UpdateState = LorleVel.UpdateStates.Modified;
            }

            // Reached only when at least one checked field differed from the record, because every
            // unchanged case returned earlier.
            _eibStamm.StoreFirmaSettings(rec);
        }
    }

    private void cbFirma_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadFirmenDaten();
    }

    /// <summary>
    /// Decrypt and Encrypt each build a CryptoService from the same literal, so text encrypted on
    /// save can be decrypted again on the next load.
    /// </summary>
    private static string Decrypt(string pw)
    {
        var cyc = new MeldaVex.GZip.CryptoService("<crypt-password>"); 
        return cyc.Decrypt(pw);
    }

    private static string Encrypt(string pw)
    {
        var cyc = new MeldaVex.GZip.CryptoService("<crypt-password>"); 
        return cyc.Encrypt(pw);
    }

    /// <summary>
    /// components owns toolTip1, so disposing it here releases the tooltip before the base form is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: both panels are placed at about the same spot below the combo box.
    /// btnCancel closes with DialogResult Cancel without touching the record, and F1 opens the help
    /// file's keyword index at "Konfiguration".
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        btnCancel = new Button();
        btnSave = new Button();
        toolTip1 = new ToolTip(components);
        helpProvider = new HelpProvider();
        paItalien = new Panel();
        lbProvinz = new Label();
        tbIt3 = new TextBox();
        lbRea = new Label();
        tbIt2 = new TextBox();
        lbItTax = new Label();
        tbIt1 = new TextBox();
        label5 = new Label();
        cbFirma = new ComboBox();
        paAustria = new Panel();
        label2 = new Label();
        tbAt2 = new TextBox();
        lbUser = new Label();
        tbAt1 = new TextBox();
        lbLieferId = new Label();
        tbAt3 = new TextBox();
        label1 = new Label();
        tbEmail = new TextBox();
        paItalien.SuspendLayout();
        paAustria.SuspendLayout();
        SuspendLayout();
        // btnCancel
        btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(137, 166);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(75, 27);
        btnCancel.TabIndex = 11;
        btnCancel.Text = "Abbruch";
        btnCancel.UseVisualStyleBackColor = true;
        // btnSave
        btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnSave.DialogResult = DialogResult.OK;
        btnSave.Location = new System.Drawing.Point(218, 166);
        btnSave.Name = "btnSave";
        btnSave.Size = new System.Drawing.Size(75, 27);
        btnSave.TabIndex = 10;
        btnSave.Text = "Speichern";
        btnSave.UseVisualStyleBackColor = true;
        btnSave.Click += BtnSaveClick;
        // helpProvider
        helpProvider.HelpNamespace = "EmailSender.chm";
        // paItalien
        paItalien.Controls.Add(lbProvinz);
        paItalien.Controls.Add(tbIt3);
        paItalien.Controls.Add(lbRea);
        paItalien.Controls.Add(tbIt2);
        paItalien.Controls.Add(lbItTax);
        paItalien.Controls.Add(tbIt1);
        paItalien.Location = new System.Drawing.Point(12, 33);
        paItalien.Name = "paItalien";
        paItalien.Size = new System.Drawing.Size(296, 93);
        paItalien.TabIndex = 13;
        // lbProvinz
        lbProvinz.AutoSize = true;
        lbProvinz.Location = new System.Drawing.Point(5, 64);
        lbProvinz.Name = "lbProvinz";
        lbProvinz.Size = new System.Drawing.Size(45, 13);
        lbProvinz.TabIndex = 7;
        lbProvinz.Text = "Provinz:";
        // tbIt3
        tbIt3.Location = new System.Drawing.Point(146, 61);
        tbIt3.Name = "tbIt3";
        tbIt3.Size = new System.Drawing.Size(137, 20);
        tbIt3.TabIndex = 6;
        // lbRea
        lbRea.AutoSize = true;
        lbRea.Location = new System.Drawing.Point(5, 38);
        lbRea.Name = "lbRea";
        lbRea.Size = new System.Drawing.Size(69, 13);
        lbRea.TabIndex = 5;
        lbRea.Text = "Numero REA";
        // tbIt2
        tbIt2.Location = new System.Drawing.Point(146, 35);
        tbIt2.Name = "tbIt2";
        tbIt2.Size = new System.Drawing.Size(137, 20);
        tbIt2.TabIndex = 4;
        // lbItTax
        lbItTax.AutoSize = true;
        lbItTax.Location = new System.Drawing.Point(5, 12);
        lbItTax.Name = "lbItTax";
        lbItTax.Size = new System.Drawing.Size(135, 13);
        lbItTax.TabIndex = 3;
        lbItTax.Text = "Codice identificativo fiscale";
        // tbIt1
        tbIt1.Location = new System.Drawing.Point(146, 9);
        tbIt1.Name = "tbIt1";
        tbIt1.Size = new System.Drawing.Size(137, 20);
        tbIt1.TabIndex = 2;
        // label5
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(12, 9);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(35, 13);
        label5.TabIndex = 29;
        label5.Text = "Firma:";
        // cbFirma
        cbFirma.DropDownStyle = ComboBoxStyle.DropDownList;
        cbFirma.FormattingEnabled = true;
        cbFirma.Location = new System.Drawing.Point(53, 6);
        cbFirma.Name = "cbFirma";
        cbFirma.Size = new System.Drawing.Size(43, 21);
        cbFirma.TabIndex = 28;
        cbFirma.SelectedIndexChanged += cbFirma_SelectedIndexChanged;
        // paAustria
        paAustria.Controls.Add(label2);
        paAustria.Controls.Add(tbAt2);
        paAustria.Controls.Add(lbUser);
        paAustria.Controls.Add(tbAt1);
        paAustria.Controls.Add(lbLieferId);
        paAustria.Controls.Add(tbAt3);
        paAustria.Location = new System.Drawing.Point(15, 33);
        paAustria.Name = "paAustria";
        paAustria.Size = new System.Drawing.Size(293, 93);
        paAustria.TabIndex = 30;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(4, 38);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(53, 13);
        label2.TabIndex = 11;
        label2.Text = "Passwort:";
        // tbAt2
        tbAt2.Location = new System.Drawing.Point(75, 35);
        tbAt2.Name = "tbAt2";
        tbAt2.PasswordChar = '*';
        tbAt2.Size = new System.Drawing.Size(203, 20);
        tbAt2.TabIndex = 10;
        // lbUser
        lbUser.AutoSize = true;
        lbUser.Location = new System.Drawing.Point(4, 12);
        lbUser.Name = "lbUser";
        lbUser.Size = new System.Drawing.Size(58, 13);
        lbUser.TabIndex = 9;
        lbUser.Text = "Username:";
        // tbAt1
        tbAt1.Location = new System.Drawing.Point(75, 9);
        tbAt1.Name = "tbAt1";
        tbAt1.Size = new System.Drawing.Size(203, 20);
        tbAt1.TabIndex = 8;
        // lbLieferId
        lbLieferId.AutoSize = true;
        lbLieferId.Location = new System.Drawing.Point(5, 61);
        lbLieferId.Name = "lbLieferId";
        lbLieferId.Size = new System.Drawing.Size(48, 13);
        lbLieferId.TabIndex = 7;
        lbLieferId.Text = "Liefer-Id:";
        // tbAt3
        tbAt3.Location = new System.Drawing.Point(75, 61);
        tbAt3.Name = "tbAt3";
        tbAt3.Size = new System.Drawing.Size(203, 20);
        tbAt3.TabIndex = 6;
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(17, 135);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(69, 13);
        label1.TabIndex = 32;
        label1.Text = "Firmen-Email:";
        // tbEmail
        tbEmail.Location = new System.Drawing.Point(92, 129);
        tbEmail.Name = "tbEmail";
        tbEmail.Size = new System.Drawing.Size(203, 20);
        tbEmail.TabIndex = 31;
        // FormEibSettings
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        ClientSize = new System.Drawing.Size(320, 205);
        Controls.Add(label1);
        Controls.Add(tbEmail);
        Controls.Add(paAustria);
        Controls.Add(label5);
        Controls.Add(cbFirma);
        Controls.Add(paItalien);
        Controls.Add(btnCancel);
        Controls.Add(btnSave);
        helpProvider.SetHelpKeyword(this, "Konfiguration");
        helpProvider.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FormEibSettings";
        helpProvider.SetShowHelp(this, true);
        Text = "Einstellungen elektronische Rechnung";
        paItalien.ResumeLayout(false);
        paItalien.PerformLayout();
        paAustria.ResumeLayout(false);
        paAustria.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
