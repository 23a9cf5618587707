/*
 * Provides a two-page dialog for picking a defect from a catalogue and then editing it. The first
 * page's grid is bound to the view model's Mangelsuche results for two text filters. The Weiter
 * button or a double-click turns the selected row into the current defect through NewMangel, and
 * RefreshDescription copies that defect into the edit page's controls. The add button reads the
 * controls back and calls AddMangel or EditMangel according to the view model's UpdateState, then
 * closes the form and notifies listeners. Window position and size are kept in application
 * settings between sessions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SharedViews;
using LorleVel;
using PDF.Records.EntityEnhanced;
using PDF.ViewModel;
using PDF.View.Enhanced.ParserControls;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.View.Enhanced
{
    public class FormMaengelliste : FormBase
    {
        /// <summary>
        /// Set once in the constructor from the base ViewModel; when that is not a VmMaengel it
        /// stays null, and the constructor stops right after building the controls, leaving the
        /// grid unbound.
        /// </summary>
        private readonly VmMaengel frmModel;

        private System.ComponentModel.IContainer components;
        private TablessControl tcMaengel;
        private TabPage tpMaengelliste;
        private TabPage tpEdit;
        private Panel pnlMaengelliste;
        private TextBox tbSucheNummer;
        private TextBox tbSucheName;
        private Label lblSucheNummer;
        private Label lblSucheName;
        private DataGridView dgMangelliste;
        private Button btnContinue;
        private Panel panel1;
        private TextBox tbNummer;
        private Label lblNummer;
        private TextBox tbBehebungsvorschlag;
        private Button btnAdd;
        private Label lblBehebungsvorschlag;
        private TextBox tbMangeltext;
        private Label lblMangeltext;
        private CheckBox cbLebensgefahr;
        private TextBox tbTitel;
        private DateTimePicker dtpFrist;
        private CheckBox cbFrist;
        private Label lblMangeltitel;
        private Splitter splitter1;
        private RadioButton rbStatus6;
        private RadioButton rbStatus5;
        private RadioButton rbStatus4;
        private RadioButton rbStatus3;
        private RadioButton rbStatus2;
        private RadioButton rbStatus1;
        private RadioButton rbStatus0;
        private Label label1;
        private ComboBox cbBetrifft;

        public FormMaengelliste(ControllerBase controller) : base(controller)
        {
            // InitializeComponent must run first because both branches below write to the grid,
            // the tab control and the edit fields it creates.
            InitializeComponent();
            frmModel = ViewModel as VmMaengel;

            if (frmModel == null)
                return;

            // Opening an existing or modified entry skips the catalogue search and goes straight
            // to the edit page, so the grid stays unbound in that case.
            if (frmModel.UpdateState == UpdateStates.Modified || frmModel.CurrentMangel?.Mangelid > 0)
            {
                RefreshDescription(frmModel.CurrentMangel);
                // Index 1 is tpEdit, because InitializeComponent adds tpMaengelliste to tcMaengel
                // before it.
                tcMaengel.SelectedTab = tcMaengel.TabPages[1];
                return;
            }

            // A new entry starts with the full catalogue; empty strings for both filters are
            // passed to Mangelsuche.
            if (frmModel.CurrentMangel == null || frmModel.CurrentMangel.UpdateState == UpdateStates.New)
                dgMangelliste.DataSource = frmModel.Mangelsuche("", "");
        }

        protected override int GetViewId()
        {
            return 10015;
        }

        /// <summary>
        /// Wired to TextChanged on both search boxes, so each keystroke in either box reruns the
        /// search with the current text of both and rebinds the grid. Fill mode and right alignment
        /// are reapplied after rebinding. The Nummer lookup is guarded because that column exists
        /// only when the bound items expose such a property.
        /// </summary>
        private void MangelSuche(object sender, EventArgs e)
        {
            dgMangelliste.DataSource = frmModel.Mangelsuche(tbSucheNummer.Text, tbSucheName.Text);
            dgMangelliste.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgMangelliste.AllowUserToResizeColumns = true;

            if (dgMangelliste.Columns["Nummer"] != null)
                dgMangelliste.Columns["Nummer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// NewMangel receives the catalogue record of the selected row and sets up the view model's
        /// CurrentMangel, which the caller then reads. The grid is read-only with single full-row
        /// selection, so CurrentRow is the one highlighted catalogue entry.
        /// </summary>
        private void AddMangel()
        {
            // With no current row, mangel is null and GetRecord throws, so the Weiter button and a
            // double-click need a selected catalogue row.
            MangelInhaltListModel mangel = (MangelInhaltListModel)dgMangelliste.CurrentRow?.DataBoundItem;
            frmModel.NewMangel(mangel.GetRecord());
            tcMaengel.SelectedTab = tcMaengel.TabPages[1];
        }

        private void BtnContinueClick(object sender, EventArgs e)
        {
            // Returns without action when no row is selected or the row holds another type, so
            // AddMangel is only reached with a usable row.
            if (!(dgMangelliste.CurrentRow?.DataBoundItem is MangelInhaltListModel))
                return;
            AddMangel();
            // Runs after AddMangel so it reads the CurrentMangel that NewMangel has just prepared.
            RefreshDescription(frmModel.CurrentMangel);
        }

        /// <summary>
        /// Fills the edit page from one defect and rebuilds the affected-item list. rm must not be
        /// null, since its Nummer is read first.
        /// </summary>
        private void RefreshDescription(PMangel rm)
        {
            // An entry without a number is first filled from the catalogue before the fields are
            // copied into the controls.
            if (string.IsNullOrEmpty(rm.Nummer))
                frmModel.LoadFromKatalog(rm);

            tbNummer.Text = rm.Nummer;
            tbTitel.Text = rm.Text;
            // Title and defect text both show rm.Text; only tbMangeltext can be edited and is what
            // BtnAddClick saves.
            tbMangeltext.Text = rm.Text;
            tbBehebungsvorschlag.Text = rm.Zusatz;
            cbLebensgefahr.Checked = rm.Lebensgefahr;

            // Exactly one radio button ends up checked for status values 0 to 6; any other value
            // leaves all of them unchecked.
            rbStatus0.Checked = rm.Status == 0;
            rbStatus1.Checked = rm.Status == 1;
            rbStatus2.Checked = rm.Status == 2;
            rbStatus3.Checked = rm.Status == 3;
            rbStatus4.Checked = rm.Status == 4;
            rbStatus5.Checked = rm.Status == 5;
            rbStatus6.Checked = rm.Status == 6;

            // A stored deadline is shown; without one the checkbox is cleared and the picker
            // is reset to today.
            if (rm.Warndatum.HasValue)
            {
                // Setting cbFrist raises CheckedChanged when the value changes, which shows or
                // hides dtpFrist, so the picker's visibility follows the loaded deadline.
                cbFrist.Checked = true;
                dtpFrist.Value = rm.Warndatum.Value;
            }
            else
            {
                cbFrist.Checked = false;
                dtpFrist.Value = DateTime.Now.Date;
            }

            // Checks the same UpdateState that BtnAddClick uses to choose between EditMangel and
            // AddMangel, so the caption matches what saving will do.
            btnAdd.Text = frmModel.UpdateState == UpdateStates.Modified ? "Änderung speichern" : "Mangel hinzufügen";

            cbBetrifft.Items.Clear();
            // A null result from GetFangFeuerZuordnung becomes an empty list, so the combo box
            // binds to zero items instead of failing. This local list is also the one searched for
            // the preselection below.
            List<RecordKennung> betrifftList = frmModel.GetFangFeuerZuordnung()?.ToList() ?? new List<RecordKennung>();
            // With no DisplayMember, the shown text comes from the Format handler: an item with
            // Kennung "A" and Name "B" appears as "A - B". ValueMember makes SelectedValue the
            // item's Id.
            cbBetrifft.DisplayMember = "";
            cbBetrifft.ValueMember = "Id";
            cbBetrifft.FormattingEnabled = true;
            // This handler is attached again on every call, so repeated refreshes stack further
            // Format handlers on the same combo box.
            cbBetrifft.Format += (s, ev) =>
            {
                if (ev.ListItem is RecordKennung kennung)
                    ev.Value = kennung.Kennung + " - " + kennung.Name;
            };
            // DisplayMember and ValueMember are set before DataSource so the binding picks them up
            // when the list is assigned.
            cbBetrifft.DataSource = betrifftList;
            // DropDownList forbids free text, so SelectedItem is either one of the bound
            // RecordKennung items or null, which is what BtnAddClick's cast expects.
            cbBetrifft.DropDownStyle = ComboBoxStyle.DropDownList;

            // The affected item is preselected only when its Id is in the current list; otherwise
            // the combo box keeps its default selection.
            if (rm?.Datensatz != null)
            {
                RecordKennung selected = betrifftList.FirstOrDefault(k => k.Id == rm.Datensatz);
                if (selected != null)
                    cbBetrifft.SelectedItem = selected;
            }
        }

        /// <summary>
        /// Collects the edit page and saves it through the view model. The deadline is passed only
        /// while cbFrist is checked; with the box unchecked, null is sent even though the hidden
        /// picker still holds a date.
        /// </summary>
        private void BtnAddClick(object sender, EventArgs e)
        {
            // With no radio button checked, the status falls back to 1.
            short status;
            if (rbStatus0.Checked)
                status = 0;
            else if (rbStatus1.Checked)
                status = 1;
            else if (rbStatus2.Checked)
                status = 2;
            else if (rbStatus3.Checked)
                status = 3;
            else if (rbStatus4.Checked)
                status = 4;
            else if (rbStatus5.Checked)
                status = 5;
            else if (rbStatus6.Checked)
                status = 6;
            else
                status = 1;

            // The chosen flue or fireplace becomes the affected item; the empty entry keeps the one
            // the defect already has.
            frmModel.CurrentMangel.Datensatz = (cbBetrifft.SelectedItem as RecordKennung)?.Id ?? frmModel.CurrentMangel.Datensatz;

            // Only New and Modified states save anything; in any other state the form closes
            // without storing the entry.
            if (frmModel.UpdateState == UpdateStates.New)
                frmModel.AddMangel(tbMangeltext.Text, cbFrist.Checked ? dtpFrist.Value : (DateTime?)null, cbLebensgefahr.Checked, tbBehebungsvorschlag.Text, status);
            else if (frmModel.UpdateState == UpdateStates.Modified)
                frmModel.EditMangel(tbMangeltext.Text, cbFrist.Checked ? dtpFrist.Value : (DateTime?)null, cbLebensgefahr.Checked, tbBehebungsvorschlag.Text, status);

            // The form closes before the result listener and action 713 are notified, so those run
            // after this form is gone.
            Close();
            BraneRa.SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(null);
            Ctrl.HandleAction(UnitTypeDefs.AID_REFRESHLISTS, true);
        }

        /// <summary>
        /// The picker is shown only while a deadline is enabled, which matches BtnAddClick passing
        /// null when cbFrist is unchecked.
        /// </summary>
        private void CbFristCheckedChanged(object sender, EventArgs e)
        {
            dtpFrist.Visible = cbFrist.Checked;
        }

        private void DgMangelliste_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on a grid row behaves exactly like pressing Weiter.
            btnContinue.PerformClick();
        }

        /// <summary>
        /// Returns the position that SaveFormLocation stores, so the dialog reopens where it was
        /// last closed.
        /// </summary>
        protected override Point GetFormLocation()
        {
            return Properties.Settings.Default.MangelLocation;
        }

        /// <summary>
        /// Returns the size that SaveFormLocation stores; that value is the normal-state size, even
        /// if the window was maximized.
        /// </summary>
        protected override Size GetFormSize()
        {
            return Properties.Settings.Default.MangelSize;
        }

        protected override void SaveFormLocation()
        {
            Properties.Settings.Default.MangelLocation = Location;
            // When maximized or minimized, the normal-state size from RestoreBounds is stored, so
            // the form reopens at a usable size.
            Properties.Settings.Default.MangelSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
            // Writes the changed user settings to storage so the location and size survive a
            // restart.
            Properties.Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both pages inside tcMaengel, with layout suspended while controls are added. It
        /// wires the search boxes to MangelSuche, Weiter and the grid double-click to the continue
        /// path, btnAdd to BtnAddClick and cbFrist to CbFristCheckedChanged. dtpFrist starts hidden
        /// until a deadline is checked.
        /// </summary>
        private void InitializeComponent()
        {
            tcMaengel = new TablessControl();
            tpMaengelliste = new TabPage();
            pnlMaengelliste = new Panel();
            splitter1 = new Splitter();
            btnContinue = new Button();
            tbSucheNummer = new TextBox();
            tbSucheName = new TextBox();
            lblSucheNummer = new Label();
            lblSucheName = new Label();
            dgMangelliste = new DataGridView();
            tpEdit = new TabPage();
            panel1 = new Panel();
            rbStatus6 = new RadioButton();
            rbStatus5 = new RadioButton();
            rbStatus4 = new RadioButton();
            rbStatus3 = new RadioButton();
            rbStatus2 = new RadioButton();
            rbStatus1 = new RadioButton();
            rbStatus0 = new RadioButton();
            tbNummer = new TextBox();
            lblNummer = new Label();
            tbBehebungsvorschlag = new TextBox();
            btnAdd = new Button();
            lblBehebungsvorschlag = new Label();
            tbMangeltext = new TextBox();
            lblMangeltext = new Label();
            cbLebensgefahr = new CheckBox();
            tbTitel = new TextBox();
            dtpFrist = new DateTimePicker();
            cbFrist = new CheckBox();
            lblMangeltitel = new Label();
            cbBetrifft = new ComboBox();
            label1 = new Label();
            tcMaengel.SuspendLayout();
            tpMaengelliste.SuspendLayout();
            pnlMaengelliste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgMangelliste).BeginInit();
            tpEdit.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tcMaengel
            // 
            tcMaengel.Controls.Add(tpMaengelliste);
            tcMaengel.Controls.Add(tpEdit);
            tcMaengel.Dock = DockStyle.Fill;
            tcMaengel.Location = new Point(0, 0);
            tcMaengel.Name = "tcMaengel";
            tcMaengel.SelectedIndex = 0;
            tcMaengel.Size = new Size(335, 526);
            tcMaengel.TabIndex = 0;
            // 
            // tpMaengelliste
            // 
            tpMaengelliste.Controls.Add(pnlMaengelliste);
            tpMaengelliste.Location = new Point(4, 22);
            tpMaengelliste.Name = "tpMaengelliste";
            tpMaengelliste.Padding = new Padding(3);
            tpMaengelliste.Size = new Size(421, 508);
            tpMaengelliste.TabIndex = 0;
            tpMaengelliste.Text = "Mängelliste";
            tpMaengelliste.UseVisualStyleBackColor = true;
            // 
            // pnlMaengelliste
            // 
            pnlMaengelliste.BackColor = SystemColors.Control;
            pnlMaengelliste.Controls.Add(splitter1);
            pnlMaengelliste.Controls.Add(btnContinue);
            pnlMaengelliste.Controls.Add(tbSucheNummer);
            pnlMaengelliste.Controls.Add(tbSucheName);
            pnlMaengelliste.Controls.Add(lblSucheNummer);
            pnlMaengelliste.Controls.Add(lblSucheName);
            pnlMaengelliste.Controls.Add(dgMangelliste);
            pnlMaengelliste.Dock = DockStyle.Fill;
            pnlMaengelliste.Location = new Point(3, 3);
            pnlMaengelliste.Name = "pnlMaengelliste";
            pnlMaengelliste.Size = new Size(415, 502);
            pnlMaengelliste.TabIndex = 21;
            // 
            // splitter1
            // 
            splitter1.Location = new Point(0, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(3, 479);
            splitter1.TabIndex = 21;
            splitter1.TabStop = false;
            // 
            // btnContinue
            // 
            btnContinue.Dock = DockStyle.Bottom;
            btnContinue.Location = new Point(0, 479);
            btnContinue.Name = "btnContinue";
            btnContinue.Size = new Size(415, 23);
            btnContinue.TabIndex = 20;
            btnContinue.Text = "Weiter";
            btnContinue.UseVisualStyleBackColor = true;
            btnContinue.Click += BtnContinueClick;
            // 
            // tbSucheNummer
            // 
            tbSucheNummer.Location = new Point(64, 13);
            tbSucheNummer.Name = "tbSucheNummer";
            tbSucheNummer.Size = new Size(27, 20);
            tbSucheNummer.TabIndex = 19;
            tbSucheNummer.TextChanged += MangelSuche;
            // 
            // tbSucheName
            // 
            tbSucheName.Location = new Point(161, 12);
            tbSucheName.Name = "tbSucheName";
            tbSucheName.Size = new Size(100, 20);
            tbSucheName.TabIndex = 18;
            tbSucheName.TextChanged += MangelSuche;
            // 
            // lblSucheNummer
            // 
            lblSucheNummer.AutoSize = true;
            lblSucheNummer.Location = new Point(9, 16);
            lblSucheNummer.Name = "lblSucheNummer";
            lblSucheNummer.Size = new Size(49, 13);
            lblSucheNummer.TabIndex = 17;
            lblSucheNummer.Text = "Nummer:";
            // 
            // lblSucheName
            // 
            lblSucheName.AutoSize = true;
            lblSucheName.Location = new Point(97, 17);
            lblSucheName.Name = "lblSucheName";
            lblSucheName.Size = new Size(59, 13);
            lblSucheName.TabIndex = 16;
            lblSucheName.Text = "Titelsuche:";
            // 
            // dgMangelliste
            // 
            dgMangelliste.AllowUserToAddRows = false;
            dgMangelliste.AllowUserToDeleteRows = false;
            dgMangelliste.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMangelliste.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgMangelliste.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgMangelliste.Location = new Point(10, 39);
            dgMangelliste.MultiSelect = false;
            dgMangelliste.Name = "dgMangelliste";
            dgMangelliste.ReadOnly = true;
            dgMangelliste.RowHeadersVisible = false;
            dgMangelliste.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgMangelliste.Size = new Size(385, 418);
            dgMangelliste.TabIndex = 15;
            dgMangelliste.DoubleClick += DgMangelliste_DoubleClick;
            // 
            // tpEdit
            // 
            tpEdit.Controls.Add(panel1);
            tpEdit.Location = new Point(4, 22);
            tpEdit.Name = "tpEdit";
            tpEdit.Padding = new Padding(3);
            tpEdit.Size = new Size(327, 500);
            tpEdit.TabIndex = 1;
            tpEdit.Text = "Editieren";
            tpEdit.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(cbBetrifft);
            panel1.Controls.Add(rbStatus6);
            panel1.Controls.Add(rbStatus5);
            panel1.Controls.Add(rbStatus4);
            panel1.Controls.Add(rbStatus3);
            panel1.Controls.Add(rbStatus2);
            panel1.Controls.Add(rbStatus1);
            panel1.Controls.Add(rbStatus0);
            panel1.Controls.Add(tbNummer);
            panel1.Controls.Add(lblNummer);
            panel1.Controls.Add(tbBehebungsvorschlag);
            panel1.Controls.Add(btnAdd);
            panel1.Controls.Add(lblBehebungsvorschlag);
            panel1.Controls.Add(tbMangeltext);
            panel1.Controls.Add(lblMangeltext);
            panel1.Controls.Add(cbLebensgefahr);
            panel1.Controls.Add(tbTitel);
            panel1.Controls.Add(dtpFrist);
            panel1.Controls.Add(cbFrist);
            panel1.Controls.Add(lblMangeltitel);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(321, 494);
            panel1.TabIndex = 23;
            // 
            // rbStatus6
            // 
            rbStatus6.AutoSize = true;
            rbStatus6.Location = new Point(15, 245);
            rbStatus6.Name = "rbStatus6";
            rbStatus6.Size = new Size(186, 17);
            rbStatus6.TabIndex = 30;
            rbStatus6.TabStop = true;
            rbStatus6.Text = "Behebung kontrolliert --> Behoben";
            rbStatus6.UseVisualStyleBackColor = true;
            // 
            // rbStatus5
            // 
            rbStatus5.AutoSize = true;
            rbStatus5.Location = new Point(125, 213);
            rbStatus5.Name = "rbStatus5";
            rbStatus5.Size = new Size(183, 17);
            rbStatus5.TabIndex = 29;
            rbStatus5.TabStop = true;
            rbStatus5.Text = "Behebung vom Kunden gemeldet";
            rbStatus5.UseVisualStyleBackColor = true;
            // 
            // rbStatus4
            // 
            rbStatus4.AutoSize = true;
            rbStatus4.Location = new Point(125, 190);
            rbStatus4.Name = "rbStatus4";
            rbStatus4.Size = new Size(166, 17);
            rbStatus4.TabIndex = 28;
            rbStatus4.TabStop = true;
            rbStatus4.Text = "Mängelmeldung an Gemeinde";
            rbStatus4.UseVisualStyleBackColor = true;
            // 
            // rbStatus3
            // 
            rbStatus3.AutoSize = true;
            rbStatus3.Location = new Point(125, 167);
            rbStatus3.Name = "rbStatus3";
            rbStatus3.Size = new Size(155, 17);
            rbStatus3.TabIndex = 27;
            rbStatus3.TabStop = true;
            rbStatus3.Text = "Mängelmeldung an Kunden";
            rbStatus3.UseVisualStyleBackColor = true;
            // 
            // rbStatus2
            // 
            rbStatus2.AutoSize = true;
            rbStatus2.Location = new Point(15, 213);
            rbStatus2.Name = "rbStatus2";
            rbStatus2.Size = new Size(104, 17);
            rbStatus2.TabIndex = 26;
            rbStatus2.TabStop = true;
            rbStatus2.Text = "Kontrolle negativ";
            rbStatus2.UseVisualStyleBackColor = true;
            // 
            // rbStatus1
            // 
            rbStatus1.AutoSize = true;
            rbStatus1.Location = new Point(15, 190);
            rbStatus1.Name = "rbStatus1";
            rbStatus1.Size = new Size(93, 17);
            rbStatus1.TabIndex = 25;
            rbStatus1.TabStop = true;
            rbStatus1.Text = "Aufgenommen";
            rbStatus1.UseVisualStyleBackColor = true;
            // 
            // rbStatus0
            // 
            rbStatus0.AutoSize = true;
            rbStatus0.Location = new Point(15, 167);
            rbStatus0.Name = "rbStatus0";
            rbStatus0.Size = new Size(95, 17);
            rbStatus0.TabIndex = 24;
            rbStatus0.TabStop = true;
            rbStatus0.Text = "Mangelhinweis";
            rbStatus0.UseVisualStyleBackColor = true;
            // 
            // tbNummer
            // 
            tbNummer.BorderStyle = BorderStyle.None;
            tbNummer.Location = new Point(56, 7);
            tbNummer.Name = "tbNummer";
            tbNummer.ReadOnly = true;
            tbNummer.RightToLeft = RightToLeft.No;
            tbNummer.Size = new Size(57, 13);
            tbNummer.TabIndex = 23;
            tbNummer.TextAlign = HorizontalAlignment.Right;
            // 
            // lblNummer
            // 
            lblNummer.AutoSize = true;
            lblNummer.Location = new Point(3, 7);
            lblNummer.Name = "lblNummer";
            lblNummer.Size = new Size(49, 13);
            lblNummer.TabIndex = 22;
            lblNummer.Text = "Nummer:";
            // 
            // tbBehebungsvorschlag
            // 
            tbBehebungsvorschlag.Location = new Point(15, 382);
            tbBehebungsvorschlag.Multiline = true;
            tbBehebungsvorschlag.Name = "tbBehebungsvorschlag";
            tbBehebungsvorschlag.Size = new Size(294, 58);
            tbBehebungsvorschlag.TabIndex = 19;
            // 
            // btnAdd
            // 
            btnAdd.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdd.Location = new Point(165, 446);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(144, 31);
            btnAdd.TabIndex = 21;
            btnAdd.Text = "Mangel hinzufügen";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += BtnAddClick;
            // 
            // lblBehebungsvorschlag
            // 
            lblBehebungsvorschlag.AutoSize = true;
            lblBehebungsvorschlag.Location = new Point(12, 366);
            lblBehebungsvorschlag.Name = "lblBehebungsvorschlag";
            lblBehebungsvorschlag.Size = new Size(110, 13);
            lblBehebungsvorschlag.TabIndex = 18;
            lblBehebungsvorschlag.Text = "Behebungsvorschlag:";
            // 
            // tbMangeltext
            // 
            tbMangeltext.Location = new Point(14, 292);
            tbMangeltext.Multiline = true;
            tbMangeltext.Name = "tbMangeltext";
            tbMangeltext.Size = new Size(293, 58);
            tbMangeltext.TabIndex = 17;
            // 
            // lblMangeltext
            // 
            lblMangeltext.AutoSize = true;
            lblMangeltext.Location = new Point(12, 276);
            lblMangeltext.Name = "lblMangeltext";
            lblMangeltext.Size = new Size(62, 13);
            lblMangeltext.TabIndex = 16;
            lblMangeltext.Text = "Mangeltext:";
            // 
            // cbLebensgefahr
            // 
            cbLebensgefahr.AutoSize = true;
            cbLebensgefahr.Location = new Point(189, 135);
            cbLebensgefahr.Name = "cbLebensgefahr";
            cbLebensgefahr.Size = new Size(105, 17);
            cbLebensgefahr.TabIndex = 15;
            cbLebensgefahr.Text = "Gefahr in Verzug";
            cbLebensgefahr.UseVisualStyleBackColor = true;
            // 
            // tbTitel
            // 
            tbTitel.BackColor = SystemColors.Control;
            tbTitel.BorderStyle = BorderStyle.None;
            tbTitel.Location = new Point(65, 26);
            tbTitel.Multiline = true;
            tbTitel.Name = "tbTitel";
            tbTitel.ReadOnly = true;
            tbTitel.Size = new Size(243, 73);
            tbTitel.TabIndex = 14;
            // 
            // dtpFrist
            // 
            dtpFrist.Format = DateTimePickerFormat.Short;
            dtpFrist.Location = new Point(65, 132);
            dtpFrist.Name = "dtpFrist";
            dtpFrist.Size = new Size(94, 20);
            dtpFrist.TabIndex = 13;
            dtpFrist.Visible = false;
            // 
            // cbFrist
            // 
            cbFrist.AutoSize = true;
            cbFrist.Location = new Point(14, 135);
            cbFrist.Name = "cbFrist";
            cbFrist.Size = new Size(45, 17);
            cbFrist.TabIndex = 12;
            cbFrist.Text = "Frist";
            cbFrist.UseVisualStyleBackColor = true;
            cbFrist.CheckedChanged += CbFristCheckedChanged;
            // 
            // lblMangeltitel
            // 
            lblMangeltitel.AutoSize = true;
            lblMangeltitel.Location = new Point(3, 26);
            lblMangeltitel.Name = "lblMangeltitel";
            lblMangeltitel.Size = new Size(30, 13);
            lblMangeltitel.TabIndex = 8;
            lblMangeltitel.Text = "Titel:";
            // 
            // cbBetrifft
            // 
            cbBetrifft.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbBetrifft.FormattingEnabled = true;
            cbBetrifft.Location = new Point(65, 105);
            cbBetrifft.Name = "cbBetrifft";
            cbBetrifft.Size = new Size(240, 21);
            cbBetrifft.TabIndex = 31;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 108);
            label1.Name = "label1";
            label1.Size = new Size(40, 13);
            label1.TabIndex = 32;
            label1.Text = "Betrifft:";
            // 
            // FormMaengelliste
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(335, 526);
            Controls.Add(tcMaengel);
            Name = "FormMaengelliste";
            Text = "Auswahl aus Mängelkatalog";
            tcMaengel.ResumeLayout(false);
            tpMaengelliste.ResumeLayout(false);
            pnlMaengelliste.ResumeLayout(false);
            pnlMaengelliste.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgMangelliste).EndInit();
            tpEdit.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
