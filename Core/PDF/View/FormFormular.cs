/*
 * Shows a tabbed input window whose pages and field controls are built on demand from parser form
 * descriptions. Callers add pages with AddTab and fields with AddControl, which uses
 * GetFieldControl to choose a Uni* control class from the field's runtime type. The buttons at the
 * top move between pages, open a preview and save. Saving raises OnStoreForm and then either
 * closes the window or shows an error dialog. The stored flag decides whether closing raises
 * OnCancelForm, MandatorySubControls tracks which child controls still need a value, and oldSize
 * is the reference for growing list boxes on resize.
 */
namespace PDF.View;

using global::PDF.View.ParserControls;
using BraneRa;
using SharedViews;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorleVel;
using static LorleVel.UnitTypeDefs;
using MeldaVex.DBConnection;
using Parser.Frm.Formfields;
using Parser.Interfaces;
using ViewModel;

public class FormFormular : FormBase, IWinFormView, IFormView, IDocView, IParserFieldCollection, IParserField, INamedItem, IParserDestination, IParserMandatoryCollection, IFlowContainer {
    /// <summary>
    /// MaxControlWidth is computed once, when the type is initialized (500 - 50 = 450), so
    /// assigning ChosenWidth later does not change it.
    /// </summary>
    public static int ChosenWidth = 500;
    public static int MaxControlWidth = ChosenWidth - 50;
    /// <summary>
    /// Signature used to marshal RefreshLists and GotoTab onto the UI thread through Invoke.
    /// </summary>
    private delegate void HandleRefresh(object sender, object message);

    #region INTERFACE: IParserField
    /// <summary>
    /// The explicit interface members forward to the form's own Name and Visible, so the parser
    /// sees the window itself as a named, hideable field.
    /// </summary>
    string IParserField.Name { get => Name; set => Name = value; }
    bool IParserField.Visible { get => Visible; set => Visible = value; }
    string INamedItem.Name => Name;

    void IFormView.Show() {
        Show();
    }
    #endregion INTERFACE: IParserField

    public event StoreFormEventHandler OnStoreForm;

    public event StoreFormEventHandler OnCancelForm;

    public event DoNextEventHandler OnDoNext;

    public event StoreFormEventHandler OnPreview;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string PdfFile {
        get => pdfFile;
        // A null or empty file hides the preview button; FormFormular_Shown sets that visibility
        // again from the parser's destination info.
        set { 
            pdfFile = value;
            btnPreview.Visible = !string.IsNullOrEmpty(pdfFile);
        }
    }
    private string pdfFile;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string DestinationFile { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Stream PdfStream { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IRec StoredPdf { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FlattenPdf { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UsesJavaScript { get; set; }

    /// <summary>
    /// Icons shared by the tab control and every UniTab; AddTab keys them by icon file name, so a
    /// name used by several tabs is loaded only once.
    /// </summary>
    public ImageList TabIcons= new();
    public string FieldName => nameof(FormFormular);
    private string errorInfo;
    /// <summary>
    /// Set by StoreChanges from the store handler's result; FormFormularFormClosed raises
    /// OnCancelForm only while it is false.
    /// </summary>
    private bool stored;
    private readonly FrmStructureModel frmModel;
    /// <summary>
    /// Size at the last resize, used to compute how much each list box must grow or shrink.
    /// </summary>
    private Size oldSize;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int RowConfig { get; set; }

    public FieldType FieldType => FieldType.Form;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ReadOnly { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int FieldWidth { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object FieldTag { get; set; }

    protected override int GetViewId() => 10014;

    /// <summary>
    /// Any close without a successful store counts as a cancel, whether from the window's close box
    /// or from "Beenden" after a failed save.
    /// </summary>
    private void FormFormularFormClosed(object sender, FormClosedEventArgs e) {
        if (!stored) 
            InvokeCancelForm();
    }


    /// <summary>
    /// Background color per page; DrawTabButton reads it with the indexer, so every page must have
    /// an entry before it is painted, and AddTab adds one through SetTabHeader.
    /// </summary>
    Dictionary<TabPage,Color> TabColors = new();

    public FormFormular(ControllerBase controller, string destination) : base(controller) {
        InitializeComponent();
        TabIcons.ImageSize = new Size(32, 32);

        DestinationFile = destination;

        // Created before the model check so MandatorySubControlChanged still works when the
        // constructor returns early.
        MandatorySubControls = new();
        frmModel = ViewModel as FrmStructureModel;
        // Without a FrmStructureModel the tab control keeps its default drawing and oldSize stays
        // empty.
        if (frmModel == null )
            return;

        frmModel.Doctype = Doctype.Form;

        this.tabControl.ImageList = TabIcons;
        // Owner drawing raises DrawItem for each tab header; the height of 36 leaves room for the
        // 32x32 icons plus the 2-pixel offset.
        this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
        this.tabControl.DrawItem += DrawTabButton;
        this.tabControl.ItemSize = new Size(this.tabControl.ItemSize.Width, 36);

        oldSize = Size;
    }

    public void SetTabHeader(TabPage page, Color color) {
        TabColors[page] = color;
        // Invalidate forces the headers to repaint with the new color.
        tabControl.Invalidate();
    }

    /// <summary>
    /// Fills the header with its color, draws the page icon at the left edge 2 pixels down, then
    /// centers the text vertically on the icon height (40 when there is no icon). For a 32-pixel
    /// icon and 13-pixel text the text top is Top + 16 - 6.5 + 2 = Top + 11.5.
    /// </summary>
    void DrawTabButton(object sender, DrawItemEventArgs e) {
        e.DrawBackground();
        using (Brush br = new SolidBrush(TabColors[tabControl.TabPages[e.Index]]))
        {
            const int verschiebung = 2;
            e.Graphics.FillRectangle(br, e.Bounds);
            int imgWidth = 0;
            int imgHeight = 40;

            // Assumes each page is a UniTab; a page of another type would make this cast null.
            if ((Tabs[e.Index] as UniTab).ImageIndex >= 0)
            {
                var img = TabIcons.Images[(Tabs[e.Index] as UniTab).ImageIndex];
                e.Graphics.DrawImage(img, new Rectangle(e.Bounds.Left, e.Bounds.Top + verschiebung, img.Width, img.Height));
                imgWidth = img.Width;
                imgHeight = img.Height;
            }

            SizeF strSize = e.Graphics.MeasureString(tabControl.TabPages[e.Index].Text, e.Font);

            e.Graphics.DrawString(
                 tabControl.TabPages[e.Index].Text,
                 e.Font,
                 Brushes.Black,
                 e.Bounds.Left + imgWidth, e.Bounds.Top + imgHeight / 2 - strSize.Height / 2 + verschiebung);

            var itemRect = e.Bounds;
            // Offset then Inflate moves the top down by 2 pixels and keeps the bottom edge, so the
            // border does not overlap the tab strip above.
            itemRect.Offset(0, 1);
            itemRect.Inflate(0, -1);
            e.Graphics.DrawRectangle(Pens.DarkGray, itemRect);
            e.DrawFocusRectangle();
        }
    }


    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e) {
        // Pending messages are pumped first. The window is then checked, because Invoke on a
        // disposed form, or on one without a handle, would throw.
        Application.DoEvents();
        if (IsDisposed || !IsHandleCreated)
            return;
        if (e.ChangeId == AID_REFRESHLISTS) {
            var h = new HandleRefresh(RefreshLists);
            // Invoke runs the handler synchronously on the UI thread, so the notification returns
            // only after the refresh or tab change is done.
            Invoke(h, new object[] {sender, e.Parameter});
            return;
        }
        if (e.ChangeId == AID_GOTOTAB) {
            HandleRefresh h = GotoTab;
            Invoke(h, new object[] {sender, e.Parameter});  
            return;
        }
        base.ControllerOnNotifyChange(sender, e);
    }

    private void RefreshLists(object sender, object message) {

    }


    /// <summary>
    /// A message that parses as a non-negative int selects by index, and one at or beyond TabCount
    /// changes nothing. Any other text, including "-1", is matched against the Name of each UniTab
    /// page, and the first match is selected.
    /// </summary>
    private void GotoTab(object sender, object message) {
        // int: Zugriff über den Tabindex
        // string: Zugriff über den Namen des Tabs
        if (int.TryParse(message.ToString(), out int id) && id >= 0) {
            if (id < tabControl.TabCount) { // numerischer Index und im Bereich
                tabControl.SelectedIndex = id;
                return;
            }
        } else
            foreach (var TabObject in tabControl.TabPages)
                if (TabObject as UniTab is { } uniObject) // uniObject wird nur gebunden, wenn das Objekt ein UniTab und nicht null ist
                    if (uniObject.Name == message.ToString()) {
                        tabControl.SelectedTab = TabObject as TabPage;
                        return;
                    }
    }


    protected override void RefreshView() {
        RefreshLists(null, null);
    }

    public void SetTitle(string title) {
       Text = title;
    }

    /// <summary>
    /// Sets the backColor to indicate the ModifierListMode. No other function
    /// </summary>
    /// <param name="mode"></param>
    public void SetTitleMode(int mode) {
        switch (mode) {
            case 1:
                BackColor = Color.LightBlue;
                break;
            case 2:
                BackColor = Color.Aqua;
                break;
            case 3:
                BackColor = Color.DarkBlue;
                break;
            case 4:
                BackColor = Color.DarkViolet;
                break;
            case 5:
                BackColor = Color.Orange;
                break;
            case 6:
                BackColor = Color.Red;
                break;
            case 7:
                BackColor = Color.Brown;
                break;
            case 8:
                BackColor = Color.Green;
                break;
            case 9:
                BackColor = Color.Yellow;
                break;
            case 10:
                BackColor = Color.Black;
                break;
            // Any mode outside 1..10, including 0 and negative values, restores the default
            // control color.
            default:
                BackColor = SystemColors.Control;
                break;
        }
    }

    /// <summary>
    /// A subscriber sets Processed to take over navigation; BtnRightClick then does nothing
    /// further. With no subscriber the result is false.
    /// </summary>
    public bool InvokeDoNext(int tabPosition) {
        var handler = OnDoNext;
        if (handler == null)
            return false;
        var args = new DoNextEventArgs(tabPosition);
        handler(this, args);
        return args.Processed;
    }

    public bool InvokeStoreForm() {
        var handler = OnStoreForm;
        if (handler == null)
            return false;
        var args = new StoreFormEventArgs();
        // With several subscribers, the multicast call returns only the last handler's result.
        bool ret = handler(this, args);
        errorInfo = args.ErrorMessage;
        // After a successful PDF write the preview opens in non-preview mode; the error message is
        // kept for the failure dialog in StoreChanges.
        if (args.Sucess == ParserSucess.PdfWritten) 
            ShowPreview(false);

        return ret;
    }

    public void InvokeCancelForm() {
        var handler = OnCancelForm;
        if (handler == null)
            return;
        var args = new StoreFormEventArgs();
         // The handler's result and the event args are ignored for a cancel.
         handler(this, args);
    }

    public bool InvokePreview() {
        var handler = OnPreview;
        if (handler == null)
            return false;
        var args = new StoreFormEventArgs();
        bool ret= handler(this, args);
        errorInfo = args.ErrorMessage;
        // The preview window opens only when the handler reports success.
        if (ret) 
            ShowPreview(true);
        return ret;
    }

    void ShowPreview(bool preview) {
        // Each call opens a new modeless FormPreview.
        new FormPreview(Ctrl, this, preview).Show();
    }

    public object AddTab(FormTab tab) {
        try {
            if (tab.IconFile != null) {
                try {
                    // The icon path is GetVorlagenDir joined with IconFile. A missing or
                    // unreadable image is swallowed, so the tab is still created without an icon.
                    var file = Path.Combine(frmModel.GetVorlagenDir(), tab.IconFile);
                    if (!TabIcons.Images.ContainsKey(tab.IconFile))
                        TabIcons.Images.Add(tab.IconFile, Image.FromFile(file));
                }
                catch { 
                }
            }
            var tt = new UniTab(tab, TabIcons, this);
            tabControl.TabPages.Add(tt);
            SetTabHeader(tt, DefaultBackColor);
            // The page just added is the last one, so it is fetched by TabCount - 1.
            var uitab = tabControl.TabPages[tabControl.TabCount - 1];
            uitab.Dock = DockStyle.Fill;
            uitab.AutoScrollMinSize = new Size(5, 5);
            return uitab;
        } catch (Exception x) {
            // Any other failure is logged and yields null instead of a page.
            SingletonProvider<ErrorList>.Instance.Add(x, DalnoNor.MessageStatus.Error, null);
            return null;
        }
    }

    /// <summary>
    /// Only a UniTab or a UniContainerControl can be a parent; any other object returns null.
    /// Because container fields produce a UniContainerControl, the returned control can be passed
    /// back here as the parent for nested fields.
    /// </summary>
    public IParserControl AddControl(object father, FormField field) {
        var tab = father as UniTab;
        var cont = father as UniContainerControl;
        if (tab != null || cont != null) {
            Control ctrl = GetFieldControl(field, father as IFlowContainer, Ctrl);
            if (tab != null)
                tab.AddControl(ctrl);
            else
                cont.AddSubControl(ctrl);
            return ctrl as IParserControl;
        } else
            return null;
    }

    public ControllerBase Controller => Ctrl;

    /// <summary>
    /// Types are tested in this order and the first match wins, so a field type passing several
    /// tests gets the earliest control. Unknown types, and exceptions thrown while building, return
    /// null after the exception is logged. The list box and button receive GetVorlagenDir, or null
    /// when there is no model.
    /// </summary>
    Control GetFieldControl(FormField field, IFlowContainer container, ControllerBase Controller) {
        Control ret = null;
        try {
            if (field is ContainerFormField)
                ret = AddContainer((ContainerFormField)field, container);
            else
            if (field is TextFormField)
                ret = AddTextBox((TextFormField)field, container, Controller);
            else
            if (field is ComboBoxFormField)
                ret = AddComboBox((ComboBoxFormField)field, container);
            else
            if (field is CheckBoxFormField)
                ret = AddCheckBox((CheckBoxFormField)field, container);
            else
            if (field is RadioFormField)
                ret = AddRadioBox((RadioFormField)field, container);
            else
            if (field is ListBoxFormField)
                ret = AddListBox((ListBoxFormField)field, container, frmModel?.GetVorlagenDir());
            else
            if (field is PictureFormField)
                ret = AddPictureBox((PictureFormField)field, container);
            else
            if (field is ButtonFormField)
                ret = AddButtonBox((ButtonFormField)field, container,frmModel?.GetVorlagenDir());


        }
        catch (Exception ex) {
            SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
        }
        return ret;
    }

    /// <summary>
    /// MultiSelection chooses a multi-select control, and a non-null Sonstige chooses the variant
    /// with an extra text input, giving four combinations.
    /// </summary>
    Control AddRadioBox(RadioFormField field, IFlowContainer container) {
        if (field.MultiSelection) {
            if (field.Sonstige == null)
                return new UniMultiSelection(field, container);
            else
                return new UniMultiSelectionText(field, container);
        }
        else {
            if (field.Sonstige == null)
                return new UniRadioBox(field, container);
            else
                return new UniRadioTextBox(field, container);
        }
    }

    Control AddPictureBox(PictureFormField field, IFlowContainer container) {
        // Signature fields get a signature box; all others get a plain image box.
        if (!field.Signature)
            return new UniImageBox(field, container);
        else
            return new UniSignatureBox(field, container);
    }

    Control AddButtonBox(ButtonFormField field, IFlowContainer container, string path) {
        return new UniButton(field, container, path);
    }

    Control AddContainer(ContainerFormField field, IFlowContainer container) {
        return new UniContainerControl(field, container);
    }

    Control AddComboBox(ComboBoxFormField field, IFlowContainer container) {
        // Searchable combo boxes get the search variant.
        if (!field.Searchable)
            return new UniComboBox(field, container);
        else
            return new UniSearchComboBox(field, container);
    }

    Control AddCheckBox(CheckBoxFormField field, IFlowContainer container) {
        return new UniCheckBox(field, container);
    }

    Control AddTextBox(TextFormField field, IFlowContainer container, ControllerBase ctrl) {
        return new UniTextBox(field, container, ctrl);
    }

    Control AddListBox(ListBoxFormField field, IFlowContainer container, string path) {
        return new UniListBox(field, container, path);
    }

    /// <summary>
    /// When no subscriber handles the click, it advances one page, and on the last page it saves;
    /// with three tabs, a click on index 2 calls StoreChanges.
    /// </summary>
    void BtnRightClick(object sender, EventArgs e) {
        if (InvokeDoNext(tabControl.SelectedIndex))
            return;
        if (tabControl.SelectedIndex < tabControl.TabCount - 1)
            tabControl.SelectedIndex++;
        else
            StoreChanges();
    }

    void BtnLeftClick(object sender, EventArgs e) {
        // Stops at the first page; there is no wrap-around.
        if (tabControl.SelectedIndex > 0)
            tabControl.SelectedIndex--;
    }

    private void btnPreview_Click(object sender, EventArgs e) {
        InvokePreview();
    }

    void BtnOkClick(object sender, EventArgs e) {
        try {
            // The model decides whether all mandatory fields are filled; if not, the user can
            // still save through the confirmation dialog ("Ok") or abort ("Abbruch"). Exceptions
            // are logged, not shown.
            if (frmModel.MandatoryOk())
                StoreChanges();
            else {
                var dlg = new WinProgressDialog("Warnung",
                    "Es wurden nicht alle nötigen Informationen eingegeben. Wollen Sie trotzdem speichern?",
                    "Ok", "Abbruch") { StartPosition = FormStartPosition.CenterParent };
                dlg.FinishBtn.Visible = true;
                dlg.CancelBtn.Visible = true;
                dlg.FinishBtn.DialogResult = DialogResult.OK;
                dlg.CancelBtn.DialogResult = DialogResult.Cancel;
                if (dlg.ShowDialog() == DialogResult.OK)
                    StoreChanges();
            }
        } catch (Exception ex) {
            SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
        }
    }

    void StoreChanges() {
        // stored is set before any Close, so a successful save does not also raise OnCancelForm
        // from FormFormularFormClosed.
        stored = InvokeStoreForm();
        // The form leaves topmost mode so the error dialog, which is TopMost, appears above it.
        TopMost = false;
        if (!stored) {
            var dlg = new WinProgressDialog("Fehler",
                $"Fehler beim Speichern des Formulars.\nDetails:\n\n{errorInfo}", "Korrigieren", "Beenden") {
                    StartPosition = FormStartPosition.CenterParent , TopMost = true};
            dlg.FinishBtn.Visible = true;
            dlg.CancelBtn.Visible = true;
            dlg.FinishBtn.DialogResult = DialogResult.OK;
            dlg.CancelBtn.DialogResult = DialogResult.Cancel;
            // "Korrigieren" keeps the form open for edits; "Beenden" closes it, and because stored
            // is false, closing raises OnCancelForm.
            if (dlg.ShowDialog() == DialogResult.Cancel) 
                Close();
        } else
            Close();
    }

    /// <summary>
    /// A new list on each read, one entry per page in page order; a page that is not an
    /// IParserContainerControl becomes a null entry.
    /// </summary>
    public List<IParserContainerControl> Tabs {
        get {
            var ret = new List<IParserContainerControl>();
            foreach (var r in tabControl.TabPages)
                ret.Add(r as IParserContainerControl);
            return ret;
        }
    }

    #region IParserContainer

    /// <summary>
    /// These three accessors return only the pages, never the controls nested inside them.
    /// </summary>
    public List<IParserField> Fields => Tabs.Cast<IParserField>().ToList();

    public List<IParserField> GetAllFields() {
        var ret = new List<IParserField>();
        foreach (var tab in Tabs)
            ret.Add(tab as IParserField);
        return ret;
    }

    public List<IParserField> GetNextLevelFields() {
        return [..Tabs];
    }

    #endregion

    #region IParserMandatoryCollection

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Mandatory { get; set; }

    public void RefreshMandatory(bool childIsMandatory) {

    }

    /// <summary>
    /// True as soon as any page requires a value; with no pages it is false.
    /// </summary>
    public bool RequiresValue {
        get {
            foreach (var tab in Tabs)
                if (tab.RequiresValue)
                    return true;
            return false;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<IParserControl> MandatorySubControls { get; set; }

    public void MandatorySubControlChanged(bool stillmandatory, IParserControl sender) {
        // stillmandatory=true und nicht enthalten: einfügen
        // stillmandatory=false und enthalten: entfernen

        if (stillmandatory && !MandatorySubControls.Contains(sender))
            MandatorySubControls.Add(sender);
        else
            if (!stillmandatory && MandatorySubControls.Contains(sender))
                MandatorySubControls.Remove(sender);
        // Recomputed after every report; for example, two controls reporting true and then one
        // reporting false leaves one entry, and Mandatory stays true.
        Mandatory = MandatorySubControls.Count > 0;
    }
    #endregion


    /// <summary>
    /// Stays true until the first Shown event sets formVisible.
    /// </summary>
    public bool Invisible => !FormVisible();

    private void FormFormular_SizeChanged(object sender, EventArgs e) {
        try {          // Resize virtgrid
            foreach (var tab in Tabs)
                foreach (var grid in tab.GetAllControls().OfType<UniListBox>()) {
                    ((Control)grid.Control).Size += (base.Size - oldSize);
                    grid.Size += (base.Size - oldSize);
                }

            // Updated only after all grids are adjusted, so the next delta is measured from this
            // size.
            oldSize = base.Size;
        }
        catch (Exception ex) {
            SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
        }
    }

    private void FormFormular_Shown(object sender, EventArgs e) {
        try {
            // Registers this window as the global calling view before the controls run their
            // post-init steps.
            SingletonProvider<GlobalContentHolder>.Instance.CallingView = this;
            btnPreview.Visible = !string.IsNullOrEmpty(frmModel.Parser.DestinationInfo.OpenPDFFileName);
            foreach (var container in Tabs)
                foreach (var ctrl in container.GetAllControls()) {
                    // Each control's DoAfterInit is wrapped on its own, so one failing control is
                    // logged and the rest still run.
                    try {
                        if (ctrl == null)
                            continue;
                        ctrl.DoAfterInit();
                    }
                    catch (Exception ex)
                    {
                        SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
                    }
                }
        }
        catch (Exception ex)
        {
            SingletonProvider<ErrorList>.Instance.Add(ex, DalnoNor.MessageStatus.Error, null);
        }
        // Set even when initialization logged errors, so FormVisible becomes true after the first
        // show regardless.
        formVisible = true;
    }

    bool formVisible;


    #region Flowbreak
    // In angepasster Form unwichtig, da kein Flowbreak auftreten kann

    public void EnDisableFlowBreak(IParserControl ctrl, bool visible) {
    }
    #endregion

    #region IFormView
    public bool FormVisible() => formVisible;
    #endregion

    /// <summary>
    /// Position and size are restored from the application settings.
    /// </summary>
    protected override Point GetFormLocation() => Properties.Settings.Default.FormLocation;

    protected override Size GetFormSize() => Properties.Settings.Default.FormSize;

    protected override void SaveFormLocation() {
        Properties.Settings.Default.FormLocation = Location;
        // RestoreBounds is used when maximized or minimized, so the saved size is always the
        // normal window size.
        Properties.Settings.Default.FormSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
        Properties.Settings.Default.Save();
    }

    protected override void Dispose(bool disposing) {
        // The designer container is disposed before the base form releases its own resources.
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form-Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFormular));
            this.paButtons = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.paButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // paButtons
            // 
            this.paButtons.Controls.Add(this.btnPreview);
            this.paButtons.Controls.Add(this.btnLeft);
            this.paButtons.Controls.Add(this.btnOk);
            this.paButtons.Controls.Add(this.btnRight);
            this.paButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.paButtons.Location = new System.Drawing.Point(0, 0);
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new System.Drawing.Size(484, 48);
            this.paButtons.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 48);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(484, 413);
            this.tabControl.TabIndex = 2;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.AutoSize = true;
            this.btnPreview.Image = global::PDF.View.Properties.Resources.PDF32;
            this.btnPreview.Location = new System.Drawing.Point(338, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(54, 39);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.AutoSize = true;
            this.btnLeft.Image = global::PDF.View.Properties.Resources.LeftBlue;
            this.btnLeft.Location = new System.Drawing.Point(12, 4);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(38, 38);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.BtnLeftClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSize = true;
            this.btnOk.Image = global::PDF.View.Properties.Resources.BlauHaken;
            this.btnOk.Location = new System.Drawing.Point(398, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(38, 38);
            this.btnOk.TabIndex = 1;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.AutoSize = true;
            this.btnRight.Image = global::PDF.View.Properties.Resources.Right;
            this.btnRight.Location = new System.Drawing.Point(442, 3);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(38, 38);
            this.btnRight.TabIndex = 0;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.BtnRightClick);
            // 
            // FormFormular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.paButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "FormFormular";
            this.Text = "Formulareingabe";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFormularFormClosed);
            this.Shown += new System.EventHandler(this.FormFormular_Shown);
            this.SizeChanged += new System.EventHandler(this.FormFormular_SizeChanged);
            this.paButtons.ResumeLayout(false);
            this.paButtons.PerformLayout();
            this.ResumeLayout(false);

    }

    private IContainer components = null;
    /// <summary>
    /// Panel docked at the top holding the navigation, preview and OK buttons; the tab control
    /// fills the space below it.
    /// </summary>
    private Panel paButtons;
    private Button btnRight;
    private TabControl tabControl;
    private Button btnOk;
    private Button btnLeft;
    private Button btnPreview;

    #endregion

}
