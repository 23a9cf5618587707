/*
 * Provides the type-specific settings panels that the main form swaps in for the selected form
 * field: combobox, group, textbox, checkbox, listbox, tab, property, properties, image and button.
 * The designer builds all eleven inside this form. The constructor registers them by name, moves
 * them to the origin and detaches them. Almost every editing control is wired so that a change
 * calls the main form's GetsEdited. Three list editors (radio values, combo values and list
 * columns) follow one pattern: selecting an entry fills the input boxes, the key text decides
 * whether Add or Change is enabled, Add or Change writes the entry and clears the inputs, Delete
 * removes it, and the arrow buttons reorder it through MoveItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BraneRa;
using PDF.Parser.Frm;
using LorleVel;
using PDF.Parser.Frm.Formfields;
using ListItemPropertyType = PDF.Parser.Frm.Formfields.ListItemPropertyType;

namespace PDF.View
{
    /// <summary>
    /// Designer-built form that only serves as a container. The constructor takes each settings
    /// panel out of it, so the main form can fetch a panel by name through GetPanel and host it
    /// itself.
    /// </summary>
    public class ExtraPanels : Form
    {
        #region FIELDS

        /// <summary>
        /// Filled once in the constructor and read only by GetPanel. The values are the same panel
        /// objects as the pnlExtra fields.
        /// </summary>
        private readonly Dictionary<string, Panel> panels;

        /// <summary>
        /// Receives every edit notification from the panels and owns NudFieldWidth. Assigned as the
        /// first step inside the constructor's try block.
        /// </summary>
        private readonly FormFormularStructure mainForm;
        /// <summary>
        /// Owns the tooltip provider and is released in Dispose.
        /// </summary>
        private IContainer components;

            
        /// <summary>
        /// Holds the stored values for the checked and unchecked states, plus the option for a
        /// third, unknown state.
        /// </summary>
        private Panel pnlExtraCheckbox;
        private TextBox tbExtraCheckboxFalseValue;
        private Label lblExtraCheckboxFalseValue;
        private TextBox tbExtraCheckboxTrueValue;
        private Label lblExtraCheckboxTrueValue;
            
        /// <summary>
        /// Hosts the radio value list editor together with its layout options and the extra input
        /// field options.
        /// </summary>
        private Panel pnlExtraRadiobuttons;
            
        /// <summary>
        /// Starts hidden with a default title, and its text changes mark the layout edited.
        /// </summary>
        private TextBox tbSonstige;
        private CheckBox cbRBText;
        private Button btnChangeValue;
        private Button btnAddValue;
        private TextBox tbRbLabel;
        private Label lblRbLabel;
        private TextBox tbRbKey;
        private Label lblRbKey;
        /// <summary>
        /// Every entry is a PropertyItem, because the selection and change handlers cast to that
        /// type without checking.
        /// </summary>
        private ListBox lbRbValues;

        /// <summary>
        /// Holds only a filling label and has no inputs of its own.
        /// </summary>
        private Panel pnlExtraProperties;
        private Label lblProperties;
            
        /// <summary>
        /// A single multiline values box. Each text change marks the layout edited.
        /// </summary>
        private Panel pnlExtraProperty;
        private TextBox tbPropertyValues;
        private Label lblValues;
        /// <summary>
        /// Hosts the combo value list editor, which works the same way as the radio value list but
        /// uses the controls whose names end in 1.
        /// </summary>
        private Panel pnlExtraCombobox;
        private CheckBox cbComboEditable;
        /// <summary>
        /// Pass-through to the main form's control. This class keeps no copy of its own.
        /// </summary>
        private NumericUpDown NudFieldWidth => mainForm.NudFieldWidth;

        /// <summary>
        /// Hosts the choice of text validation. Only the sub-panel that matches the checked
        /// validation radio is shown.
        /// </summary>
        private Panel pnlExtraTextbox;
        private DateTimePicker dtpMaxDate;
        private DateTimePicker dtpMinDate;
        /// <summary>
        /// Allowed range is -999999 to 1000000. The sign flag in the designer's decimal constructor
        /// makes the lower bound negative.
        /// </summary>
        private NumericUpDown nudMaxValue;
        /// <summary>
        /// Allowed range is -1000000 to 999999, the mirror image of the maximum's range.
        /// </summary>
        private NumericUpDown nudMinValue;
        /// <summary>
        /// Limited to 0 to 5 and copied into the decimal places of the minimum and maximum.
        /// </summary>
        private NumericUpDown nudDigits;
        private RadioButton rbValidateDateTime;
        private RadioButton rbValidateNumber;
        private RadioButton rbValidateNone;
        private Label lblValidate;
        private Label lblMaximum;
        private Label label2;
        private Label lblDigits;
        private Label lblMaxDate;
        private Label lblMinDate;
        private Panel pnlValidateDateTime;
        private RadioButton rbValidateDate;
        private RadioButton rbValidateTime;
        private Panel pnlValidateNumber;
        /// <summary>
        /// Ranges from 0 to 10000, with 256 as the default. The validation radios overwrite it with
        /// a length that fits their mode.
        /// </summary>
        private NumericUpDown nudMaxLength;
        private Label lblMaxLength;
        private Panel pnlExtraListbox;
        private Button btnListChange;
        private Button btnListAdd;
        private TextBox tbListTitle;
        private Label lblListTitle;
        private TextBox tbListFieldName;
        private Label lblListFieldName;
        /// <summary>
        /// Every entry is a ListItemProperty. The add, change and key handlers cast all items to
        /// that type.
        /// </summary>
        private ListBox lbListboxItems;
        private Label lblListType;
        /// <summary>
        /// Its drop-down list style allows only the enum values assigned in the constructor.
        /// </summary>
        private ComboBox cbListtype;
        private Button btnListDown;
        private Button btnListUp;
        private Panel pnlExtraTab;
        private Button btnIconSearch;
        private Label lblIcon;
        private Button btnRbDown;
        private Button btnRbUp;
        private Panel pnlExtraImage;
        private RadioButton rbImagePicture;
        private RadioButton rbImageSignature;
        private Label label3;
        private Panel pnlExtraGroup;
        private CheckBox cbNotCollapsed;
        private Panel pnlExtraButton;
        private Button btnIconSearchBtn;
        private Label lblIconBtn;
        /// <summary>
        /// Cleared whenever the Date/Time, Time, Date or None mode is selected.
        /// </summary>
        private TextBox tbUnit;
        private Panel pnlValidateText;
        /// <summary>
        /// The minimum of 1 means a text field always allows at least one row.
        /// </summary>
        private NumericUpDown nudRowCount;
        private Label lblRowCount;
        private CheckBox cbMiniGroup;
        private CheckBox cbRbMultiSelection;
        private CheckBox cbExtraCheckboxUnknown;
        /// <summary>
        /// Created on components, so it is released with them.
        /// </summary>
        private ToolTip ttControlInfo;
        private Label lblUnit;
        private CheckBox cbHorizontal;
        /// <summary>
        /// The Change and Add buttons of the combo value list. Both start disabled until a key is
        /// typed.
        /// </summary>
        private Button btnChangeValue1;
        private Button btnAddValue1;
        private TextBox tbCbLabel;
        private Label label1;
        private TextBox tbCbKey;
        private Label label4;
        private ListBox lbCbValues;
        private CheckBox cbSearchable;
        /// <summary>
        /// Starts hidden with a short default tag next to tbSonstige.
        /// </summary>
        private TextBox tbSonstigeTag;
        private CheckBox cbAlwaysSelected;
        private Button btnIconAdd;
        private Button btnIconEdit;
        private Button btnIconDelete;
        private Label label7;
        private Label label6;
        private Label label5;
        private TextBox txColorField;
        private Label label8;
        #endregion


        #region INIT
        /// <summary>
        /// The main form has to exist before this runs, because its handlers are subscribed here
        /// and NudFieldWidth reads through it.
        /// </summary>
        public ExtraPanels(FormFormularStructure mainForm)
        {
            // Must come first, because every panel and control field stays null until the designer
            // code creates it.
            InitializeComponent();
            #region REGION ******** in der Form mit den Standardfeldern instanzieren *********000000000000000000000000000000000000
            // An exception here is logged and not rethrown. Any handlers after the failing step
            // then stay unwired.
            try
            {
                this.mainForm = mainForm;
                // Keys are matched by GetPanel with the default case-sensitive comparer. Add
                // throws on a duplicate key, so each name must stay unique.
                panels = new Dictionary<string, Panel>();
                panels.Add("Combobox", pnlExtraCombobox);
                panels.Add("Group", pnlExtraGroup);
                panels.Add("Textbox", pnlExtraTextbox);
                panels.Add("Checkbox", pnlExtraCheckbox);
                panels.Add("Listbox", pnlExtraListbox);
                panels.Add("Tab", pnlExtraTab);
                panels.Add("Property", pnlExtraProperty);
                panels.Add("Radiobuttons", pnlExtraRadiobuttons);
                panels.Add("Properties", pnlExtraProperties);
                panels.Add("Image", pnlExtraImage);
                panels.Add("Button", pnlExtraButton);
                // Resets the designer positions, so a panel sits at the top-left corner of
                // whatever container later hosts it.
                pnlExtraGroup.Location = new System.Drawing.Point(0, 0);
                pnlExtraCheckbox.Location = new System.Drawing.Point(0, 0);
                pnlExtraListbox.Location = new System.Drawing.Point(0, 0);
                pnlExtraRadiobuttons.Location = new System.Drawing.Point(0, 0);
                pnlExtraProperty.Location = new System.Drawing.Point(0, 0);
                pnlExtraCombobox.Location = new System.Drawing.Point(0, 0);
                pnlExtraProperties.Location = new System.Drawing.Point(0, 0);
                pnlExtraTextbox.Location = new System.Drawing.Point(0, 0);
                pnlExtraTab.Location = new System.Drawing.Point(0, 0);
                pnlExtraImage.Location = new System.Drawing.Point(0, 0);
                pnlExtraButton.Location = new System.Drawing.Point(0, 0);
                // Removed only from this form's control list. The fields still hold the panels for
                // GetPanel.
                Controls.Remove(pnlExtraCombobox);
                Controls.Remove(pnlExtraCheckbox);
                Controls.Remove(pnlExtraListbox);
                Controls.Remove(pnlExtraRadiobuttons);
                Controls.Remove(pnlExtraProperty);
                Controls.Remove(pnlExtraProperties);
                Controls.Remove(pnlExtraTextbox);
                Controls.Remove(pnlExtraTab);
                Controls.Remove(pnlExtraImage);
                Controls.Remove(pnlExtraGroup);
                Controls.Remove(pnlExtraButton);
                #endregion


                #region REGION **************************** Eventhandler für die Panels wegen Änderung **********0000000000000000000000000000000000
                // These controls only report a change to the main form. Their values stay in the
                // controls themselves.
                cbNotCollapsed.CheckedChanged += mainForm.GetsEdited;
                cbComboEditable.CheckedChanged += mainForm.GetsEdited;
                cbSearchable.CheckedChanged += mainForm.GetsEdited;
                tbPropertyValues.TextChanged += mainForm.GetsEdited;
                cbRbMultiSelection.CheckedChanged += mainForm.GetsEdited;
                cbHorizontal.CheckedChanged += mainForm.GetsEdited;
                cbExtraCheckboxUnknown.CheckedChanged += mainForm.GetsEdited;
                // Goes to a dedicated main-form handler instead of GetsEdited.
                cbRBText.CheckedChanged += mainForm.cbRBText_CheckedChanged;
                tbSonstige.TextChanged += mainForm.GetsEdited;
                cbMiniGroup.CheckedChanged += mainForm.GetsEdited;
                // Subscribed after GetsEdited, so the edit mark is set first. A mini group forces
                // the group to start expanded and locks that choice. Unchecking only unlocks it
                // and leaves it checked.
                cbMiniGroup.CheckedChanged += (sender, args) =>
                {
                    if (cbMiniGroup.Checked)
                    {
                        cbNotCollapsed.Checked = true;
                        cbNotCollapsed.Enabled = false;
                    }
                    else
                    {
                        cbNotCollapsed.Enabled = true;
                    }
                };
                #endregion


                #region REGION ******************Eventhandler für die ListBox in der mehrere Radiobuttons hinzugefügt werden können *********00000000000000000000000000000000000
                // Only Click and KeyDown are wired here. Selection changes and key text changes
                // for this list are wired in InitializeComponent.
                btnChangeValue.Click += BtnRbListChangeClick;
                btnAddValue.Click += BtnAddValueClick;
                lbRbValues.KeyDown += RbValuesKeyDown;
                #endregion


                #region REGION ******************Eventhandler für die PropertyPanel  *********00000000000000000000000000000000000
                tbExtraCheckboxFalseValue.TextChanged += mainForm.GetsEdited;
                tbExtraCheckboxTrueValue.TextChanged += mainForm.GetsEdited;
                // Setting this button's Text in ImageSearch raises GetsEdited here as well as in
                // ImageSearch.
                btnIconAdd.TextChanged += mainForm.GetsEdited;
                // The tab and button panels each have their own search button, and both end in
                // ImageSearch with the clicked button as target.
                btnIconSearch.Click += BtnIconSearchClick;
                btnIconSearchBtn.Click += BtnIconSearchBtnClick;
                btnIconAdd.Click += btnIconAddClick;
                // Add, Delete and Edit share one handler. Each button keeps its own chosen file in
                // its own Text and Tag.
                btnIconDelete.Click += btnIconAddClick;
                btnIconEdit.Click += btnIconAddClick;
                btnChangeValue1.Click += BtnCbListChangeClick;
                btnAddValue1.Click += BtnAddCbValueClick;
                btnListAdd.Click += BtnListAddClick;
                btnListChange.Click += BtnListChangeClick;
                // Handles only the Delete key for the column list.
                lbListboxItems.KeyDown += LbValuesKeyDown;
                // The radio list arrows are wired here. The column list arrows are wired in
                // InitializeComponent.
                btnRbUp.Click += btnRbUp_Click;
                btnRbDown.Click += btnRbDown_Click;


                #endregion

                // Replaces the designer DataSource. BtnListAddClick and BtnListChangeClick cast
                // SelectedItem to ListItemPropertyType, and lbListboxItems_SelectedIndexChanged
                // assigns enum values back, so all of them depend on this list.
                cbListtype.DataSource = Enum.GetValues(typeof(ListItemPropertyType)).Cast<ListItemPropertyType>().ToList();

                // Runs after the designer has already checked None and Date, so their setup
                // lambdas do not run for the initial state. The starting visibility of the
                // sub-panels comes from the designer defaults.
                InitTextValidationFieldEvents();
            }
            catch (Exception ex)
            {
                // Errors go to the shared ErrorList instead of the caller. A partly built panel
                // set can therefore still be returned to the main form.
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }

        }

        /// <summary>
        /// Adds whatever is in the key and label boxes. A key that is already listed is added again
        /// as a second entry.
        /// </summary>
        private void BtnAddCbValueClick(object sender, EventArgs e)
        {
            try
            {
                // Called before the item is added, so the layout is flagged even if adding fails.
                mainForm.GetsEdited(sender, e);
                lbCbValues.Items.Add(new PropertyItem { Key = tbCbKey.Text, Value = tbCbLabel.Text });
                // Clearing the selection first means the next key typed enables Add instead of
                // Change in tbCbKey_TextChanged.
                lbCbValues.SelectedItem = null;
                // Clearing the key raises tbCbKey_TextChanged with blank text, which disables both
                // buttons until a new key is typed.
                tbCbKey.Text = "";
                tbCbLabel.Text = "";
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }

        }

        private void BtnCbListChangeClick(object sender, EventArgs e)
        {
            try
            {
                // Runs before the selection check, so the layout is marked edited even when
                // nothing is selected and the method returns early.
                mainForm.GetsEdited(sender, e);
                // The as-cast yields null when nothing is selected, which leads to the early
                // return below.
                var item = lbCbValues.SelectedItem as PropertyItem;
                if (item == null)
                    return;
                item.Key = tbCbKey.Text;
                item.Value = tbCbLabel.Text;
                // The selection is cleared before the boxes are emptied, so the key handler sees
                // no selection and blank text and disables both buttons.
                lbCbValues.SelectedItem = null;
                tbCbKey.Text = "";
                tbCbLabel.Text = "";
                // The list box caches the display text of each item. Changing Key and Value in
                // place does not repaint, so the non-public RefreshItems is called by name to
                // rebuild the rows. If that member is not found, reflection throws, and the item
                // has already been changed by then.
                typeof(ListBox).InvokeMember("RefreshItems",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod,
                    null, lbCbValues, null);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }

        }

        /// <summary>
        /// Innerhalb einer Listbox den gewählten Eintrag um direction nach oben (-1) oder unten (1) verschieben
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="direction"></param>
        public bool MoveItem(ListBox listbox, int direction)
        {
            // Checking selected item
            if (listbox.SelectedItem == null || listbox.SelectedIndex < 0)
                return false; // No selected item - nothing to do

            // Calculate new index using move direction
            int newIndex = listbox.SelectedIndex + direction;

            // Checking bounds of the range
            if (newIndex < 0 || newIndex >= listbox.Items.Count)
                return false; // Index out of range - nothing to do

            // Held before removal because Remove clears the selection. The index taken before
            // removal is right for both directions. Example: [A,B,C] with B at 1 and direction 1
            // gives newIndex 2. After removal the list is [A,C], and inserting gives [A,C,B]. With
            // direction -1 it gives [B,A,C].
            object selected = listbox.SelectedItem;

            // Removing removable element
            listbox.Items.Remove(selected);
            // Insert it in new position
            listbox.Items.Insert(newIndex, selected);
            // Restore selection
            listbox.SetSelected(newIndex, true);
            // Re-selecting raises SelectedIndexChanged, which refills the key and label boxes from
            // the moved item. Callers mark the layout edited only when true is returned.
            return true;
        }

        #endregion INIT



        #region ************************* Textfelder auf Fehleingaben methoden ***********000000000000000000000000000000000000000


        /// <summary>
        /// Wires the textbox panel's validation controls. Radio CheckedChanged fires both for the
        /// button being unchecked and for the one being checked, so one switch runs two handlers
        /// and marks the layout edited twice.
        /// </summary>
        private void InitTextValidationFieldEvents()
        {
            // Example: picking Number after None shows the number sub-panel and moves the length
            // from the 256 default to 10.
            rbValidateNumber.CheckedChanged += (sender, args) =>
            {
                try
                {
                    // Unlike the other validation handlers, this one also resets the length when
                    // the radio is unchecked.
                    pnlValidateNumber.Visible = rbValidateNumber.Checked;
                    nudMaxLength.Value = 10;
                    mainForm.GetsEdited(sender, args);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            };
            rbValidateDateTime.CheckedChanged += (sender, args) =>
            {
                try
                {
                    // Each validation radio shows only its own sub-panel. Number pairs with
                    // pnlValidateNumber, date/time with pnlValidateDateTime, and none with
                    // pnlValidateText.
                    pnlValidateDateTime.Visible = rbValidateDateTime.Checked;
                    if (rbValidateDateTime.Checked)
                    {
                        // The unit belongs to the number sub-panel, so leaving it set would carry
                        // a number unit into date mode.
                        tbUnit.Text = "";
                        // If Date is already checked, this raises no CheckedChanged, so the Date
                        // handler's setup does not run again. The length is set here for that
                        // case.
                        rbValidateDate.Checked = true;
                        // Ten characters fits a short date such as dd.MM.yyyy.
                        nudMaxLength.Value = 10;
                    }
                    mainForm.GetsEdited(sender, args);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            };
            // Shows the row count sub-panel, which is only relevant for free text.
            rbValidateNone.CheckedChanged += (sender, args) =>
            {
                try
                {
                    pnlValidateText.Visible = rbValidateNone.Checked;
                    if (rbValidateNone.Checked)
                    {
                        // Clears the unit for the same reason as the date and time modes.
                        tbUnit.Text = "";
                        // Matches the designer default for free text.
                        nudMaxLength.Value = 256;
                    }
                    mainForm.GetsEdited(sender, args);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            };

            // Switches both pickers to a spin control for hours and minutes. The minimum's value
            // is not touched, so a minimum left at its designer default of midnight shows as
            // 00:00.
            rbValidateTime.CheckedChanged += (sender, args) =>
            {
                try
                {
                    if (rbValidateTime.Checked)
                    {
                        tbUnit.Text = "";
                        // The custom format applies only because Format is set to Custom in the
                        // line before.
                        dtpMinDate.Format = DateTimePickerFormat.Custom;
                        dtpMinDate.CustomFormat = "HH:mm";
                        // Shows a spin control instead of the calendar drop-down, which is of no
                        // use when only hours and minutes are shown.
                        dtpMinDate.ShowUpDown = true;

                        // The maximum picker gets the same time format as the minimum.
                        dtpMaxDate.Format = DateTimePickerFormat.Custom;
                        dtpMaxDate.CustomFormat = "HH:mm";
                        dtpMaxDate.ShowUpDown = true;
                        // The far date part keeps the bound above the minimum. The 23:59:59 time
                        // part makes the upper bound in time mode the last minute of the day.
                        dtpMaxDate.Value = new DateTime(2200, 1, 1, 23, 59, 59);
                        // Five characters is exactly "HH:mm".
                        nudMaxLength.Value = 5;
                    }
                    mainForm.GetsEdited(sender, args);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            };
            // Restores the calendar drop-down and the short date display for both pickers, undoing
            // what time mode set.
            rbValidateDate.CheckedChanged += (sender, args) =>
            {
                try
                {
                    if (rbValidateDate.Checked)
                    {
                        tbUnit.Text = "";
                        // Short uses the system's short date pattern instead of the HH:mm custom
                        // pattern.
                        dtpMinDate.Format = DateTimePickerFormat.Short;
                        dtpMinDate.ShowUpDown = false;

                        // Set while the time-mode format may still be active. Only the short date
                        // format is reapplied after it.
                        dtpMaxDate.Value = new DateTime(2200, 1, 1, 23, 59, 59);
                        dtpMaxDate.Format = DateTimePickerFormat.Short;
                        dtpMaxDate.ShowUpDown = false;
                        nudMaxLength.Value = 10;
                    }
                    mainForm.GetsEdited(sender, args);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            };

            // Listens to TextChanged, so the decimal places follow each committed change of the
            // displayed digit count.
            nudDigits.TextChanged += (sender, args) =>
            {
                try
                {
                    // The designer limits digits to 0–5. For example, 2 makes both the minimum and
                    // maximum show and accept two decimal places.
                    nudMinValue.DecimalPlaces = (int)nudDigits.Value;
                    nudMaxValue.DecimalPlaces = (int)nudDigits.Value;
                    mainForm.GetsEdited(sender, args);
                }
                catch (Exception ex)
                {
                    SingletonProvider<ErrorList>.Instance.Add(ex);
                }
            };

            #region viele Eventhandler, die alle ein "GetsEdited" ausführen

            // Each of these controls only marks the layout edited. Nothing else reacts to them in
            // this class.
            rbImagePicture.CheckedChanged += mainForm.GetsEdited;
            rbImageSignature.CheckedChanged += mainForm.GetsEdited;
            tbUnit.TextChanged += mainForm.GetsEdited;
            nudMinValue.TextChanged += mainForm.GetsEdited;
            nudMaxValue.TextChanged += mainForm.GetsEdited;
            nudMaxLength.TextChanged += mainForm.GetsEdited;
            nudRowCount.TextChanged += mainForm.GetsEdited;

            // The date pickers report changes through their displayed text.
            dtpMinDate.TextChanged += mainForm.GetsEdited;
            dtpMaxDate.TextChanged += mainForm.GetsEdited;

            #endregion viele Eventhandler, die alle ein "GetsEdited" ausführen
        }
        #endregion

        #region ************************* Image Search Button clicked Event Handler ***********0000000000000000000000000000000

        /// <summary>
        /// The button panel's icon picker. A sender that is not a Button reaches ImageSearch as
        /// null, and the resulting error is logged there.
        /// </summary>
        public void BtnIconSearchBtnClick(object sender, EventArgs e)
        {
            ImageSearch(sender as Button, sender, e);
        }

        /// <summary>
        /// The tab panel's icon picker.
        /// </summary>
        public void BtnIconSearchClick(object sender, EventArgs e)
        {
            ImageSearch(sender as Button, sender, e);
        }

        /// <summary>
        /// Shared by the icon Add, Edit and Delete buttons of the list panel.
        /// </summary>
        public void btnIconAddClick(object sender, EventArgs e)
        {
            ImageSearch(sender as Button, sender, e);
        }

        /// <summary>
        /// TryGetValue throws on a null name. Because this method has no try block, that exception
        /// reaches the caller.
        /// </summary>
        public Panel GetPanel(string name)
        {
            // Returns null for any name that is not one of the keys registered in the constructor.
            if (!panels.TryGetValue(name, out var panel)) return null;
            return panel;
        }

        /// <summary>
        /// A cancelled dialog changes nothing and does not mark the layout edited. The button shows
        /// only the file name, and its Tag keeps the full path for later use.
        /// </summary>
        private void ImageSearch(Button btn, object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog whether a file was chosen or not.
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    // The dialog lists only files with the jpg, jpeg, jpe, jfif and png
                    // extensions.
                    dlg.Filter = @"Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string path = dlg.FileName;
                        // Example: a chosen path icons\tab.png shows as tab.png on the button,
                        // while Tag keeps icons\tab.png.
                        string filename = System.IO.Path.GetFileName(path);
                        btn.Text = filename;
                        btn.Tag = path;
                        // Passes on the original sender and arguments, so the main form sees the
                        // clicked button as the source.
                        mainForm.GetsEdited(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        #endregion

        #region ************************ Radibuttons methoden ***********0000000000000000000000000000000000000000
        /// <summary>
        /// Works like BtnAddCbValueClick, but on the radio list and its key and label boxes.
        /// Duplicate keys are added as separate entries.
        /// </summary>
        private void BtnAddValueClick(object sender, EventArgs e)
        {
            try
            {
                mainForm.GetsEdited(sender, e);
                lbRbValues.Items.Add(new PropertyItem { Key = tbRbKey.Text, Value = tbRbLabel.Text });
                lbRbValues.SelectedItem = null;
                tbRbKey.Text = "";
                tbRbLabel.Text = "";
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Deletes the selected radio value with the Delete key.
        /// </summary>
        private void RbValuesKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Deleting with nothing selected is ignored.
                if (e.KeyValue == (int)Keys.Delete)
                {
                    if (lbRbValues.SelectedIndex >= 0)
                    {
                        // Removes by index, so the selected entry is the only one affected, even
                        // if another entry has the same key and label.
                        lbRbValues.Items.RemoveAt(lbRbValues.SelectedIndex);
                        mainForm.GetsEdited(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Public, unlike the other list handlers, but its behaviour matches BtnCbListChangeClick.
        /// </summary>
        public void BtnRbListChangeClick(object sender, EventArgs e)
        {
            try
            {
                mainForm.GetsEdited(sender, e);
                // Yields null when nothing is selected, and the method then returns after flagging
                // the edit.
                var item = lbRbValues.SelectedItem as PropertyItem;
                if (item == null)
                    return;
                item.Key = tbRbKey.Text;
                item.Value = tbRbLabel.Text;
                // Clearing the selection first means the next key typed enables Add instead of
                // Change in tbRbKey_TextChanged.
                lbRbValues.SelectedItem = null;
                tbRbKey.Text = "";
                tbRbLabel.Text = "";
                // Neu zeichnen der Listbox
                typeof(ListBox).InvokeMember("RefreshItems",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod,
                    null, lbRbValues, null);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Neither button is available for a blank key. With no selection a new entry can be added,
        /// and with a selection only the selected entry can be changed.
        /// </summary>
        private void tbRbKey_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbRbKey.Text))
            {
                btnAddValue.Enabled = false;
                btnChangeValue.Enabled = false;
                return;
            }
            // Example: with an entry selected, typing a new key enables only Change, which
            // overwrites that entry.
            if (lbRbValues.SelectedItem == null)
            {
                btnAddValue.Enabled = true;
                btnChangeValue.Enabled = false;
            }
            else
            {
                btnAddValue.Enabled = false;
                btnChangeValue.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on every selection change, including the one MoveItem causes when it reselects the
        /// moved item.
        /// </summary>
        private void lbRbValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection keeps whatever the boxes contain.
            if (lbRbValues.SelectedItem == null)
                return;
            // Filling the key box raises tbRbKey_TextChanged while the item is still selected,
            // which enables Change.
            tbRbKey.Text = ((PropertyItem) lbRbValues.SelectedItem).Key;
            // The label box has no TextChanged handler for this list, so filling it does not touch
            // the buttons.
            tbRbLabel.Text = ((PropertyItem) lbRbValues.SelectedItem).Value;
        }

        /// <summary>
        /// Moves the selected value one place toward the start. GetsEdited is only called when
        /// MoveItem actually moved something.
        /// </summary>
        private void btnRbUp_Click(object sender, EventArgs e)
        {
            if (MoveItem(lbRbValues, -1))
                mainForm.GetsEdited(sender, e);
        }

        /// <summary>
        /// Moves the selected value one place toward the end, with the same rule for GetsEdited.
        /// </summary>
        private void btnRbDown_Click(object sender, EventArgs e)
        {
            if (MoveItem(lbRbValues, 1))
                mainForm.GetsEdited(sender, e);
        }
        #endregion

        #region ****************** Listbox methoden ***************000000000000000000000000000000000000

        /// <summary>
        /// Adds a column built from the field name, title and the currently selected type.
        /// </summary>
        public void BtnListAddClick(object sender, EventArgs e)
        {
            try
            {
                mainForm.GetsEdited(sender, e);
                // The type cast relies on cbListtype holding the enum values, as assigned in the
                // constructor.
                lbListboxItems.Items.Add(new ListItemProperty
                {
                    Title = tbListTitle.Text,
                    PropName = tbListFieldName.Text,
                    PropType = (ListItemPropertyType) cbListtype.SelectedItem
                });
                lbListboxItems.SelectedItem = null;
                // Clearing the field name raises tbListFieldName_TextChanged with blank text,
                // which disables both list buttons.
                tbListFieldName.Text = "";
                tbListTitle.Text = "";
                // Resets the type to the first enum value, because DataSource is set in the
                // constructor.
                cbListtype.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Updates the column whose field name matches the typed one, whatever entry is selected.
        /// </summary>
        public void BtnListChangeClick(object sender, EventArgs e)
        {
            try
            {
                mainForm.GetsEdited(sender, e);
                // Looks up the entry by its trimmed, case-sensitive field name, not by the list
                // selection. So a change can only alter whitespace in PropName, besides Title and
                // PropType.
                var item = lbListboxItems.Items.Cast<ListItemProperty>().FirstOrDefault(x => x.PropName.Trim().Equals(tbListFieldName.Text.Trim()));
                // No matching field name means nothing changes, but the layout has already been
                // marked edited.
                if (item == null)
                    return;
                // Stores the typed name as is, with any surrounding whitespace.
                item.PropName = tbListFieldName.Text;
                item.Title = tbListTitle.Text;
                item.PropType = (ListItemPropertyType) cbListtype.SelectedItem;
                lbListboxItems.SelectedItem = null;
                tbListFieldName.Text = "";
                tbListTitle.Text = "";
                cbListtype.SelectedIndex = 0;
                // Neu zeichnen der Listbox
                typeof(ListBox).InvokeMember("RefreshItems",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod,
                    null, lbListboxItems, null);
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Deletes the selected column with the Delete key. With no selection the key is ignored.
        /// </summary>
        private void LbValuesKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Delete)
                {
                    if (lbListboxItems.SelectedIndex >= 0)
                    {
                        lbListboxItems.Items.RemoveAt(lbListboxItems.SelectedIndex);
                        mainForm.GetsEdited(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<ErrorList>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Unlike the other lists, Add or Change is chosen by whether an entry with the same
        /// trimmed field name exists, not by the selection. This keeps field names unique when
        /// adding.
        /// </summary>
        private void tbListFieldName_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbListFieldName.Text))
            {
                btnListAdd.Enabled = false;
                btnListChange.Enabled = false;
                return;
            }
            // Example: a listed name "Name " and a typed "Name" both trim to "Name", so Change is
            // enabled and Add disabled. A typed "name" enables Add, because the comparison is
            // case-sensitive.
            if (lbListboxItems.Items.Cast<ListItemProperty>().FirstOrDefault(x => x.PropName.Trim().Equals(tbListFieldName.Text.Trim())) == null)
            {
                btnListAdd.Enabled = true;
                btnListChange.Enabled = false;
            }
            else
            {
                btnListAdd.Enabled = false;
                btnListChange.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the selected column into the inputs. A cleared selection leaves them as they are.
        /// </summary>
        private void lbListboxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbListboxItems.SelectedItem == null)
                return;
            // Setting the field name first triggers tbListFieldName_TextChanged, which finds the
            // match and enables Change.
            tbListFieldName.Text = ((ListItemProperty) lbListboxItems.SelectedItem).PropName;
            tbListTitle.Text = ((ListItemProperty) lbListboxItems.SelectedItem).Title;
            // Selects the drop-down entry equal to the stored enum value, because the drop-down's
            // items are those enum values.
            cbListtype.SelectedItem = ((ListItemProperty) lbListboxItems.SelectedItem).PropType;
        }

        /// <summary>
        /// Moves the selected column one place toward the start. GetsEdited is only called when a
        /// move happened.
        /// </summary>
        private void btnListUp_Click(object sender, EventArgs e)
        {
            if (MoveItem(lbListboxItems, -1))
                mainForm.GetsEdited(sender, e);
        }

        /// <summary>
        /// Moves the selected column one place toward the end.
        /// </summary>
        private void btnListDown_Click(object sender, EventArgs e)
        {
            if (MoveItem(lbListboxItems, 1))
                mainForm.GetsEdited(sender, e);
        }

        #endregion

        #region ******************** Ungenutzter Code *************00000000000000000000000000000000000000000
        private void button1_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// Also wired to the label box's TextChanged, so label edits re-evaluate the buttons. The
        /// state still depends only on the key.
        /// </summary>
        private void tbCbKey_TextChanged(object sender, EventArgs e)
        {
            // A blank or whitespace-only key disables both combo list buttons, whatever the label
            // or selection is.
            if (string.IsNullOrWhiteSpace(tbCbKey.Text))
            {
                btnAddValue1.Enabled = false;
                btnChangeValue1.Enabled = false;
                return;
            }
            // Example: with no entry selected, typing a key enables only Add. With an entry
            // selected, only Change is enabled.
            if (lbCbValues.SelectedItem == null)
            {
                btnAddValue1.Enabled = true;
                btnChangeValue1.Enabled = false;
            }
            else
            {
                btnAddValue1.Enabled = false;
                btnChangeValue1.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the selected combo value into the inputs. A cleared selection leaves them
        /// unchanged.
        /// </summary>
        private void lbCbValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbCbValues.SelectedItem == null)
                return;
            // Raises tbCbKey_TextChanged while the entry is selected, which enables Change.
            tbCbKey.Text = ((PropertyItem)lbCbValues.SelectedItem).Key;
            // Raises the same handler a second time, because the label box is wired to it too.
            tbCbLabel.Text = ((PropertyItem)lbCbValues.SelectedItem).Value;
        }
        /// <summary>
        /// Releases the tooltip container before the form's own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call releases the form's remaining controls. The panels were detached in
            // the constructor, so they are not among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for all panels. It also sets the starting state: every Add and Change
        /// button is disabled, None, Date and Picture are checked, and the number and date
        /// sub-panels are hidden. It directly wires the key TextChanged and SelectedIndexChanged
        /// handlers of the three lists, plus the column list's arrow buttons. Suspend and Resume
        /// calls bracket the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlExtraCheckbox = new System.Windows.Forms.Panel();
            cbExtraCheckboxUnknown = new System.Windows.Forms.CheckBox();
            tbExtraCheckboxFalseValue = new System.Windows.Forms.TextBox();
            lblExtraCheckboxFalseValue = new System.Windows.Forms.Label();
            tbExtraCheckboxTrueValue = new System.Windows.Forms.TextBox();
            lblExtraCheckboxTrueValue = new System.Windows.Forms.Label();
            pnlExtraRadiobuttons = new System.Windows.Forms.Panel();
            tbSonstigeTag = new System.Windows.Forms.TextBox();
            cbHorizontal = new System.Windows.Forms.CheckBox();
            cbRbMultiSelection = new System.Windows.Forms.CheckBox();
            btnRbDown = new System.Windows.Forms.Button();
            btnRbUp = new System.Windows.Forms.Button();
            tbSonstige = new System.Windows.Forms.TextBox();
            cbRBText = new System.Windows.Forms.CheckBox();
            btnChangeValue = new System.Windows.Forms.Button();
            btnAddValue = new System.Windows.Forms.Button();
            tbRbLabel = new System.Windows.Forms.TextBox();
            lblRbLabel = new System.Windows.Forms.Label();
            tbRbKey = new System.Windows.Forms.TextBox();
            lblRbKey = new System.Windows.Forms.Label();
            lbRbValues = new System.Windows.Forms.ListBox();
            pnlExtraProperties = new System.Windows.Forms.Panel();
            lblProperties = new System.Windows.Forms.Label();
            pnlExtraProperty = new System.Windows.Forms.Panel();
            tbPropertyValues = new System.Windows.Forms.TextBox();
            lblValues = new System.Windows.Forms.Label();
            pnlExtraCombobox = new System.Windows.Forms.Panel();
            cbSearchable = new System.Windows.Forms.CheckBox();
            btnChangeValue1 = new System.Windows.Forms.Button();
            btnAddValue1 = new System.Windows.Forms.Button();
            tbCbLabel = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            tbCbKey = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            lbCbValues = new System.Windows.Forms.ListBox();
            cbComboEditable = new System.Windows.Forms.CheckBox();
            pnlExtraTextbox = new System.Windows.Forms.Panel();
            pnlValidateText = new System.Windows.Forms.Panel();
            nudRowCount = new System.Windows.Forms.NumericUpDown();
            lblRowCount = new System.Windows.Forms.Label();
            nudMaxLength = new System.Windows.Forms.NumericUpDown();
            lblMaxLength = new System.Windows.Forms.Label();
            pnlValidateNumber = new System.Windows.Forms.Panel();
            lblUnit = new System.Windows.Forms.Label();
            tbUnit = new System.Windows.Forms.TextBox();
            lblMaximum = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblDigits = new System.Windows.Forms.Label();
            nudMaxValue = new System.Windows.Forms.NumericUpDown();
            nudMinValue = new System.Windows.Forms.NumericUpDown();
            nudDigits = new System.Windows.Forms.NumericUpDown();
            pnlValidateDateTime = new System.Windows.Forms.Panel();
            rbValidateDate = new System.Windows.Forms.RadioButton();
            rbValidateTime = new System.Windows.Forms.RadioButton();
            lblMaxDate = new System.Windows.Forms.Label();
            lblMinDate = new System.Windows.Forms.Label();
            dtpMaxDate = new System.Windows.Forms.DateTimePicker();
            dtpMinDate = new System.Windows.Forms.DateTimePicker();
            rbValidateDateTime = new System.Windows.Forms.RadioButton();
            rbValidateNumber = new System.Windows.Forms.RadioButton();
            rbValidateNone = new System.Windows.Forms.RadioButton();
            lblValidate = new System.Windows.Forms.Label();
            pnlExtraListbox = new System.Windows.Forms.Panel();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            btnIconEdit = new System.Windows.Forms.Button();
            btnIconDelete = new System.Windows.Forms.Button();
            btnIconAdd = new System.Windows.Forms.Button();
            cbAlwaysSelected = new System.Windows.Forms.CheckBox();
            btnListDown = new System.Windows.Forms.Button();
            btnListUp = new System.Windows.Forms.Button();
            cbListtype = new System.Windows.Forms.ComboBox();
            lbListboxItems = new System.Windows.Forms.ListBox();
            lblListType = new System.Windows.Forms.Label();
            btnListChange = new System.Windows.Forms.Button();
            btnListAdd = new System.Windows.Forms.Button();
            tbListTitle = new System.Windows.Forms.TextBox();
            lblListTitle = new System.Windows.Forms.Label();
            tbListFieldName = new System.Windows.Forms.TextBox();
            lblListFieldName = new System.Windows.Forms.Label();
            pnlExtraTab = new System.Windows.Forms.Panel();
            btnIconSearch = new System.Windows.Forms.Button();
            lblIcon = new System.Windows.Forms.Label();
            pnlExtraImage = new System.Windows.Forms.Panel();
            rbImagePicture = new System.Windows.Forms.RadioButton();
            rbImageSignature = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            pnlExtraGroup = new System.Windows.Forms.Panel();
            cbMiniGroup = new System.Windows.Forms.CheckBox();
            cbNotCollapsed = new System.Windows.Forms.CheckBox();
            pnlExtraButton = new System.Windows.Forms.Panel();
            btnIconSearchBtn = new System.Windows.Forms.Button();
            lblIconBtn = new System.Windows.Forms.Label();
            ttControlInfo = new System.Windows.Forms.ToolTip(components);
            txColorField = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            pnlExtraCheckbox.SuspendLayout();
            pnlExtraRadiobuttons.SuspendLayout();
            pnlExtraProperties.SuspendLayout();
            pnlExtraProperty.SuspendLayout();
            pnlExtraCombobox.SuspendLayout();
            pnlExtraTextbox.SuspendLayout();
            pnlValidateText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudRowCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudMaxLength).BeginInit();
            pnlValidateNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudMinValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudDigits).BeginInit();
            pnlValidateDateTime.SuspendLayout();
            pnlExtraListbox.SuspendLayout();
            pnlExtraTab.SuspendLayout();
            pnlExtraImage.SuspendLayout();
            pnlExtraGroup.SuspendLayout();
            pnlExtraButton.SuspendLayout();
            SuspendLayout();
            // 
            // pnlExtraCheckbox
            // 
            pnlExtraCheckbox.Controls.Add(cbExtraCheckboxUnknown);
            pnlExtraCheckbox.Controls.Add(tbExtraCheckboxFalseValue);
            pnlExtraCheckbox.Controls.Add(lblExtraCheckboxFalseValue);
            pnlExtraCheckbox.Controls.Add(tbExtraCheckboxTrueValue);
            pnlExtraCheckbox.Controls.Add(lblExtraCheckboxTrueValue);
            pnlExtraCheckbox.Location = new System.Drawing.Point(817, 509);
            pnlExtraCheckbox.Name = "pnlExtraCheckbox";
            pnlExtraCheckbox.Size = new System.Drawing.Size(195, 94);
            pnlExtraCheckbox.TabIndex = 12;
            // 
            // cbExtraCheckboxUnknown
            // 
            cbExtraCheckboxUnknown.AutoSize = true;
            cbExtraCheckboxUnknown.Location = new System.Drawing.Point(6, 59);
            cbExtraCheckboxUnknown.Name = "cbExtraCheckboxUnknown";
            cbExtraCheckboxUnknown.Size = new System.Drawing.Size(148, 17);
            cbExtraCheckboxUnknown.TabIndex = 4;
            cbExtraCheckboxUnknown.Text = "\'Unknown\' Status möglich";
            ttControlInfo.SetToolTip(cbExtraCheckboxUnknown, "Ermöglicht einen dritten Status für eine Checkbox (zb. falls der User nicht weiß ob es \"ja\" oder \"nein\" ist)");
            cbExtraCheckboxUnknown.UseVisualStyleBackColor = true;
            // 
            // tbExtraCheckboxFalseValue
            // 
            tbExtraCheckboxFalseValue.Location = new System.Drawing.Point(113, 32);
            tbExtraCheckboxFalseValue.Name = "tbExtraCheckboxFalseValue";
            tbExtraCheckboxFalseValue.Size = new System.Drawing.Size(79, 20);
            tbExtraCheckboxFalseValue.TabIndex = 3;
            ttControlInfo.SetToolTip(tbExtraCheckboxFalseValue, "Wert, so wie er im Hintergrund abgespeichert wird, falls das Feld nicht angehakt wird");
            // 
            // lblExtraCheckboxFalseValue
            // 
            lblExtraCheckboxFalseValue.AutoSize = true;
            lblExtraCheckboxFalseValue.Location = new System.Drawing.Point(3, 34);
            lblExtraCheckboxFalseValue.Name = "lblExtraCheckboxFalseValue";
            lblExtraCheckboxFalseValue.Size = new System.Drawing.Size(71, 13);
            lblExtraCheckboxFalseValue.TabIndex = 2;
            lblExtraCheckboxFalseValue.Text = "Wert bei Leer";
            // 
            // tbExtraCheckboxTrueValue
            // 
            tbExtraCheckboxTrueValue.Location = new System.Drawing.Point(113, 6);
            tbExtraCheckboxTrueValue.Name = "tbExtraCheckboxTrueValue";
            tbExtraCheckboxTrueValue.Size = new System.Drawing.Size(79, 20);
            tbExtraCheckboxTrueValue.TabIndex = 1;
            ttControlInfo.SetToolTip(tbExtraCheckboxTrueValue, "Wert, so wie er im Hintergrund abgespeichert wird, falls das Feld angehakt wird");
            // 
            // lblExtraCheckboxTrueValue
            // 
            lblExtraCheckboxTrueValue.AutoSize = true;
            lblExtraCheckboxTrueValue.Location = new System.Drawing.Point(3, 9);
            lblExtraCheckboxTrueValue.Name = "lblExtraCheckboxTrueValue";
            lblExtraCheckboxTrueValue.Size = new System.Drawing.Size(104, 13);
            lblExtraCheckboxTrueValue.TabIndex = 0;
            lblExtraCheckboxTrueValue.Text = "Wert bei Angekreuzt";
            // 
            // pnlExtraRadiobuttons
            // 
            pnlExtraRadiobuttons.Controls.Add(tbSonstigeTag);
            pnlExtraRadiobuttons.Controls.Add(cbHorizontal);
            pnlExtraRadiobuttons.Controls.Add(cbRbMultiSelection);
            pnlExtraRadiobuttons.Controls.Add(btnRbDown);
            pnlExtraRadiobuttons.Controls.Add(btnRbUp);
            pnlExtraRadiobuttons.Controls.Add(tbSonstige);
            pnlExtraRadiobuttons.Controls.Add(cbRBText);
            pnlExtraRadiobuttons.Controls.Add(btnChangeValue);
            pnlExtraRadiobuttons.Controls.Add(btnAddValue);
            pnlExtraRadiobuttons.Controls.Add(tbRbLabel);
            pnlExtraRadiobuttons.Controls.Add(lblRbLabel);
            pnlExtraRadiobuttons.Controls.Add(tbRbKey);
            pnlExtraRadiobuttons.Controls.Add(lblRbKey);
            pnlExtraRadiobuttons.Controls.Add(lbRbValues);
            pnlExtraRadiobuttons.Location = new System.Drawing.Point(816, 247);
            pnlExtraRadiobuttons.Name = "pnlExtraRadiobuttons";
            pnlExtraRadiobuttons.Size = new System.Drawing.Size(334, 202);
            pnlExtraRadiobuttons.TabIndex = 14;
            // 
            // tbSonstigeTag
            // 
            tbSonstigeTag.Location = new System.Drawing.Point(219, 81);
            tbSonstigeTag.Name = "tbSonstigeTag";
            tbSonstigeTag.Size = new System.Drawing.Size(54, 20);
            tbSonstigeTag.TabIndex = 20;
            tbSonstigeTag.Text = "SO";
            ttControlInfo.SetToolTip(tbSonstigeTag, "Titel für das Extra-Eingabefeld");
            tbSonstigeTag.Visible = false;
            // 
            // cbHorizontal
            // 
            cbHorizontal.AutoSize = true;
            cbHorizontal.Location = new System.Drawing.Point(128, 59);
            cbHorizontal.Name = "cbHorizontal";
            cbHorizontal.Size = new System.Drawing.Size(73, 17);
            cbHorizontal.TabIndex = 19;
            cbHorizontal.Text = "Horizontal";
            ttControlInfo.SetToolTip(cbHorizontal, "Bestimmt für Radiobuttons die Ausrichtung");
            cbHorizontal.UseVisualStyleBackColor = true;
            // 
            // cbRbMultiSelection
            // 
            cbRbMultiSelection.AutoSize = true;
            cbRbMultiSelection.Location = new System.Drawing.Point(9, 59);
            cbRbMultiSelection.Name = "cbRbMultiSelection";
            cbRbMultiSelection.Size = new System.Drawing.Size(113, 17);
            cbRbMultiSelection.TabIndex = 18;
            cbRbMultiSelection.Text = "Mehrfachselektion";
            ttControlInfo.SetToolTip(cbRbMultiSelection, "Ändert die Radiobuttons zu Checkboxes (der Wert der abgespeichert wird, besteht aus allen angehakten Werten, getrennt durch \";\")");
            cbRbMultiSelection.UseVisualStyleBackColor = true;
            // 
            // btnRbDown
            // 
            btnRbDown.Location = new System.Drawing.Point(239, 153);
            btnRbDown.Name = "btnRbDown";
            btnRbDown.Size = new System.Drawing.Size(34, 49);
            btnRbDown.TabIndex = 17;
            btnRbDown.Text = "↓";
            ttControlInfo.SetToolTip(btnRbDown, "Verschiebt das gewählte Feld um eine Position nach unten (oder rechts bei Horizontal) ");
            btnRbDown.UseVisualStyleBackColor = true;
            // 
            // btnRbUp
            // 
            btnRbUp.Location = new System.Drawing.Point(239, 107);
            btnRbUp.Name = "btnRbUp";
            btnRbUp.Size = new System.Drawing.Size(34, 49);
            btnRbUp.TabIndex = 16;
            btnRbUp.Text = "↑";
            ttControlInfo.SetToolTip(btnRbUp, "Verschiebt das gewählte Feld um eine Position nach oben (oder links bei Horizontal) ");
            btnRbUp.UseVisualStyleBackColor = true;
            // 
            // tbSonstige
            // 
            tbSonstige.Location = new System.Drawing.Point(106, 80);
            tbSonstige.Name = "tbSonstige";
            tbSonstige.Size = new System.Drawing.Size(107, 20);
            tbSonstige.TabIndex = 11;
            tbSonstige.Text = "Sonstige:";
            ttControlInfo.SetToolTip(tbSonstige, "Titel für das Extra-Eingabefeld");
            tbSonstige.Visible = false;
            // 
            // cbRBText
            // 
            cbRBText.AutoSize = true;
            cbRBText.Location = new System.Drawing.Point(9, 82);
            cbRBText.Name = "cbRBText";
            cbRBText.Size = new System.Drawing.Size(91, 17);
            cbRBText.TabIndex = 10;
            cbRBText.Text = "+ Eingabefeld";
            ttControlInfo.SetToolTip(cbRBText, "Falls eine Möglichkeit für eine manuelle Eingabe gegeben sein soll");
            cbRBText.UseVisualStyleBackColor = true;
            // 
            // btnChangeValue
            // 
            btnChangeValue.Enabled = false;
            btnChangeValue.Location = new System.Drawing.Point(198, 1);
            btnChangeValue.Name = "btnChangeValue";
            btnChangeValue.Size = new System.Drawing.Size(75, 23);
            btnChangeValue.TabIndex = 9;
            btnChangeValue.Text = "Ändern";
            btnChangeValue.UseVisualStyleBackColor = true;
            // 
            // btnAddValue
            // 
            btnAddValue.Enabled = false;
            btnAddValue.Location = new System.Drawing.Point(198, 26);
            btnAddValue.Name = "btnAddValue";
            btnAddValue.Size = new System.Drawing.Size(75, 23);
            btnAddValue.TabIndex = 8;
            btnAddValue.Text = "Hinzufügen";
            btnAddValue.UseVisualStyleBackColor = true;
            // 
            // tbRbLabel
            // 
            tbRbLabel.Location = new System.Drawing.Point(42, 28);
            tbRbLabel.Name = "tbRbLabel";
            tbRbLabel.Size = new System.Drawing.Size(150, 20);
            tbRbLabel.TabIndex = 7;
            ttControlInfo.SetToolTip(tbRbLabel, "Text der angezeigt wird");
            // 
            // lblRbLabel
            // 
            lblRbLabel.AutoSize = true;
            lblRbLabel.Location = new System.Drawing.Point(6, 31);
            lblRbLabel.Name = "lblRbLabel";
            lblRbLabel.Size = new System.Drawing.Size(33, 13);
            lblRbLabel.TabIndex = 6;
            lblRbLabel.Text = "Label";
            // 
            // tbRbKey
            // 
            tbRbKey.Location = new System.Drawing.Point(42, 3);
            tbRbKey.Name = "tbRbKey";
            tbRbKey.Size = new System.Drawing.Size(150, 20);
            tbRbKey.TabIndex = 5;
            ttControlInfo.SetToolTip(tbRbKey, "Wert, wie er im Hintergrund abgespeichert wird");
            tbRbKey.TextChanged += tbRbKey_TextChanged;
            // 
            // lblRbKey
            // 
            lblRbKey.AutoSize = true;
            lblRbKey.Location = new System.Drawing.Point(6, 6);
            lblRbKey.Name = "lblRbKey";
            lblRbKey.Size = new System.Drawing.Size(30, 13);
            lblRbKey.TabIndex = 4;
            lblRbKey.Text = "Wert";
            // 
            // lbRbValues
            // 
            lbRbValues.FormattingEnabled = true;
            lbRbValues.Location = new System.Drawing.Point(0, 107);
            lbRbValues.Name = "lbRbValues";
            lbRbValues.Size = new System.Drawing.Size(245, 95);
            lbRbValues.TabIndex = 0;
            ttControlInfo.SetToolTip(lbRbValues, "Zeigt alle Werte/Labels in der derzeitigen Reihenfolge an");
            lbRbValues.SelectedIndexChanged += lbRbValues_SelectedIndexChanged;
            // 
            // pnlExtraProperties
            // 
            pnlExtraProperties.Controls.Add(lblProperties);
            pnlExtraProperties.Location = new System.Drawing.Point(612, 250);
            pnlExtraProperties.Name = "pnlExtraProperties";
            pnlExtraProperties.Size = new System.Drawing.Size(195, 202);
            pnlExtraProperties.TabIndex = 18;
            // 
            // lblProperties
            // 
            lblProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            lblProperties.Location = new System.Drawing.Point(0, 0);
            lblProperties.Name = "lblProperties";
            lblProperties.Size = new System.Drawing.Size(195, 202);
            lblProperties.TabIndex = 16;
            lblProperties.Text = "PROPERTIES";
            // 
            // pnlExtraProperty
            // 
            pnlExtraProperty.Controls.Add(tbPropertyValues);
            pnlExtraProperty.Controls.Add(lblValues);
            pnlExtraProperty.Location = new System.Drawing.Point(615, 12);
            pnlExtraProperty.Name = "pnlExtraProperty";
            pnlExtraProperty.Size = new System.Drawing.Size(195, 202);
            pnlExtraProperty.TabIndex = 17;
            // 
            // tbPropertyValues
            // 
            tbPropertyValues.Location = new System.Drawing.Point(3, 27);
            tbPropertyValues.Multiline = true;
            tbPropertyValues.Name = "tbPropertyValues";
            tbPropertyValues.Size = new System.Drawing.Size(189, 172);
            tbPropertyValues.TabIndex = 1;
            // 
            // lblValues
            // 
            lblValues.AutoSize = true;
            lblValues.Location = new System.Drawing.Point(3, 11);
            lblValues.Name = "lblValues";
            lblValues.Size = new System.Drawing.Size(36, 13);
            lblValues.TabIndex = 0;
            lblValues.Text = "Werte";
            // 
            // pnlExtraCombobox
            // 
            pnlExtraCombobox.Controls.Add(cbSearchable);
            pnlExtraCombobox.Controls.Add(btnChangeValue1);
            pnlExtraCombobox.Controls.Add(btnAddValue1);
            pnlExtraCombobox.Controls.Add(tbCbLabel);
            pnlExtraCombobox.Controls.Add(label1);
            pnlExtraCombobox.Controls.Add(tbCbKey);
            pnlExtraCombobox.Controls.Add(label4);
            pnlExtraCombobox.Controls.Add(lbCbValues);
            pnlExtraCombobox.Controls.Add(cbComboEditable);
            pnlExtraCombobox.Location = new System.Drawing.Point(267, 33);
            pnlExtraCombobox.Name = "pnlExtraCombobox";
            pnlExtraCombobox.Size = new System.Drawing.Size(327, 200);
            pnlExtraCombobox.TabIndex = 19;
            // 
            // cbSearchable
            // 
            cbSearchable.AutoSize = true;
            cbSearchable.Location = new System.Drawing.Point(192, 1);
            cbSearchable.Name = "cbSearchable";
            cbSearchable.Size = new System.Drawing.Size(85, 17);
            cbSearchable.TabIndex = 17;
            cbSearchable.Text = "Such-Button";
            ttControlInfo.SetToolTip(cbSearchable, "Lässt den User auch manuelle Eingaben machen");
            cbSearchable.UseVisualStyleBackColor = true;
            // 
            // btnChangeValue1
            // 
            btnChangeValue1.Enabled = false;
            btnChangeValue1.Location = new System.Drawing.Point(192, 21);
            btnChangeValue1.Name = "btnChangeValue1";
            btnChangeValue1.Size = new System.Drawing.Size(75, 23);
            btnChangeValue1.TabIndex = 16;
            btnChangeValue1.Text = "Ändern";
            btnChangeValue1.UseVisualStyleBackColor = true;
            // 
            // btnAddValue1
            // 
            btnAddValue1.Enabled = false;
            btnAddValue1.Location = new System.Drawing.Point(192, 47);
            btnAddValue1.Name = "btnAddValue1";
            btnAddValue1.Size = new System.Drawing.Size(75, 23);
            btnAddValue1.TabIndex = 15;
            btnAddValue1.Text = "Hinzufügen";
            btnAddValue1.UseVisualStyleBackColor = true;
            // 
            // tbCbLabel
            // 
            tbCbLabel.Location = new System.Drawing.Point(36, 49);
            tbCbLabel.Name = "tbCbLabel";
            tbCbLabel.Size = new System.Drawing.Size(150, 20);
            tbCbLabel.TabIndex = 14;
            ttControlInfo.SetToolTip(tbCbLabel, "Text der angezeigt wird");
            tbCbLabel.TextChanged += tbCbKey_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(0, 52);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(33, 13);
            label1.TabIndex = 13;
            label1.Text = "Label";
            // 
            // tbCbKey
            // 
            tbCbKey.Location = new System.Drawing.Point(36, 24);
            tbCbKey.Name = "tbCbKey";
            tbCbKey.Size = new System.Drawing.Size(150, 20);
            tbCbKey.TabIndex = 12;
            ttControlInfo.SetToolTip(tbCbKey, "Wert, wie er im Hintergrund abgespeichert wird");
            tbCbKey.TextChanged += tbCbKey_TextChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(0, 27);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(30, 13);
            label4.TabIndex = 11;
            label4.Text = "Wert";
            // 
            // lbCbValues
            // 
            lbCbValues.FormattingEnabled = true;
            lbCbValues.Location = new System.Drawing.Point(0, 76);
            lbCbValues.Name = "lbCbValues";
            lbCbValues.Size = new System.Drawing.Size(267, 121);
            lbCbValues.TabIndex = 10;
            ttControlInfo.SetToolTip(lbCbValues, "Zeigt alle Werte/Labels in der derzeitigen Reihenfolge an");
            lbCbValues.SelectedIndexChanged += lbCbValues_SelectedIndexChanged;
            // 
            // cbComboEditable
            // 
            cbComboEditable.AutoSize = true;
            cbComboEditable.Location = new System.Drawing.Point(36, 1);
            cbComboEditable.Name = "cbComboEditable";
            cbComboEditable.Size = new System.Drawing.Size(84, 17);
            cbComboEditable.TabIndex = 0;
            cbComboEditable.Text = "Veränderbar";
            ttControlInfo.SetToolTip(cbComboEditable, "Lässt den User auch manuelle Eingaben machen");
            cbComboEditable.UseVisualStyleBackColor = true;
            // 
            // pnlExtraTextbox
            // 
            pnlExtraTextbox.Controls.Add(pnlValidateText);
            pnlExtraTextbox.Controls.Add(nudMaxLength);
            pnlExtraTextbox.Controls.Add(lblMaxLength);
            pnlExtraTextbox.Controls.Add(pnlValidateNumber);
            pnlExtraTextbox.Controls.Add(pnlValidateDateTime);
            pnlExtraTextbox.Controls.Add(rbValidateDateTime);
            pnlExtraTextbox.Controls.Add(rbValidateNumber);
            pnlExtraTextbox.Controls.Add(rbValidateNone);
            pnlExtraTextbox.Controls.Add(lblValidate);
            pnlExtraTextbox.Location = new System.Drawing.Point(816, 12);
            pnlExtraTextbox.Name = "pnlExtraTextbox";
            pnlExtraTextbox.Size = new System.Drawing.Size(334, 229);
            pnlExtraTextbox.TabIndex = 20;
            // 
            // pnlValidateText
            // 
            pnlValidateText.Controls.Add(nudRowCount);
            pnlValidateText.Controls.Add(lblRowCount);
            pnlValidateText.Location = new System.Drawing.Point(198, 0);
            pnlValidateText.Name = "pnlValidateText";
            pnlValidateText.Size = new System.Drawing.Size(131, 69);
            pnlValidateText.TabIndex = 18;
            // 
            // nudRowCount
            // 
            nudRowCount.Location = new System.Drawing.Point(45, 3);
            nudRowCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudRowCount.Name = "nudRowCount";
            nudRowCount.Size = new System.Drawing.Size(83, 20);
            nudRowCount.TabIndex = 1;
            ttControlInfo.SetToolTip(nudRowCount, "Legt fest wieviele Zeilen ein Text haben darf");
            nudRowCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblRowCount
            // 
            lblRowCount.AutoSize = true;
            lblRowCount.Location = new System.Drawing.Point(3, 6);
            lblRowCount.Name = "lblRowCount";
            lblRowCount.Size = new System.Drawing.Size(36, 13);
            lblRowCount.TabIndex = 0;
            lblRowCount.Text = "Zeilen";
            // 
            // nudMaxLength
            // 
            nudMaxLength.Location = new System.Drawing.Point(93, 4);
            nudMaxLength.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudMaxLength.Name = "nudMaxLength";
            nudMaxLength.Size = new System.Drawing.Size(99, 20);
            nudMaxLength.TabIndex = 17;
            ttControlInfo.SetToolTip(nudMaxLength, "Legt fest, wieviele Zeichen der Text haben darf");
            nudMaxLength.Value = new decimal(new int[] { 256, 0, 0, 0 });
            // 
            // lblMaxLength
            // 
            lblMaxLength.AutoSize = true;
            lblMaxLength.Location = new System.Drawing.Point(3, 6);
            lblMaxLength.Name = "lblMaxLength";
            lblMaxLength.Size = new System.Drawing.Size(84, 13);
            lblMaxLength.TabIndex = 16;
            lblMaxLength.Text = "Maximale Länge";
            // 
            // pnlValidateNumber
            // 
            pnlValidateNumber.Controls.Add(lblUnit);
            pnlValidateNumber.Controls.Add(tbUnit);
            pnlValidateNumber.Controls.Add(lblMaximum);
            pnlValidateNumber.Controls.Add(label2);
            pnlValidateNumber.Controls.Add(lblDigits);
            pnlValidateNumber.Controls.Add(nudMaxValue);
            pnlValidateNumber.Controls.Add(nudMinValue);
            pnlValidateNumber.Controls.Add(nudDigits);
            pnlValidateNumber.Location = new System.Drawing.Point(0, 68);
            pnlValidateNumber.Name = "pnlValidateNumber";
            pnlValidateNumber.Size = new System.Drawing.Size(329, 81);
            pnlValidateNumber.TabIndex = 15;
            pnlValidateNumber.Visible = false;
            // 
            // lblUnit
            // 
            lblUnit.AutoSize = true;
            lblUnit.Location = new System.Drawing.Point(157, 7);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new System.Drawing.Size(39, 13);
            lblUnit.TabIndex = 15;
            lblUnit.Text = "Einheit";
            // 
            // tbUnit
            // 
            tbUnit.Location = new System.Drawing.Point(198, 2);
            tbUnit.Name = "tbUnit";
            tbUnit.Size = new System.Drawing.Size(128, 20);
            tbUnit.TabIndex = 14;
            ttControlInfo.SetToolTip(tbUnit, "Legt einen Text fest, der hinter der Zahl angezeigt wird (Einheit)");
            // 
            // lblMaximum
            // 
            lblMaximum.AutoSize = true;
            lblMaximum.Location = new System.Drawing.Point(3, 57);
            lblMaximum.Name = "lblMaximum";
            lblMaximum.Size = new System.Drawing.Size(51, 13);
            lblMaximum.TabIndex = 13;
            lblMaximum.Text = "Maximum";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 31);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(48, 13);
            label2.TabIndex = 12;
            label2.Text = "Minimum";
            // 
            // lblDigits
            // 
            lblDigits.AutoSize = true;
            lblDigits.Location = new System.Drawing.Point(3, 5);
            lblDigits.Name = "lblDigits";
            lblDigits.Size = new System.Drawing.Size(72, 13);
            lblDigits.TabIndex = 11;
            lblDigits.Text = "Kommastellen";
            // 
            // nudMaxValue
            // 
            nudMaxValue.Location = new System.Drawing.Point(87, 55);
            nudMaxValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nudMaxValue.Minimum = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            nudMaxValue.Name = "nudMaxValue";
            nudMaxValue.Size = new System.Drawing.Size(105, 20);
            nudMaxValue.TabIndex = 6;
            ttControlInfo.SetToolTip(nudMaxValue, "Legt einen Maximalwert fest (wenn Minimum&Maximum = 0 bedeutet es gibt keine Beschränkung)");
            // 
            // nudMinValue
            // 
            nudMinValue.Location = new System.Drawing.Point(87, 29);
            nudMinValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudMinValue.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            nudMinValue.Name = "nudMinValue";
            nudMinValue.Size = new System.Drawing.Size(105, 20);
            nudMinValue.TabIndex = 5;
            ttControlInfo.SetToolTip(nudMinValue, "Legt einen Minimalwert fest (wenn Minimum&Maximum = 0 bedeutet es gibt keine Beschränkung)");
            // 
            // nudDigits
            // 
            nudDigits.Location = new System.Drawing.Point(87, 3);
            nudDigits.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudDigits.Name = "nudDigits";
            nudDigits.Size = new System.Drawing.Size(35, 20);
            nudDigits.TabIndex = 4;
            ttControlInfo.SetToolTip(nudDigits, "Legt die Anzahl an Kommastellen fest");
            // 
            // pnlValidateDateTime
            // 
            pnlValidateDateTime.Controls.Add(rbValidateDate);
            pnlValidateDateTime.Controls.Add(rbValidateTime);
            pnlValidateDateTime.Controls.Add(lblMaxDate);
            pnlValidateDateTime.Controls.Add(lblMinDate);
            pnlValidateDateTime.Controls.Add(dtpMaxDate);
            pnlValidateDateTime.Controls.Add(dtpMinDate);
            pnlValidateDateTime.Location = new System.Drawing.Point(0, 149);
            pnlValidateDateTime.Name = "pnlValidateDateTime";
            pnlValidateDateTime.Size = new System.Drawing.Size(195, 80);
            pnlValidateDateTime.TabIndex = 14;
            pnlValidateDateTime.Visible = false;
            // 
            // rbValidateDate
            // 
            rbValidateDate.AutoSize = true;
            rbValidateDate.Checked = true;
            rbValidateDate.Location = new System.Drawing.Point(52, 3);
            rbValidateDate.Name = "rbValidateDate";
            rbValidateDate.Size = new System.Drawing.Size(56, 17);
            rbValidateDate.TabIndex = 12;
            rbValidateDate.TabStop = true;
            rbValidateDate.Text = "Datum";
            ttControlInfo.SetToolTip(rbValidateDate, "Legt fest ob das Feld ein Datum beinhalten muss");
            rbValidateDate.UseVisualStyleBackColor = true;
            // 
            // rbValidateTime
            // 
            rbValidateTime.AutoSize = true;
            rbValidateTime.Location = new System.Drawing.Point(3, 3);
            rbValidateTime.Name = "rbValidateTime";
            rbValidateTime.Size = new System.Drawing.Size(43, 17);
            rbValidateTime.TabIndex = 11;
            rbValidateTime.Text = "Zeit";
            ttControlInfo.SetToolTip(rbValidateTime, "Legt fest, ob das Feld eine Zeit (hh:mm:ss) beinhalten muss");
            rbValidateTime.UseVisualStyleBackColor = true;
            // 
            // lblMaxDate
            // 
            lblMaxDate.AutoSize = true;
            lblMaxDate.Location = new System.Drawing.Point(0, 52);
            lblMaxDate.Name = "lblMaxDate";
            lblMaxDate.Size = new System.Drawing.Size(74, 13);
            lblMaxDate.TabIndex = 10;
            lblMaxDate.Text = "Maximaldatum";
            // 
            // lblMinDate
            // 
            lblMinDate.AutoSize = true;
            lblMinDate.Location = new System.Drawing.Point(0, 26);
            lblMinDate.Name = "lblMinDate";
            lblMinDate.Size = new System.Drawing.Size(71, 13);
            lblMinDate.TabIndex = 9;
            lblMinDate.Text = "Minimaldatum";
            // 
            // dtpMaxDate
            // 
            dtpMaxDate.CustomFormat = "yyyy";
            dtpMaxDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpMaxDate.Location = new System.Drawing.Point(84, 52);
            dtpMaxDate.Name = "dtpMaxDate";
            dtpMaxDate.Size = new System.Drawing.Size(105, 20);
            dtpMaxDate.TabIndex = 8;
            ttControlInfo.SetToolTip(dtpMaxDate, "Legt ein Maximaldatum fest");
            dtpMaxDate.Value = new DateTime(2200, 1, 1, 0, 0, 0, 0);
            // 
            // dtpMinDate
            // 
            dtpMinDate.CustomFormat = "yyyy";
            dtpMinDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpMinDate.Location = new System.Drawing.Point(84, 26);
            dtpMinDate.Name = "dtpMinDate";
            dtpMinDate.Size = new System.Drawing.Size(105, 20);
            dtpMinDate.TabIndex = 7;
            ttControlInfo.SetToolTip(dtpMinDate, "Legt ein Minimaldatum fest");
            dtpMinDate.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // rbValidateDateTime
            // 
            rbValidateDateTime.AutoSize = true;
            rbValidateDateTime.Location = new System.Drawing.Point(93, 48);
            rbValidateDateTime.Name = "rbValidateDateTime";
            rbValidateDateTime.Size = new System.Drawing.Size(79, 17);
            rbValidateDateTime.TabIndex = 3;
            rbValidateDateTime.TabStop = true;
            rbValidateDateTime.Text = "Datum/Zeit";
            ttControlInfo.SetToolTip(rbValidateDateTime, "Es wird nach Verlassen des Feldes überprüft, ob das Feld eine gültiges Datum oder Uhrzeit beinhaltet");
            rbValidateDateTime.UseVisualStyleBackColor = true;
            // 
            // rbValidateNumber
            // 
            rbValidateNumber.AutoSize = true;
            rbValidateNumber.Location = new System.Drawing.Point(3, 48);
            rbValidateNumber.Name = "rbValidateNumber";
            rbValidateNumber.Size = new System.Drawing.Size(71, 17);
            rbValidateNumber.TabIndex = 2;
            rbValidateNumber.TabStop = true;
            rbValidateNumber.Text = "Zahl/Jahr";
            ttControlInfo.SetToolTip(rbValidateNumber, "Es wird nach Verlassen des Feldes überprüft, ob das Feld eine gültige Zahl oder Jahr beinhaltet");
            rbValidateNumber.UseVisualStyleBackColor = true;
            // 
            // rbValidateNone
            // 
            rbValidateNone.AutoSize = true;
            rbValidateNone.Checked = true;
            rbValidateNone.Location = new System.Drawing.Point(93, 30);
            rbValidateNone.Name = "rbValidateNone";
            rbValidateNone.Size = new System.Drawing.Size(52, 17);
            rbValidateNone.TabIndex = 1;
            rbValidateNone.TabStop = true;
            rbValidateNone.Text = "Keine";
            ttControlInfo.SetToolTip(rbValidateNone, "Es gibt keine Validierung");
            rbValidateNone.UseVisualStyleBackColor = true;
            // 
            // lblValidate
            // 
            lblValidate.AutoSize = true;
            lblValidate.Location = new System.Drawing.Point(1, 32);
            lblValidate.Name = "lblValidate";
            lblValidate.Size = new System.Drawing.Size(59, 13);
            lblValidate.TabIndex = 0;
            lblValidate.Text = "Validierung";
            // 
            // pnlExtraListbox
            // 
            pnlExtraListbox.Controls.Add(txColorField);
            pnlExtraListbox.Controls.Add(label8);
            pnlExtraListbox.Controls.Add(label7);
            pnlExtraListbox.Controls.Add(label6);
            pnlExtraListbox.Controls.Add(label5);
            pnlExtraListbox.Controls.Add(btnIconEdit);
            pnlExtraListbox.Controls.Add(btnIconDelete);
            pnlExtraListbox.Controls.Add(btnIconAdd);
            pnlExtraListbox.Controls.Add(cbAlwaysSelected);
            pnlExtraListbox.Controls.Add(btnListDown);
            pnlExtraListbox.Controls.Add(btnListUp);
            pnlExtraListbox.Controls.Add(cbListtype);
            pnlExtraListbox.Controls.Add(lblListType);
            pnlExtraListbox.Controls.Add(btnListChange);
            pnlExtraListbox.Controls.Add(btnListAdd);
            pnlExtraListbox.Controls.Add(tbListTitle);
            pnlExtraListbox.Controls.Add(lblListTitle);
            pnlExtraListbox.Controls.Add(tbListFieldName);
            pnlExtraListbox.Controls.Add(lblListFieldName);
            pnlExtraListbox.Controls.Add(lbListboxItems);
            pnlExtraListbox.Location = new System.Drawing.Point(267, 248);
            pnlExtraListbox.Name = "pnlExtraListbox";
            pnlExtraListbox.Size = new System.Drawing.Size(327, 355);
            pnlExtraListbox.TabIndex = 15;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(9, 318);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(65, 13);
            label7.TabIndex = 22;
            label7.Text = "Icon-Delete:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(9, 292);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(52, 13);
            label6.TabIndex = 21;
            label6.Text = "Icon-Edit:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 270);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 13);
            label5.TabIndex = 20;
            label5.Text = "Icon-Add:";
            // 
            // btnIconEdit
            // 
            btnIconEdit.Location = new System.Drawing.Point(85, 292);
            btnIconEdit.Name = "btnIconEdit";
            btnIconEdit.Size = new System.Drawing.Size(159, 23);
            btnIconEdit.TabIndex = 19;
            btnIconEdit.Text = "IconEdit";
            ttControlInfo.SetToolTip(btnIconEdit, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
            btnIconEdit.UseVisualStyleBackColor = true;
            // 
            // btnIconDelete
            // 
            btnIconDelete.Location = new System.Drawing.Point(85, 316);
            btnIconDelete.Name = "btnIconDelete";
            btnIconDelete.Size = new System.Drawing.Size(159, 23);
            btnIconDelete.TabIndex = 18;
            btnIconDelete.Text = "IconDelete";
            ttControlInfo.SetToolTip(btnIconDelete, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
            btnIconDelete.UseVisualStyleBackColor = true;
            // 
            // btnIconAdd
            // 
            btnIconAdd.Location = new System.Drawing.Point(85, 265);
            btnIconAdd.Name = "btnIconAdd";
            btnIconAdd.Size = new System.Drawing.Size(159, 23);
            btnIconAdd.TabIndex = 17;
            btnIconAdd.Text = "IconAdd";
            ttControlInfo.SetToolTip(btnIconAdd, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
            btnIconAdd.UseVisualStyleBackColor = true;
            // 
            // cbAlwaysSelected
            // 
            cbAlwaysSelected.AutoSize = true;
            cbAlwaysSelected.Location = new System.Drawing.Point(12, 6);
            cbAlwaysSelected.Name = "cbAlwaysSelected";
            cbAlwaysSelected.Size = new System.Drawing.Size(134, 17);
            cbAlwaysSelected.TabIndex = 16;
            cbAlwaysSelected.Text = "Immer Item ausgewählt";
            ttControlInfo.SetToolTip(cbAlwaysSelected, "\"Always Selected\" --> es ist immer ein Datensatz der Liste aktiv");
            cbAlwaysSelected.UseVisualStyleBackColor = true;
            // 
            // btnListDown
            // 
            btnListDown.Location = new System.Drawing.Point(243, 185);
            btnListDown.Name = "btnListDown";
            btnListDown.Size = new System.Drawing.Size(34, 49);
            btnListDown.TabIndex = 15;
            btnListDown.Text = "↓";
            ttControlInfo.SetToolTip(btnListDown, "Verschiebt die gewählte Spalte um eine Position nach rechts");
            btnListDown.UseVisualStyleBackColor = true;
            btnListDown.Click += btnListDown_Click;
            // 
            // btnListUp
            // 
            btnListUp.Location = new System.Drawing.Point(243, 126);
            btnListUp.Name = "btnListUp";
            btnListUp.Size = new System.Drawing.Size(34, 49);
            btnListUp.TabIndex = 14;
            btnListUp.Text = "↑";
            ttControlInfo.SetToolTip(btnListUp, "Verschiebt die gewählte Spalte um eine Position nach links ");
            btnListUp.UseVisualStyleBackColor = true;
            btnListUp.Click += btnListUp_Click;
            // 
            // cbListtype
            // 
            cbListtype.DataSource = lbListboxItems.CustomTabOffsets;
            cbListtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbListtype.FormattingEnabled = true;
            cbListtype.Location = new System.Drawing.Point(42, 74);
            cbListtype.Name = "cbListtype";
            cbListtype.Size = new System.Drawing.Size(235, 21);
            cbListtype.TabIndex = 13;
            ttControlInfo.SetToolTip(cbListtype, "Text1 (StandardText), Text2 (Extra Text - bei Auswahl), Checkbox1 (StandardCheckbox), Checkbox2 ( Extra-Checkbox bei Auswahl)");
            // 
            // lbListboxItems
            // 
            lbListboxItems.FormattingEnabled = true;
            lbListboxItems.Location = new System.Drawing.Point(0, 126);
            lbListboxItems.Name = "lbListboxItems";
            lbListboxItems.Size = new System.Drawing.Size(244, 108);
            lbListboxItems.TabIndex = 0;
            lbListboxItems.SelectedIndexChanged += lbListboxItems_SelectedIndexChanged;
            // 
            // lblListType
            // 
            lblListType.AutoSize = true;
            lblListType.Location = new System.Drawing.Point(9, 77);
            lblListType.Name = "lblListType";
            lblListType.Size = new System.Drawing.Size(25, 13);
            lblListType.TabIndex = 12;
            lblListType.Text = "Typ";
            // 
            // btnListChange
            // 
            btnListChange.Enabled = false;
            btnListChange.Location = new System.Drawing.Point(117, 101);
            btnListChange.Name = "btnListChange";
            btnListChange.Size = new System.Drawing.Size(75, 23);
            btnListChange.TabIndex = 9;
            btnListChange.Text = "Ändern";
            btnListChange.UseVisualStyleBackColor = true;
            // 
            // btnListAdd
            // 
            btnListAdd.Enabled = false;
            btnListAdd.Location = new System.Drawing.Point(6, 101);
            btnListAdd.Name = "btnListAdd";
            btnListAdd.Size = new System.Drawing.Size(75, 23);
            btnListAdd.TabIndex = 8;
            btnListAdd.Text = "Hinzufügen";
            btnListAdd.UseVisualStyleBackColor = true;
            // 
            // tbListTitle
            // 
            tbListTitle.Location = new System.Drawing.Point(42, 51);
            tbListTitle.Name = "tbListTitle";
            tbListTitle.Size = new System.Drawing.Size(235, 20);
            tbListTitle.TabIndex = 7;
            ttControlInfo.SetToolTip(tbListTitle, "Text, so wie er als Titel angezeigt werden soll");
            // 
            // lblListTitle
            // 
            lblListTitle.AutoSize = true;
            lblListTitle.Location = new System.Drawing.Point(9, 54);
            lblListTitle.Name = "lblListTitle";
            lblListTitle.Size = new System.Drawing.Size(27, 13);
            lblListTitle.TabIndex = 6;
            lblListTitle.Text = "Titel";
            // 
            // tbListFieldName
            // 
            tbListFieldName.Location = new System.Drawing.Point(85, 29);
            tbListFieldName.Name = "tbListFieldName";
            tbListFieldName.Size = new System.Drawing.Size(192, 20);
            tbListFieldName.TabIndex = 5;
            ttControlInfo.SetToolTip(tbListFieldName, "die Listobjekte müssen eine Property besitzen, die so heißt");
            tbListFieldName.TextChanged += tbListFieldName_TextChanged;
            // 
            // lblListFieldName
            // 
            lblListFieldName.AutoSize = true;
            lblListFieldName.Location = new System.Drawing.Point(9, 32);
            lblListFieldName.Name = "lblListFieldName";
            lblListFieldName.Size = new System.Drawing.Size(70, 13);
            lblListFieldName.TabIndex = 4;
            lblListFieldName.Text = "Db-Feldname";
            // 
            // pnlExtraTab
            // 
            pnlExtraTab.Controls.Add(btnIconSearch);
            pnlExtraTab.Controls.Add(lblIcon);
            pnlExtraTab.Location = new System.Drawing.Point(12, 250);
            pnlExtraTab.Name = "pnlExtraTab";
            pnlExtraTab.Size = new System.Drawing.Size(195, 49);
            pnlExtraTab.TabIndex = 21;
            // 
            // btnIconSearch
            // 
            btnIconSearch.Location = new System.Drawing.Point(0, 23);
            btnIconSearch.Name = "btnIconSearch";
            btnIconSearch.Size = new System.Drawing.Size(165, 23);
            btnIconSearch.TabIndex = 2;
            btnIconSearch.Text = "Auswahl";
            ttControlInfo.SetToolTip(btnIconSearch, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
            btnIconSearch.UseVisualStyleBackColor = true;
            // 
            // lblIcon
            // 
            lblIcon.AutoSize = true;
            lblIcon.Location = new System.Drawing.Point(3, 6);
            lblIcon.Name = "lblIcon";
            lblIcon.Size = new System.Drawing.Size(59, 13);
            lblIcon.TabIndex = 0;
            lblIcon.Text = "Icon-Name";
            // 
            // pnlExtraImage
            // 
            pnlExtraImage.Controls.Add(rbImagePicture);
            pnlExtraImage.Controls.Add(rbImageSignature);
            pnlExtraImage.Controls.Add(label3);
            pnlExtraImage.Location = new System.Drawing.Point(817, 455);
            pnlExtraImage.Name = "pnlExtraImage";
            pnlExtraImage.Size = new System.Drawing.Size(195, 48);
            pnlExtraImage.TabIndex = 22;
            // 
            // rbImagePicture
            // 
            rbImagePicture.AutoSize = true;
            rbImagePicture.Checked = true;
            rbImagePicture.Location = new System.Drawing.Point(6, 4);
            rbImagePicture.Name = "rbImagePicture";
            rbImagePicture.Size = new System.Drawing.Size(42, 17);
            rbImagePicture.TabIndex = 5;
            rbImagePicture.TabStop = true;
            rbImagePicture.Text = "Bild";
            ttControlInfo.SetToolTip(rbImagePicture, "Falls ein Bild eingefügt werden soll");
            rbImagePicture.UseVisualStyleBackColor = true;
            // 
            // rbImageSignature
            // 
            rbImageSignature.AutoSize = true;
            rbImageSignature.Location = new System.Drawing.Point(54, 4);
            rbImageSignature.Name = "rbImageSignature";
            rbImageSignature.Size = new System.Drawing.Size(79, 17);
            rbImageSignature.TabIndex = 4;
            rbImageSignature.Text = "Unterschrift";
            ttControlInfo.SetToolTip(rbImageSignature, "Fall eine Zeichenfläche für eine Unterschrift eingefügt werden soll");
            rbImageSignature.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(0, 13);
            label3.TabIndex = 3;
            // 
            // pnlExtraGroup
            // 
            pnlExtraGroup.Controls.Add(cbMiniGroup);
            pnlExtraGroup.Controls.Add(cbNotCollapsed);
            pnlExtraGroup.Location = new System.Drawing.Point(12, 115);
            pnlExtraGroup.Name = "pnlExtraGroup";
            pnlExtraGroup.Size = new System.Drawing.Size(195, 99);
            pnlExtraGroup.TabIndex = 20;
            // 
            // cbMiniGroup
            // 
            cbMiniGroup.AutoSize = true;
            cbMiniGroup.Location = new System.Drawing.Point(60, 4);
            cbMiniGroup.Name = "cbMiniGroup";
            cbMiniGroup.Size = new System.Drawing.Size(78, 17);
            cbMiniGroup.TabIndex = 1;
            cbMiniGroup.Text = "Minigruppe";
            ttControlInfo.SetToolTip(cbMiniGroup, "Die Gruppe besitzt dann keinen Button zum Aufklappen und die inneren Controls sind näher zusammen");
            cbMiniGroup.UseVisualStyleBackColor = true;
            // 
            // cbNotCollapsed
            // 
            cbNotCollapsed.AutoSize = true;
            cbNotCollapsed.Location = new System.Drawing.Point(60, 27);
            cbNotCollapsed.Name = "cbNotCollapsed";
            cbNotCollapsed.Size = new System.Drawing.Size(83, 17);
            cbNotCollapsed.TabIndex = 0;
            cbNotCollapsed.Text = "Aufgeklappt";
            ttControlInfo.SetToolTip(cbNotCollapsed, "Legt fest ob die Gruppe schon zu Beginn aufgeklappt ist");
            cbNotCollapsed.UseVisualStyleBackColor = true;
            // 
            // pnlExtraButton
            // 
            pnlExtraButton.Controls.Add(btnIconSearchBtn);
            pnlExtraButton.Controls.Add(lblIconBtn);
            pnlExtraButton.Location = new System.Drawing.Point(12, 336);
            pnlExtraButton.Name = "pnlExtraButton";
            pnlExtraButton.Size = new System.Drawing.Size(195, 52);
            pnlExtraButton.TabIndex = 22;
            // 
            // btnIconSearchBtn
            // 
            btnIconSearchBtn.Location = new System.Drawing.Point(3, 22);
            btnIconSearchBtn.Name = "btnIconSearchBtn";
            btnIconSearchBtn.Size = new System.Drawing.Size(162, 23);
            btnIconSearchBtn.TabIndex = 2;
            btnIconSearchBtn.Text = "Auswahl";
            ttControlInfo.SetToolTip(btnIconSearchBtn, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
            btnIconSearchBtn.UseVisualStyleBackColor = true;
            // 
            // lblIconBtn
            // 
            lblIconBtn.AutoSize = true;
            lblIconBtn.Location = new System.Drawing.Point(3, 6);
            lblIconBtn.Name = "lblIconBtn";
            lblIconBtn.Size = new System.Drawing.Size(59, 13);
            lblIconBtn.TabIndex = 0;
            lblIconBtn.Text = "Icon-Name";
            // 
            // txColorField
            // 
            txColorField.Location = new System.Drawing.Point(85, 240);
            txColorField.Name = "txColorField";
            txColorField.Size = new System.Drawing.Size(159, 20);
            txColorField.TabIndex = 24;
            ttControlInfo.SetToolTip(txColorField, "Boolean-Feld, das (wenn True) die Farbe der Zeile umstellt");
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(9, 243);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(59, 13);
            label8.TabIndex = 23;
            label8.Text = "Color-Field:";
            // 
            // ExtraPanels
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1302, 658);
            Controls.Add(pnlExtraButton);
            Controls.Add(pnlExtraGroup);
            Controls.Add(pnlExtraImage);
            Controls.Add(pnlExtraTab);
            Controls.Add(pnlExtraListbox);
            Controls.Add(pnlExtraTextbox);
            Controls.Add(pnlExtraCombobox);
            Controls.Add(pnlExtraProperty);
            Controls.Add(pnlExtraProperties);
            Controls.Add(pnlExtraRadiobuttons);
            Controls.Add(pnlExtraCheckbox);
            Name = "ExtraPanels";
            Text = "ExtraPanels";
            pnlExtraCheckbox.ResumeLayout(false);
            pnlExtraCheckbox.PerformLayout();
            pnlExtraRadiobuttons.ResumeLayout(false);
            pnlExtraRadiobuttons.PerformLayout();
            pnlExtraProperties.ResumeLayout(false);
            pnlExtraProperty.ResumeLayout(false);
            pnlExtraProperty.PerformLayout();
            pnlExtraCombobox.ResumeLayout(false);
            pnlExtraCombobox.PerformLayout();
            pnlExtraTextbox.ResumeLayout(false);
            pnlExtraTextbox.PerformLayout();
            pnlValidateText.ResumeLayout(false);
            pnlValidateText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudRowCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudMaxLength).EndInit();
            pnlValidateNumber.ResumeLayout(false);
            pnlValidateNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudMaxValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudMinValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudDigits).EndInit();
            pnlValidateDateTime.ResumeLayout(false);
            pnlValidateDateTime.PerformLayout();
            pnlExtraListbox.ResumeLayout(false);
            pnlExtraListbox.PerformLayout();
            pnlExtraTab.ResumeLayout(false);
            pnlExtraTab.PerformLayout();
            pnlExtraImage.ResumeLayout(false);
            pnlExtraImage.PerformLayout();
            pnlExtraGroup.ResumeLayout(false);
            pnlExtraGroup.PerformLayout();
            pnlExtraButton.ResumeLayout(false);
            pnlExtraButton.PerformLayout();
            ResumeLayout(false);
        }
    }
}
