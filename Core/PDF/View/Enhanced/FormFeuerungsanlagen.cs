/*
 * Shows the Anlagen data of frmModel.AnlagenExplorer in two tabs. The first tab is a tree with one
 * root per Partei, holding its Faenge with their Feuerstaetten, followed by Feuerstaetten attached
 * directly to that Partei. The second tab is an edit page. "Neuanlage/Ändern" picks a record via
 * SwitchToEdit, calls frmModel.Edit and fills the edit controls in LoadEditFields. Ok on the edit
 * page runs StoreEditFields, which writes control values back into the selected explorer objects
 * and calls frmModel.Save, then rebuilds the tree. Delete and activate act on the selected node's
 * Tag and also rebuild the tree.
 */
using BraneRa;
using PDF.ViewModel;
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records;
using QuaneNo.Records.Anlage.AnlagenExplorer;
using MeldaVex.DBConnection;
using static LorleVel.CommonExtensions;

namespace PDF.View.Enhanced;

    public partial class FormFeuerungsanlagen
        : SharedViews.FormBase
    {
        /// <summary>
        /// View model obtained in the constructor; every handler below dereferences it, so the form
        /// is closed when it cannot be obtained.
        /// </summary>
        private VmFeuerungsanlagen frmModel;

        public FormFeuerungsanlagen(ControllerBase controller)
            : base(controller)
        {
            InitializeComponent();
            // The `as` cast yields null if the controller returns nothing or another view-model
            // type; the constructor then closes the form and skips all loading.
            frmModel = controller.GetViewModel(GetViewId()) as VmFeuerungsanlagen;
            if (frmModel == null)
            {
                this.Close();
                return;
            }

            tabControl.SelectedTab = tpUebersicht;
            // Runs before LoadFormFields, because the tree is built from frmModel.AnlagenExplorer.
            frmModel.LoadRecord();
            treeView.Scrollable = true;
            LoadFormFields();
            // Pressing Enter triggers btnOk_Click, whose effect depends on which tab is showing.
            this.AcceptButton = btnOk;
            this.ActiveControl = treeView;
        }

        protected sealed override int GetViewId()
        {
            // The constructor passes this id to controller.GetViewModel to obtain the
            // VmFeuerungsanlagen instance.
            return 10022;
        }

        private void LoadFormFields()
        {
            // Only the tree is refreshed here; the edit-page controls are filled separately by
            // LoadEditFields.
            BuildTreeView();
        }

        private void BuildTreeView()
        {
            // Repaint and layout are suspended while every node is recreated. The image keys
            // registered below must match the ImageKey values set on the nodes, including those
            // returned by GetFeuerImageKey.
            treeView.BeginUpdate();
            treeView.SuspendLayout();
            var imgList = new ImageList();
            imgList.Images.Add("objekt", Properties.Resources.objekt);
            imgList.Images.Add("partei", Properties.Resources.Partei);
            imgList.Images.Add("fang", Properties.Resources.fang);
            imgList.Images.Add("feuer", Properties.Resources.feuer);
            imgList.Images.Add("OfenAlt", Properties.Resources.OfenAlt);
            imgList.Images.Add("OfenFest", Properties.Resources.OfenFest);
            imgList.Images.Add("OfenGas", Properties.Resources.OfenGas);
            imgList.Images.Add("OfenOel", Properties.Resources.OfenOel);
            imgList.Images.Add("OfenUnbekannt", Properties.Resources.OfenUnbekannt);
            imgList.Images.Add("FangAlt", Properties.Resources.FangAlt);
            imgList.Images.Add("Verb", Properties.Resources.VerbStk);
            imgList.Images.Add("VerbAlt", Properties.Resources.VerbStkAlt);
            treeView.ImageList = imgList;

            treeView.ItemHeight = 20;
            // Clearing first lets this method be called again after storing, deleting or
            // activating without duplicating nodes.
            treeView.Nodes.Clear();

            foreach (var expPartei in frmModel.AnlagenExplorer.Parteien)
            {
                // The explorer object is kept in Tag; the button handlers and SwitchToEdit read it
                // back with `as IExpRec` or `as IExpFangFeuer`.
                var treenode = treeView.Nodes.Add(expPartei.ToString());
                treenode.Tag = expPartei;
                // Kennung "O" marks the object-level entry, shown black with the "objekt" icon.
                // Every other Partei is blue with the "partei" icon. SelectedImageKey is set to
                // the same key so the icon does not change on selection.
                treenode.ImageKey = expPartei.Kennung == "O" ? "objekt" : "partei";
                treenode.SelectedImageKey = treenode.ImageKey;
                treenode.NodeFont = new Font(treeView.Font, FontStyle.Bold);
                treenode.ForeColor = expPartei.Kennung == "O" ? Color.Black : Color.Blue;
                foreach (var fang in expPartei.Faenge)
                {
                    // Node text is the Fang's ToString() plus ZusatzInfo in parentheses when it is
                    // non-empty, e.g. "F1 (Keller)"; with empty ZusatzInfo it is just "F1".
                    var fangNode = treenode.Nodes.Add(fang + (String.IsNullOrEmpty(fang.ZusatzInfo) ? "" : " (" + fang.ZusatzInfo + ")" ));
                    fangNode.Tag = fang;
                    // Four icons: Alt and Abgasleitung gives "VerbAlt", Alt only gives "FangAlt",
                    // Abgasleitung only gives "Verb", neither gives "fang".
                    fangNode.ImageKey = fang.Alt ?  (fang.IstAbgasleitung ? "VerbAlt" :  "FangAlt") : 
                        (fang.IstAbgasleitung ? "Verb" : "fang");
                    fangNode.SelectedImageKey = fangNode.ImageKey;
                    fangNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                    foreach (var feuer in fang.Feuerstaetten)
                    {
                        var feuerNode = fangNode.Nodes.Add(feuer + (String.IsNullOrEmpty(feuer.ZusatzInfo) ? "" : " (" + feuer.ZusatzInfo + ")"));
                        feuerNode.Tag = feuer;
                        feuerNode.ImageKey = feuer.GetFeuerImageKey();
                        feuerNode.SelectedImageKey = feuerNode.ImageKey;
                        feuerNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                    }

                }

                // Feuerstaetten attached directly to the Partei are added after all its Fang
                // nodes, so they appear below them as siblings.
                foreach (var feuer in expPartei.Feuerstaetten)
                {
                    var feuerNode = treenode.Nodes.Add(feuer + (String.IsNullOrEmpty(feuer.ZusatzInfo) ? "" : " (" + feuer.ZusatzInfo + ")"));
                    feuerNode.Tag = feuer;
                    feuerNode.ImageKey = feuer.GetFeuerImageKey();
                    feuerNode.SelectedImageKey = feuerNode.ImageKey;
                    feuerNode.NodeFont = new Font(treeView.Font, FontStyle.Regular);
                }

            }

            treeView.EndUpdate();
            // Expanding after EndUpdate shows all three levels open.
            treeView.ExpandAll();
            treeView.ResumeLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On the overview tab (index 0), Ok closes the form and reports 1 to the
            // ResultListener if one is set. On the edit tab it saves, rebuilds the tree and
            // returns to the overview without closing.
            if (tabControl.SelectedIndex == 0)
            {
                Close();
                SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(1);
            }
            else
            {
                StoreEditFields();
                LoadFormFields();
                tabControl.SelectedIndex = 0;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On the edit tab, Cancel returns to the overview without calling StoreEditFields, so
            // the edits are not written back. On the overview it closes the form. In both cases 0
            // is reported.
            if (tabControl.SelectedIndex == 1)
                tabControl.SelectedIndex = 0;
            else
                Close();
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(0);
        }

        private void btnFangNeu_Click(object sender, EventArgs e)
        {
            // SwitchToEdit already shows the edit page. Edit runs before LoadEditFields because
            // LoadEditFields reads frmModel.CurrentRecord to preselect values.
            var typ = this.SwitchToEdit();
            if (typ == null)
                return;
            frmModel.Edit(typ);
            LoadEditFields(typ);
        }

        private void btnFangDel_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;
            // Delete takes any IExpRec, including Partei nodes, whereas activation below casts to
            // IExpFangFeuer, which only Fang and Feuer nodes satisfy.
            var typ = treeView.SelectedNode.Tag as IExpRec;
            frmModel.DeleteAnlage(typ);
            LoadFormFields();
        }

        private void btnFangAktiv_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;
            var typ = treeView.SelectedNode.Tag as IExpFangFeuer;
            frmModel.AktivateAnlage(typ);
            LoadFormFields();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView.SelectedNode == null)
                return;
            var fangFeuer = treeView.SelectedNode.Tag as IExpFangFeuer;
            if (fangFeuer == null)
                return;
            // The caption offers the opposite state: records marked Alt show "Anmelden", others
            // "Abmelden". Selecting a Partei node leaves the caption unchanged.
            btnAktiv.Text = fangFeuer.Alt ? "Anmelden" : "Abmelden";
        }

        private void LoadEditFields(IExpRec typ)
        {
            // The number text boxes are hidden again, so StoreEditFields sets BezeichnungNeu only
            // if "Ändern" is clicked during this edit.
            tbEditFangNr.Visible = false;
            tbEditFeuerNr.Visible = false;
            btnChangeFang.Visible = true;
            btnChangeFeuer.Visible = true;
            cbFangNr.Items.Clear();
            // Order in both number combos: the empty entry at index 0, then the existing entries,
            // then the new entry last. SelectFang and SelectFeuer rely on index 0 being the empty
            // entry.
            cbFangNr.Items.Add(frmModel.GetEmptyFang());
            foreach (var fang in frmModel.AnlagenExplorer.Faenge)
            {
                cbFangNr.Items.Add(fang);
            }

            cbFangNr.Items.Add(frmModel.GetNewFang());
            cbFeuerNr.Items.Clear();
            cbFeuerNr.Items.Add(frmModel.GetEmptyFeuer());
            foreach (var feuer in frmModel.AnlagenExplorer.Feuerstaetten)
            {
                cbFeuerNr.Items.Add(feuer);
            }

            cbFeuerNr.Items.Add(frmModel.GetNewFeuer());

            cbAuswahlPartei.Items.Clear();
            foreach (var partei in frmModel.AnlagenExplorer.Parteien)
            {
                cbAuswahlPartei.Items.Add(partei);
            }

            // The Partei list has no empty entry, so index 0 in SelectPartei is the first Partei
            // from the explorer.
            cbAuswahlPartei.Items.Add(frmModel.GetNewPartei());

            // These next free numbers are copied into the hidden text boxes when "Ändern" is
            // clicked.
            lbFangNextnr.Text = frmModel.GetNewFangNr();
            lbFeuerNextnr.Text = frmModel.GetNewFeuerNr();

            // The fuel set here stays only if no ExpFeuer ends up selected; otherwise
            // cbFeuerNr_SelectionChanged below overrides it with that Feuerstätte's Brennstoffart.
            LoadBrennstoff(frmModel.CurrentRecord.Brennstoffart);
            SelectFang(frmModel.CurrentRecord.FangNr);
            SelectFeuer(frmModel.CurrentRecord.FeuerNr);
            SelectPartei(frmModel.CurrentRecord.ParteiId);
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
            // handlers are called directly to fill the dependent labels and fields.
            cbFangNr_SelectionChangeCommitted(cbFangNr, null);
            cbFeuerNr_SelectionChanged(cbFeuerNr, null);
            cbAuswahlPartei_SelectedIndexChanged(cbAuswahlPartei, null);
        }

        private void SelectPartei(int? parteiId)
        {
            if (parteiId != null)
            {
                // If no Partei has this Id, FirstOrDefault returns null and the combo ends up with
                // no selection, so the Partei fields are not refilled.
                var expPartei = frmModel.AnlagenExplorer.Parteien.FirstOrDefault(p => p.Id == parteiId);
                cbAuswahlPartei.SelectedItem = expPartei;
            }
            else
            {
                cbAuswahlPartei.SelectedIndex = 0;
            }
        }

        private void SelectFeuer(string bez)
        {
            if (String.IsNullOrEmpty(bez))
            {
                cbFeuerNr.SelectedIndex = 0;
                return;
            }
            // If no entry has this Bezeichnung, the combo keeps the empty selection left by
            // Items.Clear in LoadEditFields.
            var expFeuer = frmModel.AnlagenExplorer.Feuerstaetten.FirstOrDefault(p => p.Bezeichnung == bez);
            if (expFeuer != null)
                cbFeuerNr.SelectedItem = expFeuer;
        }

        private void SelectFang(string bez)
        {
            if (String.IsNullOrEmpty(bez))
            {
                // An empty flue number selects index 0, the "empty" entry, as for the fireplace.
                cbFangNr.SelectedIndex = 0;
                return;
            }

            var expFang = frmModel.AnlagenExplorer.Faenge.FirstOrDefault(p => p.Bezeichnung == bez);
            if (expFang != null)
                cbFangNr.SelectedItem = expFang;
        }

        private void cbFangNr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // With nothing selected, the labels and name field keep their previous content.
            var expFang = cbFangNr.SelectedItem as ExpFang;
            if (expFang == null)
                return;
            tbEditFangNr.Text = expFang.Bezeichnung;
            rbAbgasleitung.Checked = expFang.IstAbgasleitung;
            rbFang.Checked = !expFang.IstAbgasleitung;
            // Three states: an empty Bezeichnung means nothing is created (black), IsNew means the
            // number does not exist yet (red), and otherwise the Fang exists and its
            // Typbezeichnung is shown (green).
            if (String.IsNullOrEmpty(expFang.Bezeichnung))
            {
                txFangName.Text = "";
                lbFangVorhanden.Text = "Keine Abgasanlage anlegen";
                lbFangVorhanden.ForeColor = Color.Black;
            }
            else if (expFang.IsNew)
            {
                txFangName.Text = "";
                lbFangVorhanden.Text = "Abgasanlage noch nicht vorhanden";
                lbFangVorhanden.ForeColor = Color.Red;
            }
            else
            {
                // Prefixing "" turns a null Typbezeichnung into an empty string.
                txFangName.Text = "" + expFang.Typbezeichnung;
                lbFangVorhanden.Text = "Abgasanlage bereits vorhanden";
                lbFangVorhanden.ForeColor = Color.Green;
            }
        }

        private void cbFeuerNr_SelectionChanged(object sender, EventArgs e)
        {
            var expFeuer = cbFeuerNr.SelectedItem as ExpFeuer;
            if (expFeuer == null)
                return;
            tbEditFeuerNr.Text = expFeuer.Bezeichnung;
            if (String.IsNullOrEmpty(expFeuer.Bezeichnung))
            {
                lbFeuerVorhanden.Text = "Keine Feuerstätte anlegen";
                lbFeuerVorhanden.ForeColor = Color.Black;
                txFeuerName.Text = "";
            }
            else if (expFeuer.IsNew)
            {
                lbFeuerVorhanden.Text = "Feuerstätte noch nicht vorhanden";
                lbFeuerVorhanden.ForeColor = Color.Red;
                txFeuerName.Text = "";
            }
            else
            {
                txFeuerName.Text = expFeuer.Typbezeichnung;
                lbFeuerVorhanden.Text = "Feuerstätte bereits vorhanden";
                lbFeuerVorhanden.ForeColor = Color.Green;
            }
            // The fuel radio buttons follow the selected Feuerstätte in all three states.
            LoadBrennstoff(expFeuer.Brennstoffart);
        }

        private void LoadBrennstoff(string brennstoffart)
        {
            // Codes: "F" is Fest, "G" Gas, "Ö" Öl, "-" Frei. Any other value, including null,
            // checks rbKein. StoreEditFields writes rbKein back as "?", so an unlisted code such
            // as "X" returns as "?".
            if (brennstoffart == "F")
                rbFest.Checked = true;
            else if (brennstoffart == "G")
                rbGas.Checked = true;
            else if (brennstoffart == "Ö")
                rbOel.Checked = true;
            else if (brennstoffart == "-")
                rbFrei.Checked = true;
            else
                rbKein.Checked = true;
        }

        private void cbAuswahlPartei_SelectedIndexChanged(object sender, EventArgs e)
        {
            var expPartei = cbAuswahlPartei.SelectedItem as ExpPartei;
            if (expPartei != null)
            {
                // Kennung "O" hides the person fields; StoreEditFields then clears
                // CurrentRecord.ParteiId instead of copying the fields.
                paEditPartei.Visible = expPartei.Kennung != "O";

                // Prefixing "" shows a null Lfdnr as an empty box.
                txLfdNr.Text = "" + expPartei.Lfdnr;
                txWgsnr.Text = expPartei.Wgsnr;
                txStiege.Text = expPartei.Stiege;
                txGeschoss.Text = expPartei.Geschoss;
                txTitel.Text = expPartei.Titel;
                txVorname.Text = expPartei.Vorname;
                txName1.Text = expPartei.Name1;
            }
        }

        private void btnChangeFang_Click(object sender, EventArgs e)
        {
            // "Ändern" reveals the text box prefilled with the next free number. Its visibility is
            // what tells StoreEditFields to set BezeichnungNeu.
            tbEditFangNr.Visible = true;
            tbEditFangNr.Text = lbFangNextnr.Text;
            btnChangeFang.Visible = false;
        }

        private void btnChangeFeuer_Click(object sender, EventArgs e)
        {
            tbEditFeuerNr.Visible = true;
            tbEditFeuerNr.Text = lbFeuerNextnr.Text;
            btnChangeFeuer.Visible = false;
        }

        private void StoreEditFields()
        {
            // Without a current record nothing is saved, although btnOk_Click still rebuilds the
            // tree and returns to the overview.
            if (frmModel.CurrentRecord == null)
                return;
            var expPartei = cbAuswahlPartei.SelectedItem as ExpPartei;
            var expFang = cbFangNr.SelectedItem as ExpFang;
            var expFeuer = cbFeuerNr.SelectedItem as ExpFeuer;
            // Without a selected Fang nothing is saved at all, so Feuer and Partei edits are
            // dropped as well.
            if (expFang == null)
                return;
            
            // Null BezeichnungNeu keeps the existing number; otherwise the text typed after
            // "Ändern" is used.
            expFang.BezeichnungNeu = tbEditFangNr.Visible ? tbEditFangNr.Text : null;
            expFang.Typbezeichnung = txFangName.Text;
            expFang.IstAbgasleitung = rbAbgasleitung.Checked;

            if (expFeuer != null)
            {
                expFeuer.BezeichnungNeu = tbEditFeuerNr.Visible ? tbEditFeuerNr.Text : null;
                expFeuer.Typbezeichnung = txFeuerName.Text;
                // Inverse of LoadBrennstoff, checked in the same order; rbKein, or no radio
                // checked, yields "?".
                expFeuer.Brennstoffart = rbFest.Checked ? "F" : rbGas.Checked ? "G" : rbOel.Checked ? "Ö" : rbFrei.Checked ? "-" : "?";
            }

            if (expPartei != null)
            {
                if (expPartei.Kennung == "O")
                {
                    frmModel.CurrentRecord.ParteiId = null;
                }
                else
                {
                    expPartei.Lfdnr = txLfdNr.Text.TryToShort();
                    expPartei.Wgsnr = txWgsnr.Text;
                    expPartei.Stiege = txStiege.Text;
                    expPartei.Geschoss = txGeschoss.Text;
                    expPartei.Titel = txTitel.Text;
                    expPartei.Vorname = txVorname.Text;
                    expPartei.Name1 = txName1.Text;
                }
            }

            // expPartei and expFeuer may be null here when nothing is selected in their combos.
            frmModel.Save(expPartei, expFang, expFeuer);
        }

        private IExpRec SwitchToEdit()
        {
            tabControl.SelectedIndex = 1;
            // Falls back to the first root node's Tag when nothing is selected; the result is null
            // only for an empty tree or a Tag that is not an IExpRec.
            var typ = treeView.SelectedNode?.Tag as IExpRec;
            if (typ == null && treeView.Nodes.Count > 0)
                typ = treeView.Nodes[0]?.Tag as IExpRec;
            return typ;
        }
        protected override Point GetFormLocation()
        {
            // Read from application settings, which SaveFormLocation writes.
            return Properties.Settings.Default.AnlageLocation;
        }

        protected override Size GetFormSize()
        {
            return Properties.Settings.Default.AnlageSize;
        }


        protected override void SaveFormLocation()
        {
            Properties.Settings.Default.AnlageLocation = this.Location;
            // When maximized or minimized, RestoreBounds gives the normal-state size, so that size
            // is stored instead of the current one.
            Properties.Settings.Default.AnlageSize = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
            Properties.Settings.Default.Save();
        }
    }
