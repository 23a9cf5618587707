/*
 * Edits a form structure shown as a tree of pages, tabs and fields, and writes the changes back to
 * the model's form configuration. The constructor fills tvFrmFields from frmModel.Formconfig.
 * Selecting a node runs ShowField, which through SetTyp and HandleTypChange loads the field into
 * the common editors and into a type-specific panel held in pnlExtra; SaveField copies those
 * controls back, and SaveTree writes the whole tree back to the configuration. Nodes can be added,
 * deleted with the Delete key, moved with the arrow buttons or moved by drag and drop. The
 * controller can ask for a field by name, and double-clicking a field sends its name to the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraneRa;
using PDF.Parser.Frm;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.ViewModel;
using SharedViews;
using LorleVel;
using MeldaVex.PlattformExtensions;
using static LorleVel.UnitTypeDefs;
using ControllerBase = LorleVel.ControllerBase;
using Orientation = PDF.Parser.Frm.Formfields.Orientation;

namespace PDF.View
{
    /// <summary>
    /// Manager für PDF Struktur.xml
    /// </summary>
    public partial class FormFormularStructure : FormBase
    {
        #region Properties
        /// <summary>
        /// Taken from ViewModel in the constructor; it stays null when the ViewModel is of another
        /// type, and the constructor then stops before the tree is built.
        /// </summary>
        private readonly FrmStructureModel frmModel;
        #endregion

        #region Variables
        /// <summary>
        /// Read in HandleTypChange: when a type switch needs a field of a new class and this holds
        /// an instance of that class, it is reused instead of converting the current field.
        /// </summary>
        private IParserField _asReserve;
        /// <summary>
        /// Set in TvFrmFields_ItemDrag and read by DragOver and DragDrop; it is null when the
        /// dragged item is not an FrmTreeNode, and both handlers then ignore the drag.
        /// </summary>
        private FrmTreeNode _draggedNode;

        /// <summary>
        /// True only while AfterSelectNode runs ShowField; GetsEdited reacts only inside this
        /// window, and cbRBText_CheckedChanged toggles its text boxes only outside it.
        /// </summary>
        private bool _afterSelect;
        private ExtraPanels ep;
        #endregion

        #region implemented interfaces
        /// <summary>
        /// Welchem ViewConfig entspricht das View (aus dem Hauptkonfig)
        /// </summary>
        /// <returns>FormId</returns>
        protected override int GetViewId()
        {
            // Fixed id handed to the base class as the view id.
            return 10014;
        }
        #endregion


        /// <summary>
        /// Konstruktor 
        /// 
        /// Fügt die darzustellenden Controls hinzu
        /// </summary>
        public FormFormularStructure(ControllerBase controller)
            : base(controller)
        {
            // Has to run first, because InitTreeView fills tvFrmFields, which is created here.
            InitializeComponent();

            try
            {
                // With a null model the form still opens but the tree stays empty; GoToPageField
                // then returns early because the tree has no root node.
                frmModel = ViewModel as FrmStructureModel;
                if (frmModel == null)
                    return;

                // Set before the panels and the tree are built; InitTreeView sets the same value
                // again.
                frmModel.Doctype = Doctype.Manager;
                ep = new ExtraPanels(this);
                //Baut den SImpleTreeView auf und befüllt ihn mit den Structure Daten
                InitTreeView();


                // The doctype is handed to the controller through ExchangeObject before the action
                // is triggered, so the controller can read it while it handles that action.
                Ctrl.ExchangeObject = frmModel.Doctype;
                Ctrl.HandleAction(10003, 10007);
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged, so the form is still shown, possibly
                // with an empty tree.
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }


        #region InitTreeView

        /// <summary>
        /// Erstellung des TreeView aus der Struktur.
        /// </summary>
        private void InitTreeView()
        {
            // The tree becomes the working copy of Formconfig: every edit changes nodes only, and
            // SaveTree in the save handlers writes the tree back into the same configuration
            // object.
            TreeNodeBuilder.BuildTree(tvFrmFields, frmModel.Formconfig);
            frmModel.Doctype = Doctype.Manager;
            // Makes the ToolTipText of each node show on hover.
            tvFrmFields.ShowNodeToolTips = true;
        }
        #endregion

        #region DoNotifyChange
        /// <summary>
        /// Nachricht von Controller 
        /// </summary>
        protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Pending window messages are processed first; the form may close during that, so
            // disposal and the handle are checked afterwards before any control is touched.
            Application.DoEvents();
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            // The request to select a field arrives with the field name as its parameter; Invoke
            // runs GoToPageField on the UI thread through the delegate declared in the designer
            // part.
            if (e.ChangeId == AID_SELECTFIELD_CONFIG_FRM)
            {
                HandleSelectField message = GoToPageField;

                Invoke(message, sender, e.Parameter);
                return;
            }
            // A failed save only shows an error box; every other notification goes to the base
            // class.
            if (e.ChangeId == MiscViewId.SaveFailed)
            {
                MHWinExtensions.ShowMessage("Speichern nicht möglich!", "Fehler", MessageTyp.Error);
                return;
            }

            base.ControllerOnNotifyChange(sender, e);
        }
        #endregion

        #region GoToPageField
        /// <summary>
        /// Navigiert zu Feld
        /// </summary>
        private void GoToPageField(object sender, object message)
        {
            // The catch block is empty, so any failure here, such as a parameter that is not a
            // string, is swallowed without logging.
            try
            {
                var fieldName = (string)message;

                // A null or empty name leaves the selection unchanged.
                if (string.IsNullOrEmpty(fieldName))
                    return;

                // // Wenn der Knoten noch nicht gebaut wurde //   
                if (tvFrmFields.Nodes.Count == 0)
                {
                    return;
                }

                //Sucht und selektiert den Knoten in TreeView
                var node = TreeNodeBuilder.GetNodeByTemplateName(tvFrmFields.Nodes[0], fieldName);

                // Assigned before the null check, so a name that is not found clears the
                // selection; a found node that differs from the current one raises AfterSelect,
                // which already runs ShowField once.
                tvFrmFields.SelectedNode = node;
                if (node == null)
                {
                    return;
                }
                // // Damit ist son gescrollt // //
                tvFrmFields.SelectedNode.EnsureVisible();

                // Called explicitly because AfterSelect does not fire when the node was already
                // selected, so the editors are refreshed in that case too.
                ShowField(tvFrmFields.SelectedNode as FrmTreeNode);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region OnClick-Events

        #region BtnFrmPreviewClick
        /// <summary>
        /// Vorschaubutton geklickt
        /// </summary>
        private void BtnFrmPreviewClick(object sender, EventArgs e)
        {
            try
            {
                // The preview file is the template directory joined with the configuration's Name.
                var file = new FileInfo(Path.Combine(frmModel.GetVorlagenDir(), frmModel.Formconfig.Name));

                // The new form view is registered with the model before ShowPreview is called with
                // the same instance.
                var ff = new FormFormular(Ctrl, null);

                frmModel.SetFrmView(ff);

                frmModel.ShowPreview(file, ff);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #region BtnSaveClick
        /// <summary>
        /// Speicherbutton geklickt
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            // Only field nodes can be saved; page or other nodes are ignored.
            try
            {
                //Prüfung ob Feldtyp FrmFieldNode vorliegt
                var selected = tvFrmFields.SelectedNode as FrmFieldNode;
                if (selected == null)
                {
                    return;
                }

                // // die neuen Werte in das Form-Field schreiben // // 
                SaveField(selected.FormField);

                // // Struktur- und Xml-Datei aktualisieren ( damit ist man auf der sicheren Seite) // // 
                selected.RefreshImage();
                // After writing the controls into the field, the node's icon is refreshed and the
                // whole tree is written to Formconfig so the configuration matches what is shown.
                TreeNodeBuilder.SaveTree(tvFrmFields, frmModel.Formconfig);

                // Puts the form back into browsing state, which also enables btnSaveFrm again.
                HideAll();

            }
            catch (Exception ex)
            {
                // On failure the editors stay visible, so the user can correct the input and save
                // again.
                MessageBox.Show("Fehler beim Speichern. " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #region BtnCancelClick
        /// <summary>
        /// Abbrechenbutton geklickt
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Only hides the editors; values typed into them are not written to the field, and a
            // field converted by HandleTypChange stays in the node's Tag.
            HideAll();
        }
        #endregion

        #region BtnSaveFrmClick
        /// <summary>
        /// Formular speichern geklickt
        /// </summary>
        private void BtnSaveFrmClick(object sender, EventArgs e)
        {
            // Order matters: the tree is first written into Formconfig, then SaveFormConfig
            // persists it, then the controller is told to refresh its lists.
            try
            {
                // // Struktur- und Xml-Datei schreiben // //
                TreeNodeBuilder.SaveTree(tvFrmFields, frmModel.Formconfig);


                // // PDF Struktur.xml ändern für verändertes Formular // // 
                frmModel.SaveFormConfig();

                // The second argument is passed to the controller as true along with the refresh
                // action.
                Ctrl.HandleAction(AID_REFRESHLISTS, true);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #region BtnAddClick
        /// <summary>
        /// Hinzufügenbutton geklickt
        /// </summary>
        private void BtnAddClick(object sender, EventArgs e)
        {
            // btnAdd is only enabled for non-field nodes and for tab or container fields (see
            // ShowField), so new nodes are only created under those.
            try
            {
                //Selektierung eines vorhandenen Knoten
                var node = tvFrmFields.SelectedNode;
                // Without a selection there is no parent for the new node.
                if (node == null)
                    return;

                //Unter einem Textknoten wird ein neuer Tab hinzugefügt, sonst ein neues Textfeld
                FrmTreeNode newNode = null;
                // Under a FrmTextTreeNode the new child is an empty tab; under any other node it
                // is an empty text field.
                if (node is FrmTextTreeNode)
                {
                    newNode = new FrmTabTreeNode(new FormTab());
                }
                else
                {
                    newNode = new FrmFieldNode(new TextFormField());
                }

                // Selecting the new node raises AfterSelect, so its editors open at once; the node
                // only reaches the configuration once the field and then the form are saved.
                node.Nodes.Add(newNode);
                tvFrmFields.SelectedNode = newNode;

                // Form-level actions are locked until the new field is saved or the edit is
                // cancelled.
                btnSaveFrm.Enabled = false;
                btnFrmPreview.Enabled = false;
                btnCancel.Visible = true;
                btnSave.Visible = true;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #endregion

        #region TreeKeyDown
        /// <summary>
        /// Löschen der Knoten mit der Entf-Taste
        /// </summary>
        private void TreeKeyDown(object sender, KeyEventArgs e)
        {

            // The selected node and its whole subtree are removed from the tree at once, without
            // confirmation; the configuration only changes at the next SaveTree.
            if (e.KeyCode == Keys.Delete)
            {
                var selected = tvFrmFields.SelectedNode;
                if (selected != null)
                {
                    selected.Remove();
                }
            }
        }
        #endregion

        #region DoubleClick
        /// <summary>
        /// Doppelklick auf einen Feldknoten meldet den Feldnamen an den Controller
        /// </summary>
        private void tvFrmFields_DoubleClick(object sender, EventArgs e)
        {
            // Only field nodes report a name; a double click on any other node does nothing.
            var selected = tvFrmFields.SelectedNode as FrmFieldNode;
            if (selected != null)
            {
                // The FieldName of the selected field is sent with this action id to the
                // controller.
                Ctrl.HandleAction(AID_SELECTFIELD_FRM_CONFIG, selected.FormField.FieldName);
            }
        }
        #endregion
       
        #region HandleTypChange
        /// <summary>
        /// Blenden der passenden Panels
        /// </summary>
        private void HandleTypChange(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a RadioButton throws and is logged; a null sender, which
                // SetTyp passes when no type matched, ends here.
                var cb = (RadioButton)sender;
                if (cb == null)
                    return;

                // Unchecking the previous radio button also raises CheckedChanged, so only the
                // newly checked one proceeds and the panel is built once per switch.
                if (!cb.Checked)
                    return;

                // The extra panel is emptied and the common editors are shown again; each case
                // below then hides what its type does not use.
                pnlExtra.Controls.Clear();
                cbInvisible.Visible = true;
                cbReadOnly.Visible = true;
                tbFeldname.Visible = true;
                lblFeld.Visible = true;
                cbMandatory.Visible = true;
                lblFeld.Visible = true;
                lblFieldWidth.Visible = true;
                nudFieldWidth.Visible = true;

                // The selected node must be a FrmFieldNode, otherwise this cast throws and the
                // whole switch is skipped and logged.
                IParserField ff = ((FrmFieldNode)tvFrmFields.SelectedNode).FormField;
                // Raises TextChanged and so GetsEdited; a width above the designer maximum of
                // 10000 throws and is logged.
                nudFieldWidth.Value = ff.FieldWidth;

                // Matches the radio button captions set in the designer, so the German captions
                // "Bild" and "Gruppe" are the keys and renaming a caption makes its case silently
                // stop matching.
                switch (cb.Text)
                {
                    #region "Tab" Case
                    case "Tab":
                        pnlExtra.Controls.Add(ep.GetPanel("Tab"));
                        cbMandatory.Visible = false; //muss nicht eingeschränkt sein
                        cbInvisible.Visible = false; //im Tab nicht verwendet
                        cbReadOnly.Visible = false;
                        lblFieldWidth.Visible = false;
                        nudFieldWidth.Visible = false;
                        // Shared by every case: if the current field is not of the target class,
                        // the form is marked as edited and the field is replaced by _asReserve
                        // when it has that class, otherwise by a new instance built from the old
                        // field; the result ends up in the node's Tag below.
                        if (!(ff is FormTab )) // wenn der Typ nicht für den Button passt
                        {
                            //neuer FormTab
                            GetsEdited(sender, e);
                            ff = _asReserve is FormTab ? _asReserve : new FormTab(ff);
                        }
                        //Anschauen ob schon ein Icon vorhanden ist
                        var btn = (Button)GetExtraChild("btnIconSearch");
                        // The icon button shows the tab's IconFile name as its caption.
                        btn.Text = ((FormTab)ff).IconFile;
                        break;
                    #endregion

                    #region "Text" Case
                    // Text fields get the Textbox panel; its validation controls are filled by
                    // SetTextValidation according to the validation type.
                    case "Text":
                        pnlExtra.Controls.Add(ep.GetPanel("Textbox"));

                        if (!(ff is TextFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is TextFormField ? _asReserve : new TextFormField(ff);
                        }

                        // The outer DateTime radio below is checked for both Date and Time, and
                        // the inner Date or Time radio is chosen in the switch.
                        var tff = (TextFormField)ff;

                        ((RadioButton)GetExtraChild("rbValidateDateTime")).Checked = tff.Validation.Type == Validationtype.Date || tff.Validation.Type == Validationtype.Time;

                        var tffV = tff.Validation;
                        switch (tffV.Type)
                        {
                            #region "None" Case
                            // Defaults for an unvalidated field: row count at least 1 (0 or less
                            // becomes 1), MaxLength 256 when unset, numeric limits 0, date range
                            // 1900 to 2200.
                            case Validationtype.None:
                                ((RadioButton)GetExtraChild("rbValidateNone")).Checked = true;

                                SetTextValidation(
                                    tff.RowCount > 0 ? tff.RowCount : 1,
                                    tff.Unit,
                                    tffV.MaxLength.GetValueOrDefault(256),
                                    0,
                                    0,
                                    0,
                                    DateTimePickerFormat.Custom,
                                    DateTimePickerFormat.Custom,
                                    new DateTime(1900, 1, 1),
                                    new DateTime(2200, 1, 1),
                                    Validationtype.None);
                                break;
                            #endregion

                            #region "Number" Case
                            // Number validation uses a single row; Digits must have a value and
                            // MinValue and MaxValue must hold decimals, which is what
                            // SaveTextfieldValidation stores for numbers.
                            case Validationtype.Number:

                                ((RadioButton)GetExtraChild("rbValidateNumber")).Checked = true;

                                SetTextValidation(
                                    1,
                                    tff.Unit,
                                    tffV.MaxLength.GetValueOrDefault(256),
                                    tffV.Digits.Value,
                                    (decimal)tffV.MinValue,
                                    (decimal)tffV.MaxValue,
                                    DateTimePickerFormat.Custom,
                                    DateTimePickerFormat.Custom,
                                    new DateTime(1900, 1, 1),
                                    new DateTime(2200, 1, 1),
                                    Validationtype.Number);

                                break;
                            #endregion

                            #region "Time" Case
                            // MinValue and MaxValue must hold DateTime values here, as
                            // SaveTextfieldValidation stores from the pickers; the pickers use the
                            // Time format.
                            case Validationtype.Time:
                                ((RadioButton)GetExtraChild("rbValidateTime")).Checked = true;

                                SetTextValidation(
                                    1,
                                    tff.Unit,
                                    tffV.MaxLength.GetValueOrDefault(256),
                                    0,
                                    0,
                                    0,
                                    DateTimePickerFormat.Time,
                                    DateTimePickerFormat.Time,
                                    (DateTime)tffV.MinValue,
                                    (DateTime)tffV.MaxValue,
                                    Validationtype.Time);
                                break;
                            #endregion

                            #region "Date" Case
                            // Same DateTime limits as for time, but the pickers use the Custom
                            // format, which SetTextValidation sets to show the year only.
                            case Validationtype.Date:
                                ((RadioButton)GetExtraChild("rbValidateDate")).Checked = true;

                                SetTextValidation(
                                    1,
                                    tff.Unit,
                                    tffV.MaxLength.GetValueOrDefault(256),
                                    0,
                                    0,
                                    0,
                                    DateTimePickerFormat.Custom,
                                    DateTimePickerFormat.Custom,
                                    (DateTime)tffV.MinValue,
                                    (DateTime)tffV.MaxValue,
                                    Validationtype.Date);
                                break;
                            #endregion

                            #region default Case
                            // Any other validation type leaves the panel controls at their panel
                            // defaults.
                            default:
                                break;
                            #endregion

                        }
                        break;
                        #endregion

                    #region "Bild" Case
                    // Pictures have no field width, and the panel offers two choices: signature or
                    // image.
                    case "Bild":
                        lblFieldWidth.Visible = false;
                        nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Image"));

                        if (!(ff is PictureFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is PictureFormField ? _asReserve : new PictureFormField(ff);
                        }
                        // Signature true selects the signature radio, otherwise the picture radio
                        // is checked.
                        if (((PictureFormField)ff).Signature)
                        {
                            ((RadioButton)GetExtraChild("rbImageSignature")).Checked = true;
                        }
                        else
                        {
                            ((RadioButton)GetExtraChild("rbImagePicture")).Checked = true;
                        }
                        break;
                    #endregion

                    #region "Combobox" Case
                    // Editable and Searchable are copied into their checkboxes before the value
                    // list is filled.
                    case "Combobox":
                        pnlExtra.Controls.Add(ep.GetPanel("Combobox"));

                        if (!(ff is ComboBoxFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is ComboBoxFormField ? _asReserve : new ComboBoxFormField(ff);
                        }

                        var cff = (ComboBoxFormField)ff;
                        ((CheckBox)GetExtraChild("cbComboEditable")).Checked = cff.Editable;
                        ((CheckBox)GetExtraChild("cbSearchable")).Checked = cff.Searchable;

                        // Without a value collection the list box is not touched, but the field is
                        // still stored in the Tag after the switch.
                        if (cff?.Values?.Items == null)
                            break;

                        var lbC = (ListBox)GetExtraChild("lbCbValues");
                        lbC.Items.Clear();
                        foreach (var i in cff.Values.Items)
                        {
                            // Each value is wrapped in a PropertyItem; SaveField reads Key and
                            // Value back from these wrappers.
                            var item = new PropertyItem(i);
                            lbC.Items.Add(item);
                        }
                        break;
                    #endregion

                    #region "Gruppe" Case
                    // Groups need no mandatory flag, but they may be invisible or read-only.
                    case "Gruppe":
                        pnlExtra.Controls.Add(ep.GetPanel("Group"));

                        cbMandatory.Visible = false; //muss nicht eingeschränkt werden
                        cbInvisible.Visible = true;  //kann unsichtbar sein
                        cbReadOnly.Visible = true;

                        if (!(ff is ContainerFormField ))
                        {
                            GetsEdited(sender, e);
                            // The ContainerFormField constructor takes a FormField, so the
                            // interface reference is cast first.
                            ff = _asReserve is ContainerFormField ? _asReserve : new ContainerFormField((FormField)ff);
                        }

                        // The checkbox shows the inverse of Collapsed; SaveField inverts it back.
                        var cff2 = (ContainerFormField)ff;
                        ((CheckBox)GetExtraChild("cbNotCollapsed")).Checked = !cff2.Collapsed;
                        ((CheckBox)GetExtraChild("cbMiniGroup")).Checked = cff2.Mini;
                        break;
                    #endregion

                    #region "Checkbox" Case
                    // Checkbox fields have no width; the panel holds the text written for checked
                    // and unchecked and whether an unknown value is allowed.
                    case "Checkbox":
                        lblFieldWidth.Visible = false;
                        nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Checkbox"));

                        if (!(ff is CheckBoxFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is CheckBoxFormField ? _asReserve : new CheckBoxFormField(ff);
                        }

                        ((CheckBox)GetExtraChild("cbExtraCheckboxUnknown")).Checked = ((CheckBoxFormField)ff).ValueNullAllowed;
                        ((TextBox)GetExtraChild("tbExtraCheckboxTrueValue")).Text = ((CheckBoxFormField)ff).ValueChecked;
                        ((TextBox)GetExtraChild("tbExtraCheckboxFalseValue")).Text = ((CheckBoxFormField)ff).ValueUnchecked;
                        break;
                    #endregion

                    #region "Button" Case
                    // Buttons have no field width; the icon button shows the field's IconFile name
                    // as its caption.
                    case "Button":
                        lblFieldWidth.Visible = false;
                        nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Button"));

                        if (!(ff is ButtonFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is ButtonFormField ? _asReserve : new ButtonFormField(ff);
                        }
                        ((Button)GetExtraChild("btnIconSearchBtn")).Text = ((ButtonFormField)ff).IconFile;
                        break;
                    #endregion

                    #region "Radiobutton" Case
                    // The panel inputs are cleared before loading, so values of a previously shown
                    // radio field never carry over.
                    case "Radiobutton":
                        lblFieldWidth.Visible = false;
                        nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Radiobuttons"));

                        ((TextBox)GetExtraChild("tbRbLabel")).Text = "";
                        ((TextBox)GetExtraChild("tbRbKey")).Text = "";
                        ((ListBox)GetExtraChild("lbRbValues")).Items.Clear();
                        if (!(ff is RadioFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is RadioFormField ? _asReserve : new RadioFormField(ff);
                        }

                        // Landscape orientation is shown as a checked horizontal box; SaveField
                        // maps it back to Landscape or Portrait.
                        var rff = (RadioFormField)ff;
                        ((CheckBox)GetExtraChild("cbHorizontal")).Checked = rff.Orientation == Orientation.Landscape;
                        if (rff?.Values?.Items != null)
                        {
                            foreach (var item in rff.Values.Items)
                            {
                                var newItem = new PropertyItem(item);
                                ((ListBox)GetExtraChild("lbRbValues")).Items.Add(newItem);
                            }
                        }
                        ((CheckBox)GetExtraChild("cbRbMultiSelection")).Checked = rff.MultiSelection;
                        // With an extra text option present, its title and tag boxes are shown and
                        // filled; without it they are hidden and the title is preset to
                        // "Sonstige:" in case the user turns the option on.
                        if (rff.Sonstige != null)
                        {
                            ((CheckBox)GetExtraChild("cbRBText")).Checked = true;
                            ((TextBox)GetExtraChild("tbSonstige")).Visible = true;
                            ((TextBox)GetExtraChild("tbSonstige")).Text = rff.Sonstige.Title;
                            ((TextBox)GetExtraChild("tbSonstigeTag")).Visible = true;
                            ((TextBox)GetExtraChild("tbSonstigeTag")).Text = rff.Sonstige.TagValue;
                        }
                        else
                        {
                            ((CheckBox)GetExtraChild("cbRBText")).Checked = false;
                            ((TextBox)GetExtraChild("tbSonstige")).Visible = false;
                            ((TextBox)GetExtraChild("tbSonstige")).Text = "Sonstige:";
                            ((TextBox)GetExtraChild("tbSonstigeTag")).Visible = false;
                        }
                        break;
                    #endregion

                    #region "Listbox" Case
                    // Inputs are reset first, with the list type set to its first entry, so
                    // nothing from the last list field remains.
                    case "Listbox":
                        pnlExtra.Controls.Add(ep.GetPanel("Listbox"));

                        ((TextBox)GetExtraChild("tbListTitle")).Text = "";
                        ((ComboBox)GetExtraChild("cbListType")).SelectedIndex = 0;
                        ((TextBox)GetExtraChild("tbListFieldName")).Text = "";
                        ((ListBox)GetExtraChild("lbListboxItems")).Items.Clear();

                        if (!(ff is ListBoxFormField ))
                        {
                            GetsEdited(sender, e);
                            ff = _asReserve is ListBoxFormField ? _asReserve : new ListBoxFormField((FormField)ff);
                        }

                        // ListFields entries are wrapped as ListItemProperty, the type SaveField
                        // reads back from the list box.
                        var lff = (ListBoxFormField) ff;

                        if (lff?.ListFields != null)
                        {
                            foreach (var item in lff.ListFields)
                            {
                                var newItem = new ListItemProperty(item);
                                ((ListBox)GetExtraChild("lbListboxItems")).Items.Add(newItem);
                            }
                        }

                        ((Button) GetExtraChild("btnIconAdd")).Text = ((ListBoxFormField) ff).IconAdd ?? "Icon Add";
                        ((Button)GetExtraChild("btnIconDelete")).Text = ((ListBoxFormField)ff).IconDelete ?? "Icon Delete";
                        ((Button)GetExtraChild("btnIconEdit")).Text = ((ListBoxFormField)ff).IconEdit ?? "Icon Edit";
                        ((CheckBox)GetExtraChild("cbAlwaysSelected")).Checked = lff.AlwaysSelected;
                        ((TextBox)GetExtraChild("txColorField")).Text = lff.ColorField;
                        // Null icon names show the fallback captions "Icon Add", "Icon Delete" and
                        // "Icon Edit" on the buttons.
                        break;
                        #endregion
                }

                // The node's Tag receives the field as shown in the panel, converted when the type
                // changed.
                if (ff != null)
                {
                    tvFrmFields.SelectedNode.Tag = ff;
                }

            }
            catch (Exception ex)
            {
                // Any failure in filling the panel, such as a missing control or a value out of
                // range, is logged and leaves the panel partly filled.
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #region SetTextValidation
        /// <summary>
        /// Setzt die Werte beim Textfeld
        /// </summary>
        private void SetTextValidation(
            int rowcount,
            string unit,
            decimal maxLength,
            decimal digits,
            decimal minVal,
            decimal maxVal,
            DateTimePickerFormat minDateFormat,
            DateTimePickerFormat maxDateFormat,
            DateTime minDate, DateTime maxDate,
            Validationtype type)
        {
            // All controls are looked up by name in the current extra panel, so the Textbox panel
            // must already be in pnlExtra.
            var nudD = (NumericUpDown)GetExtraChild("nudDigits");
            var nudMax = (NumericUpDown)GetExtraChild("nudMaxValue");
            var nudMin = (NumericUpDown)GetExtraChild("nudMinValue");
            var nudRow = (NumericUpDown)GetExtraChild("nudRowCount");
            var nudLength = (NumericUpDown)GetExtraChild("nudMaxLength");
            var dtpMax = (DateTimePicker)GetExtraChild("dtpMaxDate");
            var dtpMin = (DateTimePicker)GetExtraChild("dtpMinDate");
            var tbUnit = (TextBox)GetExtraChild("tbUnit");

            // NumericUpDown and DateTimePicker throw when a value lies outside their range; the
            // exception reaches the catch in HandleTypChange.
            nudLength.Value = maxLength;
            nudRow.Value = rowcount;
            nudD.Value = digits;
            nudMax.Value = maxVal;
            nudMin.Value = minVal;

            dtpMax.Format = maxDateFormat;
            tbUnit.Text = unit;
            // The custom format only applies when Format is Custom: Time pickers use the built-in
            // Time format, while the other types show only the year.
            dtpMax.CustomFormat = type == Validationtype.Time ? "HH:mm" : "yyyy";
            dtpMin.CustomFormat = type == Validationtype.Time ? "HH:mm" : "yyyy";
            dtpMin.Format = minDateFormat;
            dtpMax.Value = maxDate;
            dtpMin.Value = minDate;
        }

        #endregion

        #region Textbox-Events
        /// <summary>
        /// Text im Name-Textbox wurde geändert
        /// </summary>
        private void TbNameTextChanged(object sender, EventArgs e)
        {
            // Marks the form as edited before the derived texts are updated.
            GetsEdited(sender, e);
            // Label and field name follow the name while they are empty or match it by
            // EqualsWithMistake; e.g. typing "Kunde" after "Kund" updates a label "Kund" because
            // the first four characters agree.
            try
            {
                //Label wird vom Namen abgeleitet, wenn keine manuelle Änderung im Label vorgenommen wurde
                if (string.IsNullOrEmpty(tbLabel.Text) || EqualsWithMistake(tbName.Text, tbLabel.Text, 1))
                {
                    tbLabel.Text = tbName.Text;
                }

                //Formularname wird vom Namen abgeleitet, wenn keine manuelle Änderung im Formularnamen vorgenommen wurde
                if (string.IsNullOrEmpty(tbFeldname.Text) || EqualsWithMistake(tbName.Text, tbFeldname.Text, 1))
                {
                    tbFeldname.Text = tbName.Text;
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Only the first min(length) characters are compared, one by one; each mismatch uses up
        /// one allowance. E.g. "Name1" and "Nama2" with 1 allowed: the first mismatch leaves 0, the
        /// second gives -1, so false. A length difference alone never counts as a mistake.
        /// </summary>
        private static bool EqualsWithMistake(string word1, string word2, int mistakesAllowed)
        {
            if (word1.Equals(word2))
            {
                return true;
            }

            var shortestWord = Math.Min(word1.Length, word2.Length);
            for (var i = 0; i < shortestWord; i++)
            {
                if (word1.ToCharArray()[i] != word2.ToCharArray()[i])
                {
                    mistakesAllowed--;
                    if (mistakesAllowed < 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region Änderung-Activate-Buttons-Controls

        /// <summary>
        /// Un/Aktiviert Buttons, wenn Änderungen am bearbeiteten Feld vorgenommen werden.
        /// </summary>
        public void GetsEdited(object sender, EventArgs e)
        {
            try
            {
                // Acts only inside the selection window marked by _afterSelect; calls at other
                // times return at once.
                if (!_afterSelect)
                    return;

                //Speicher und Abbrechenbutton wird in diesem Fall sichtbar und die anderen Buttons werden deaktiviert
                btnSave.Visible = true;
                btnCancel.Visible = true;
                btnSaveFrm.Enabled = false;
                btnAdd.Enabled = false;
                btnFrmPreview.Enabled = false;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }


        /// <summary>
        /// Toggles the extra text option's title and tag boxes; during a selection load
        /// HandleTypChange sets their visibility itself, so the toggle only happens outside that
        /// window.
        /// </summary>
        public void cbRBText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GetsEdited(sender, e);
                if (!_afterSelect)
                {
                    ((TextBox)GetExtraChild("tbSonstige")).Visible = ((CheckBox)sender).Checked;
                    ((TextBox)GetExtraChild("tbSonstigeTag")).Visible = ((CheckBox)sender).Checked;
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        /// <summary>
        /// Searches recursively inside the first control of pnlExtra; an empty panel or an unknown
        /// name throws, is logged, and null is returned, so the caller's following member access
        /// fails inside the caller's own catch.
        /// </summary>
        private Control GetExtraChild(string name)
        {
            try
            {
                //// Sucht im Extrapanel nach Controlnamen ////
                return pnlExtra.Controls[0].Controls.Find(name, true)[0];
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
                return null;
            }

        }

        #endregion

        #region Szenen

        #region AfterSelect
        /// <summary>
        /// Knoten im TreeView wurde ausgewählt
        /// </summary>
        private void AfterSelectNode(object sender, TreeViewEventArgs e)
        {
            // The flag covers the whole of ShowField, so change events raised while the controls
            // are loaded mark the form as edited.
            _afterSelect = true;
            ShowField(e.Node as FrmTreeNode);
            _afterSelect = false;
        }

        #endregion

        #region Show/Hide Szene
        /// <summary>
        /// Zeigt passende Formularfelder zum jeweiligen Knoten, Text-, Feldbezeichnung, Pflichfeld
        /// </summary>
        private void ShowField(FrmTreeNode eNode)
        {
            // Nodes that are not FrmTreeNode are ignored.
            if (eNode == null)
                return;

            try
            {
                gbTyp.Visible = true;
                tbLabel.Visible = true;
                tbFeldname.Visible = true;
                cbMandatory.Visible = true;
                tbName.Visible = true;
                lblName.Visible = true;
                lblLabel.Visible = true;
                lblFeld.Visible = true;
                var node = eNode as FrmFieldNode;

                // Field nodes show every editor plus the row and tag controls, and SetTyp loads
                // the field's values into them.
                if (node != null) // wenn ein Feldknoten angeklickt wird
                {
                    gpRowConfig.Visible = true;
                    pnlExtra.Controls.Clear(); //löscht die aktuellen Extrafelder
                    cbInvisible.Visible = true;
                    cbReadOnly.Visible = true;
                    lblFieldWidth.Visible = true;
                    nudFieldWidth.Visible = true;
                    lbTag.Visible = true;
                    tbTag.Visible = true;
                    btnCancel.Visible = true;
                    btnSave.Visible = true;

                    // // Stellt den Feldtyp- Radiobutton, die Textboxen// //
                    SetTyp(node);

                    // Adding children is only offered for tab and container fields; BtnAddClick
                    // puts new nodes under the selected one.
                    btnAdd.Enabled = node.FormField.FieldType == FieldType.FormTab || node.FormField.FieldType == FieldType.ContainerField;
                    btnSave.Enabled = true;
                    btnFrmPreview.Enabled = false;
                    btnSaveFrm.Enabled = false;
                }
                else
                {
                    // Non-field nodes hide the editors and enable the form-level actions instead.
                    HideAll();
                    btnSave.Enabled = false;
                    btnAdd.Enabled = true;
                    btnFrmPreview.Enabled = true;
                    btnSaveFrm.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #region HideAll
        /// <summary>
        /// Macht alles unsichtbar
        /// </summary>
        private void HideAll()
        {
            // Returns to browsing state: editors hidden, extra panel emptied, and saving the whole
            // form allowed again.
            gbTyp.Visible = false;
            tbLabel.Visible = false;
            tbFeldname.Visible = false;
            cbMandatory.Visible = false;
            btnSave.Visible = false;
            gpRowConfig.Visible = false;
            pnlExtra.Controls.Clear();
            cbInvisible.Visible = false;
            cbReadOnly.Visible = false;
            lblLabel.Visible = false;
            lblFeld.Visible = false;
            tbName.Visible = false;
            lblName.Visible = false;
            nudFieldWidth.Visible = false;
            lblFieldWidth.Visible = false;
            lbTag.Visible = false;
            tbTag.Visible = false;
            btnCancel.Visible = false;
            btnSave.Visible = false;
            btnSaveFrm.Enabled = true;
        }
        #endregion

        #region SetTyp
        /// <summary>
        /// Feldtyp-Radiobutton wird selektiert
        /// </summary>
        private void SetTyp(FrmTreeNode node)
        {
            // A tab node shows its tab's name, label and tag and loads the Tab panel.
            var tabNode = node as FrmTabTreeNode;
            if (tabNode != null)
            {
                tbName.Text = tabNode.Tab.Name;
                tbLabel.Text = tabNode.Tab.Label;
                tbTag.Text = tabNode.Tab.FieldTag?.ToString();
                rbTypTab.Checked = true;
                HandleTypChange(rbTypTab, new EventArgs());
            }

            var node2 = node as FrmFieldNode;
            if (node2 != null)
            {
                var formField = node2.FormField;

                if (formField == null)
                    return;

                // An unchecked invisible box means Visible; SaveField stores the inverse back.
                tbName.Text = formField.Name;
                tbLabel.Text = formField.Label;
                tbTag.Text = formField.FieldTag?.ToString();
                tbFeldname.Text = formField.FieldName;
                cbMandatory.Checked = formField.Mandatory;
                cbInvisible.Checked = !formField.Visible;
                cbReadOnly.Checked = formField.ReadOnly;

                // // Selektiert im GroupBox Row Config den entsprechenden Radiobutton //
                RadioButton cb = null;
                // RowConfig 0, 1 and 2 select new row, same row on tablet and same row; other
                // values leave the current choice, and SaveField applies the reverse mapping.
                switch (formField.RowConfig)
                {
                    case 0:
                        cb = rbRowNew;
                        break;
                    case 1:
                        cb = rbRowSameTablet;
                        break;
                    case 2:
                        cb = rbRowSame;
                        break;
                }
                if (cb != null)
                {
                    cb.Checked = true;
                }

                // // Selektiert im GroupBox Typ den entsprechenden Radiobutton // //
                RadioButton rb = null;
                // The first matching type test wins, so a class that derives from one tested
                // earlier gets the earlier radio button.
                if (formField is TextFormField)
                {
                    // Ordinary fields may switch to any type except Tab, since enabling the others
                    // also enables the group button.
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypText;
                }
                else if (formField is RadioFormField)
                {
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypRadiobutton;
                }
                else if (formField is CheckBoxFormField)
                {
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypCheckbox;
                }
                else if (formField is ButtonFormField)
                {
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypButton;
                }
                else if (formField is ComboBoxFormField)
                {
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypCombobox;
                }
                else if (formField is PictureFormField)
                {
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypPicture;
                }
                else if (formField is ListBoxFormField)
                {
                    EnableRadiobuttons(false, false, true);
                    rb = rbTypListbox;
                }
                else if (formField is FormTab)
                {
                    // Tab fields may only stay tabs, and containers may only stay groups.
                    EnableRadiobuttons(false, true, false);
                    rb = rbTypTab;
                }
                else if (formField is ContainerFormField)
                {
                    EnableRadiobuttons(true, false, false);
                    rb = rbTypGroup;
                }
                if (rb != null)
                {
                    rb.Checked = true;
                }
                //Extrapanel wird wieder selektiert
                HandleTypChange(rb, new EventArgs());
            }
        }

        /// <summary>
        /// Bestimmt, welche RadioButtons verwendbar sind
        /// </summary>
        private void EnableRadiobuttons(bool enableGroup, bool enableTab, bool enableOthers)
        {
            // Every type button is disabled first, and then only the requested ones are enabled
            // again.
            foreach (var rb in gbTyp.Controls.OfType<RadioButton>())
            {
                rb.Enabled = false;
            }

            if (enableGroup)
            {
                rbTypGroup.Enabled = true;
            }

            if (enableTab)
            {
                rbTypTab.Enabled = true;
            }

            if (!enableOthers)
                return;

            // Casts every child of gbTyp, which holds only radio buttons; every button except the
            // one captioned "Tab" is enabled.
            foreach (RadioButton rb in gbTyp.Controls)
            {
                if (rb.Text != "Tab")
                {
                    rb.Enabled = true;
                }
            }
        }
        #endregion

        #region SaveField
        /// <summary>
        /// Speichert alle Werte, egal welcher Node
        /// </summary>
        private FormField SaveField(FormField ff)
        {
            // Common properties are written for every field type; an empty tag text is stored as
            // null.
            ff.Name = tbName.Text;
            ff.Mandatory = cbMandatory.Checked;
            ff.Visible = !cbInvisible.Checked;
            ff.ReadOnly = cbReadOnly.Checked;
            ff.Label = tbLabel.Text;
            ff.FieldName = tbFeldname.Text;
            ff.FieldWidth = (int)nudFieldWidth.Value;
            ff.FieldTag = !string.IsNullOrEmpty(tbTag.Text) ? tbTag.Text : null;

            // No row radio checked leaves RowConfig unchanged.
            if (rbRowNew.Checked)
            {
                ff.RowConfig = 0;
            }
            else if (rbRowSameTablet.Checked)
            {
                ff.RowConfig = 1;
            }
            else if (rbRowSame.Checked)
            {
                ff.RowConfig = 2;
            }

            // The node caption follows the saved name.
            tvFrmFields.SelectedNode.Text = ff.Name;

            if (ff is PictureFormField)
            {
                var fft = (PictureFormField)ff;
                if (((RadioButton)GetExtraChild("rbImageSignature")).Checked)
                {
                    fft.Signature = true;
                }
                else
                {
                    fft.Signature = false;
                }
            }

            var fffCb = ff as CheckBoxFormField;
            if (fffCb != null)
            {
                fffCb.ValueChecked = ((TextBox)GetExtraChild("tbExtraCheckboxTrueValue")).Text;
                fffCb.ValueUnchecked = ((TextBox)GetExtraChild("tbExtraCheckboxFalseValue")).Text;
                fffCb.ValueNullAllowed = ((CheckBox)GetExtraChild("cbExtraCheckboxUnknown")).Checked;
            }

            var fffBtn = ff as ButtonFormField;
            if (fffBtn != null)
            {
                // The label's Text holds the icon file name and its Tag the source path; the file
                // is copied into the template directory, overwriting, unless the paths match
                // ignoring case and surrounding spaces, e.g. Tag "D:\icons\ok.png" and Text
                // "ok.png" copy to "<template dir>\ok.png".
                var btnImgFileName = ((Label)GetExtraChild("lblChosenIconBtn"));
                if (!string.IsNullOrEmpty(btnImgFileName?.Text) && btnImgFileName.Tag != null)
                {
                    string newName = Path.Combine(frmModel.GetVorlagenDir(), btnImgFileName.Text);
                    if (!((string)btnImgFileName.Tag).ToUpper().Trim().Equals(newName.ToUpper().Trim()))
                    {
                        File.Copy((string)btnImgFileName.Tag, newName, true);
                    }
                    // Only the bare file name is stored, so the icon is looked up in the template
                    // directory.
                    fffBtn.IconFile = btnImgFileName.Text;
                }
            }

            if (ff is TextFormField)
            {
                SaveTextfieldValidation((TextFormField)ff);
            }

            if (ff is ComboBoxFormField)
            {
                var fft = (ComboBoxFormField)ff;
                fft.Editable = ((CheckBox)GetExtraChild("cbComboEditable")).Checked;
                fft.Searchable = ((CheckBox)GetExtraChild("cbSearchable")).Checked;

                // When Values is null nothing is cleared or added, and the combobox keeps no
                // values.
                fft.Values?.Items.Clear();

                foreach (var obj in ((ListBox)GetExtraChild("lbCbValues")).Items)
                {
                    var item = obj as PropertyItem;
                    if (item != null)
                    {
                        // Combobox values are rebuilt from the list box after clearing, like the
                        // radio values below.
                        fft.Values?.Add(item.Key, item.Value);
                    }
                }
            }

            if (ff is RadioFormField)
            {
                var fft = (RadioFormField)ff;
                // A checked horizontal box saves Landscape, otherwise Portrait.
                fft.Orientation = ((CheckBox)GetExtraChild("cbHorizontal")).Checked ? Orientation.Landscape : Orientation.Portrait;

                fft.Values?.Items.Clear();

                foreach (var obj in ((ListBox)GetExtraChild("lbRbValues")).Items)
                {
                    var item = obj as PropertyItem;
                    if (item != null)
                    {
                        fft.Values?.Add(item.Key, item.Value);
                    }
                }

                fft.MultiSelection = ((CheckBox)GetExtraChild("cbRbMultiSelection")).Checked;

                if (((CheckBox)GetExtraChild("cbRBText")).Checked)
                {
                    // FieldName was already updated above, so the extra text field's name uses the
                    // new name, e.g. "Farbe" gives "RBT_Farbe".
                    fft.Sonstige = new RadioTemplateField(((TextBox)GetExtraChild("tbSonstige")).Text,
                        "RBT_" + fft.FieldName,
                        ((TextBox)GetExtraChild("tbSonstigeTag")).Text, FieldType.RadioTextField);
                }
                else
                {
                    // Turning the option off removes the extra text field entirely.
                    fft.Sonstige = null;
                }
            }

            if (ff is FormTab)
            {
                var fft = (FormTab)ff;
                // Tabs take name and source path from the search button's own Text and Tag, with
                // the same copy rule as button icons.
                var btnImgFileName = (Button)GetExtraChild("btnIconSearch");
                if (!string.IsNullOrEmpty(btnImgFileName.Text) && btnImgFileName.Tag != null)
                {
                    string newName = Path.Combine(frmModel.GetVorlagenDir(), btnImgFileName.Text);
                    if (!((string)btnImgFileName.Tag).ToUpper().Trim().Equals(newName.ToUpper().Trim()))
                    {
                        File.Copy((string)btnImgFileName.Tag, newName, true);
                    }
                    fft.IconFile = btnImgFileName.Text;
                }
            }

            if (ff is ListBoxFormField)
            {
                var fft = (ListBoxFormField)ff;
                // The list is emptied and rebuilt in list box order, so order and deletions in the
                // panel take effect.
                fft.ListFields.Clear();

                foreach (var obj in ((ListBox)GetExtraChild("lbListboxItems")).Items)
                {
                    var item = obj as ListItemProperty;
                    if (item != null)
                    {
                        fft.ListFields?.Add(item);
                    }
                }
                fft.AlwaysSelected = ((CheckBox)GetExtraChild("cbAlwaysSelected")).Checked;
                fft.ColorField = ((TextBox)GetExtraChild("txColorField")).Text;
            }

            if (ff is ContainerFormField)
            {
                var fft = (ContainerFormField)ff;
                // Containers are always saved with Portrait orientation.
                fft.Orientation = Orientation.Portrait;
                fft.Collapsed = !((CheckBox)GetExtraChild("cbNotCollapsed")).Checked;
                fft.Mini = ((CheckBox)GetExtraChild("cbMiniGroup")).Checked;
            }

            // Returns the same instance it changed; BtnSaveClick does not use the return value.
            return ff;
        }

        private void SaveTextfieldValidation(TextFormField tff)
        {
            // MaxLength and Unit are saved for every validation type.
            tff.Validation.MaxLength = (int)((NumericUpDown)GetExtraChild("nudMaxLength")).Value;
            tff.Unit = ((TextBox)GetExtraChild("tbUnit")).Text;

            // No validation clears all limits and digits and keeps the row count from the panel.
            if (((RadioButton)GetExtraChild("rbValidateNone")).Checked)
            {
                tff.Validation.Type = Validationtype.None;
                tff.Validation.MinValue = null;
                tff.Validation.MaxValue = null;
                tff.Validation.Digits = null;
                tff.RowCount = (int)((NumericUpDown)GetExtraChild("nudRowCount")).Value;
            }
            else if (((RadioButton)GetExtraChild("rbValidateNumber")).Checked)
            {
                tff.Unit = ((TextBox)GetExtraChild("tbUnit")).Text;
                tff.RowCount = 1;
                tff.Validation.Type = Validationtype.Number;
                tff.Validation.MinValue = ((NumericUpDown)GetExtraChild("nudMinValue")).Value;
                tff.Validation.MaxValue = ((NumericUpDown)GetExtraChild("nudMaxValue")).Value;
                tff.Validation.Digits = (int)((NumericUpDown)GetExtraChild("nudDigits")).Value;
            }
            else if (((RadioButton)GetExtraChild("rbValidateDateTime")).Checked)
            {
                // Date and time share the picker values as DateTime limits; the inner radio picks
                // Time or Date, and if neither is checked the previous Type stays.
                tff.RowCount = 1;
                tff.Validation.MinValue = ((DateTimePicker)GetExtraChild("dtpMinDate")).Value;
                tff.Validation.MaxValue = ((DateTimePicker)GetExtraChild("dtpMaxDate")).Value;
                tff.Validation.Digits = null;

                if (((RadioButton)GetExtraChild("rbValidateTime")).Checked)
                {
                    tff.Validation.Type = Validationtype.Time;
                }
                else if (((RadioButton)GetExtraChild("rbValidateDate")).Checked)
                {
                    tff.Validation.Type = Validationtype.Date;
                }
            }
        }
        #endregion

        #region Treeview Moving

        /// <summary>
        /// The up button moves up; any other sender moves down.
        /// </summary>
        private void MoveTreeUpDownClick(object sender, EventArgs e)
        {
            MoveNode(sender == btnTreeUp);
        }

        private void MoveNode(bool up)
        {
            try
            {
                var n = tvFrmFields.SelectedNode;
                if (n == null)
                    return;

                // Top-level nodes have no parent and are never moved.
                var parent = n.Parent;
                if (parent == null)
                    return;

                var index = parent.Nodes.IndexOf(n);

                // The first child moving up leaves its parent and becomes the first child of the
                // grandparent, e.g. the first field of tab T under page P ends up above T in P.
                if (up && index == 0 && parent.Parent != null)
                {
                    parent.Nodes.RemoveAt(index);
                    parent = parent.Parent;
                    parent.Nodes.Insert(0, n); // // Insert the node at first. //
                }
                else if (up && index > 0)
                {
                    // Otherwise it swaps with its previous sibling, e.g. index 2 becomes 1.
                    parent.Nodes.RemoveAt(index);
                    parent.Nodes.Insert(index - 1, n);
                }
                else if (!up && index < parent.Nodes.Count - 1)
                {
                    parent.Nodes.RemoveAt(index);
                    parent.Nodes.Insert(index + 1, n);
                }
                // Removing the node clears its selection, so it is selected again, which raises
                // AfterSelect and reloads the editors.
                tvFrmFields.SelectedNode = n;
                n.EnsureVisible();
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error);
            }
        }
        #endregion

        #region DragAndDrop
        /// <summary>
        /// Mit dem Maus angeklickten Knoten dranhängen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvFrmFields_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a move operation with the dragged node as data and keeps the node for
            // DragOver and DragDrop.
            _draggedNode = e.Item as FrmTreeNode;
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Mit Drag gedrückte Maus in aktuell gedrückten Knoten ziehen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvFrmFields_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag is first accepted as a move; DragOver then narrows it down per target.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Funktion mit dem das Ziel festgelegt wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvFrmFields_DragOver(object sender, DragEventArgs e)
        {
            // Without a valid target, or over the dragged node itself, the effect set last stays
            // unchanged.
            var targetNode = GetTargetNode(e);
            if (_draggedNode == null || targetNode == null || _draggedNode.Equals(targetNode))
                return;

            //In eine Page kann jeder Knoten "gedropt" werden
            if (targetNode.Type == NodeType.Page)
            {
                e.Effect = DragDropEffects.Move;
                return;
            }

            // Field nodes accept drops only when they are tabs; everything else refuses.
            var ffNode = targetNode as FrmFieldNode;
            if (ffNode != null)
            {
                e.Effect = ffNode.FormField.FieldType == FieldType.FormTab ?
                    DragDropEffects.Move : DragDropEffects.None;
                return;
            }
            
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Drag coordinates are screen coordinates and must be converted before the hit test; over
        /// empty space the result is null.
        /// </summary>
        private FrmTreeNode GetTargetNode(DragEventArgs e)
        {
            //Umwandlung der Mauskoordinaten
            var clientPoint = tvFrmFields.PointToClient(new Point(e.X, e.Y));

            // Suchen des aktuellen Knoten
            return tvFrmFields.GetNodeAt(clientPoint) as FrmTreeNode;
        }

        /// <summary>
        /// Walks the parent chain upward from node, so a node is never its own descendant.
        /// </summary>
        private static bool IsDescendantOf(TreeNode node, TreeNode ancestor)
        {
            for (var p = node.Parent; p != null; p = p.Parent)
            {
                if (p == ancestor)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gedrückte Maus "fallen" lassen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvFrmFields_DragDrop(object sender, DragEventArgs e)
        {
            // The drop only fires where DragOver allowed a move; here the node is also kept from
            // landing in its own subtree, which would detach that subtree together with it.
            var targetNode = GetTargetNode(e);

            if (_draggedNode == null || targetNode == null || _draggedNode.Equals(targetNode) || IsDescendantOf(targetNode, _draggedNode))
                return;

            // wechseln der Nodes
            _draggedNode.Remove();
            targetNode.Nodes.Add(_draggedNode);

            // Aktuellen Knoten aufklappen
            targetNode.Expand();
        }
        #endregion

        #endregion

        #region OnClosing

        /// <summary>
        /// Liefert den gespeicherten Ort des Formulars
        /// </summary>
        protected override Point GetFormLocation()
        {
            // Location and size come from the application settings and are saved back in
            // SaveFormLocation.
            return Properties.Settings.Default.StructureLocation;
        }

        /// <summary>
        /// Liefert die gespeicherte Größe des Formulars
        /// </summary>
        /// <returns></returns>
        protected override Size GetFormSize()
        {
            return Properties.Settings.Default.StructureSize;
        }

        /// <summary>
        /// Speichert den Ort und die Größe des Formulars
        /// </summary>
        protected override void SaveFormLocation()
        {
            Properties.Settings.Default.StructureLocation = Location;
            // When the window is maximized or minimized, RestoreBounds gives the normal size, so
            // the next open starts with that normal size.
            Properties.Settings.Default.StructureSize = (WindowState == FormWindowState.Normal) ? Size : RestoreBounds.Size;
            // Writes the settings so the values survive a restart.
            Properties.Settings.Default.Save();
        }

        #endregion
    }
}
