/*
 * Shows a list of records as a DataGridView with a row of add, edit, delete and action buttons
 * above it, and runs form script functions when the user or a script works with the list. The rows
 * come from an IRecordList wrapped in an EditList. DoOn registers a script function for each
 * injection type by storing its name and wiring a button click or grid event. Most of those
 * handlers later put the list or the current record into the script data's ExchangeObject and run
 * the function. Changes raised by the EditList go to OnDataChange listeners first, and then
 * DoOnRefresh rebinds the grid, reruns load and refreshes the mandatory state. Boolean guard flags
 * make nested or reentrant calls return early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraneRa;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View.Properties;
using ScriptEngine;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.PlattformExtensions;

namespace PDF.View.ParserControls
{
    /// <summary>
    /// Both Value and Items read the EditList's Source, and setting either one replaces the whole
    /// data source through SetDataSource.
    /// </summary>
    public class UniListBox : UniBaseControl, IParserListBoxControl
    {
        /// <summary>
        /// Event to handle external listeners of changes. DataGridView generates events for changes in a client based
        /// way (Direct change of data in the DataGridView by the user). Additional changes must be applied as a result
        /// of a RecalcDataSource.
        /// </summary>
        public event DataChangeEventHandler OnDataChange;

        /// <summary>
        /// Data item representing the list entries.
        /// </summary>
        private EditList? items;

        /// <summary>
        /// Name of the script function run by ExecuteAdd. It is set only when DoOnAdd receives a
        /// non-empty name, and the same holds for the other function-name fields below.
        /// </summary>
        private string addFunction;

        private string editFunction;

        private string deleteFunction;

        /// <summary>
        /// The handler added in DoOnChange reads this field each time it fires, so a later
        /// DoOnChange call also changes the function that earlier handlers run.
        /// </summary>
        private string changeFunction;

        private string actionFunction;

        private string selectFunction;
        /// <summary>
        /// Run by ExecuteEof when NEXT moves past the last row or PREV moves before the first. It
        /// is only stored and is never wired to a grid event.
        /// </summary>
        private string eofFunction;

        /// <summary>
        /// checkFunction and uncheckFunction serve columns of type CHECKBOX; check2Function and
        /// uncheck2Function serve CHECKBOX2 columns.
        /// </summary>
        private string checkFunction;

        private string uncheckFunction;

        private string check2Function;

        private string uncheck2Function;

        private string initFunction;

        /// <summary>
        /// When set, HasValue runs this function over every item instead of just counting the rows.
        /// </summary>
        private string checkMandatoryFunction;

        /// <summary>
        /// DoOnCheck can be called once for each of the four check types, and this flag keeps the
        /// grid handlers from being attached more than once.
        /// </summary>
        private bool checkAssigned = false;

        /// <summary>
        /// Shared by ExecuteInit and ExecuteCheckMandatory. While either one is looping over the
        /// items, the other returns early, and ExecuteCheckMandatory then reports true.
        /// </summary>
        private bool isInInit = false;
        /// <summary>
        /// Set while the select or eof script runs. DoOnRefresh also returns early while it is set,
        /// so a data change made by a select script does not rebind the grid in the middle of the
        /// selection.
        /// </summary>
        private bool isInSelect = false;

        /// <summary>
        /// Raised by the SelectedIndex setter while it moves CurrentCell, so the SelectionChanged
        /// events caused by that move do not run the select script. The flag is cleared before the
        /// row's Selected is set to true.
        /// </summary>
        private bool waitForSelectionChange;

        /// <summary>
        /// The internal DataGridView
        /// </summary>
        protected readonly DataGridView Dg;

        /// <summary>
        /// The buttons are created in GetListButtons during construction, so they already exist
        /// when the DoOn registrations hide them or attach click handlers.
        /// </summary>
        private Button btnAdd;

        private Button btnEdit;

        private Button btnDelete;

        private Button btnAction;

        /// <summary>
        /// When true, DoOnRefresh selects row 0 whenever no row is current after binding.
        /// </summary>
        private bool alwaysSelected;

        /// <summary>
        /// isInAdd, isInEdit, isInDelete and isInCheck stop the matching Execute method from
        /// starting again while it is already running.
        /// </summary>
        private bool isInAdd;

        private bool isInEdit;

        private bool isInDelete;

        private bool isInCheck;

        /// <summary>
        /// The button row is added first and a break follows, so the buttons sit above the grid. A
        /// FieldWidth of 0 gives the grid FormFormular.MaxControlWidth; for example, 0 uses the
        /// maximum width and 300 uses 300.
        /// </summary>
        public UniListBox(ListBoxFormField field, IFlowContainer container, string path) : base(field, container)
        {
            AdjustSubControl(GetListButtons());
            MakeBreak();

            Dg = new DataGridView
            {
                AutoSize = false,
                Padding = new Padding(0),
                Margin = new Padding(0),
                Dock = DockStyle.None,
                Height = 230,
                Width = FieldWidth == 0 ? FormFormular.MaxControlWidth : FieldWidth
            };
            SetSpecialControl(Dg);

            // Columns are defined here before any data is bound. DefineGridColumns turns off
            // AutoGenerateColumns, so binding adds no extra columns.
            Editable = false;
            alwaysSelected = field.AlwaysSelected;

            DefineGridColumns(field.ListFields);

            // Commits each edit at once, so a checkbox toggle reaches the bound record and raises
            // CellValueChanged without leaving the cell. A text cell is then put back into edit
            // mode with the caret at the end of its text, so typing can continue after each
            // commit.
            Dg.CurrentCellDirtyStateChanged += (sender, args) =>
            {
                Dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
                if (Dg.CurrentCell == null)
                {
                    return;
                }
                if (Dg.CurrentCell.EditType != typeof(DataGridViewTextBoxEditingControl))
                {
                    return;
                }
                Dg.BeginEdit(false);
                var ctr = (TextBox)Dg.EditingControl;
                ctr.SelectionStart = ctr.Text.Length;
            };

            // Every cell format request is passed to MHWinFormExtensions.ExtractDataPropertyName,
            // which supplies the displayed values.
            Dg.CellFormatting += (sender, args) =>
            {
                MHWinFormExtensions.ExtractDataPropertyName(sender, args);
            };


            Dg.ReadOnly = field.ReadOnly;
            AdjustSubControl(Dg);

            // Icon names are resolved against the given path. They are loaded onto the buttons
            // only later, when the matching script function is registered.
            if (field.IconEdit != null)
            {
                IconEdit = Path.Combine(path, field.IconEdit);
            }

            if (field.IconAdd != null)
            {
                IconAdd = Path.Combine(path, field.IconAdd);
            }

            if (field.IconDelete != null)
            {
                IconDelete = Path.Combine(path, field.IconDelete);
            }

            this.ColorField = field.ColorField;

            // Handle view of already finished records.
            if (!string.IsNullOrEmpty(field.ColorField))
            {
                // Color formatting is attached only when a ColorField is configured, so grids
                // without one skip the per-cell lookup.
                Dg.CellFormatting += GridCellFormatForColor;
            }
        }

        /// <summary>
        /// Header cells (negative row or column index) and rows whose bound item is not an IRecBase
        /// are left alone. A row is painted Aquamarine only when its ColorField value is the
        /// boolean true; false, null or a string such as "true" keep the default color.
        /// </summary>
        void GridCellFormatForColor(object sender, DataGridViewCellFormattingEventArgs args)
        {
            if (args.ColumnIndex < 0 || args.RowIndex < 0)
            {
                return;
            }

            var data = Dg.Rows[args.RowIndex].DataBoundItem as IRecBase;
            if (data == null)
            {
                return;
            }

            var val = data.GetValue(ColorField);
            if (val is bool b && b)
            {
                args.CellStyle.BackColor = Color.Aquamarine;
            }
        }

        public override FieldType FieldType => FieldType.LISTBOX;

        public bool Editable { get; set; }

        /// <summary>
        /// The selected item
        /// </summary>
        public object? SelectedItem => Dg.CurrentRow?.DataBoundItem;

        /// <summary>
        /// The index of the selected list entry.
        /// </summary>
        public int SelectedIndex
        {
            // Gives -1 when there is no grid or no current row.
            get => Dg?.CurrentRow?.Index ?? -1;
            set
            {
                // Out-of-range values are ignored without error; for example, setting 5 on a grid
                // with 3 rows leaves the selection as it was.
                if (value < Dg.RowCount && value >= 0)
                {
                    waitForSelectionChange = true;
                    Dg.ClearSelection();
                    Dg.CurrentCell = Dg.Rows[value].Cells[0];
                    waitForSelectionChange = false;
                    Dg.Rows[value].Selected = true;
                }
            }
        }

        public string? ColorField { get; set; }
        public string? IconAdd { get; set; }
        public string? IconEdit { get; set; }
        public string? IconDelete { get; set; }
        public IList? Items
        {
            get => items?.Source;
            // A value that is not an IRecordList arrives at SetDataSource as null.
            set => SetDataSource(value as IRecordList);
        }

        public override bool HasValue
        {
            get
            {
                // With a mandatory-check function, the result is the outcome of the scripts.
                // Without one, the list counts as filled only when Src exists and holds at least
                // one entry.
                if (!string.IsNullOrEmpty(checkMandatoryFunction))
                {
                    return ExecuteCheckMandatory();
                }

                return items?.Src != null && items.Src.Count > 0;
            }
        }

        public override object? Value
        {
            get { return Items; }
            set
            {
                try
                {
                    // Exceptions from rebinding are added to the ErrorList singleton with TASKSTOP
                    // status and are not passed on to the caller.
                    SetDataSource(value as IRecordList);
                }
                catch (Exception e)
                {
                    SingletonProvider<ErrorList>.Instance.Add(e, DalnoNor.MessageStatus.TASKSTOP);
                }
            }
        }

        /// <summary>
        /// Gives null when the selected row is not bound to a DataItem.
        /// </summary>
        public IRec? SelectedRecord => (this.SelectedItem as DataItem)?.Rec;

        /// <summary>
        /// To be able to set updated data from the outside into the control. Although inside we work with IRecordList we
        /// want to be able to use a BindingList in this place as well.
        /// </summary>
        /// <param name="dataSource">Data to be displayed inside the list</param>
        public virtual void SetDataSource(IRecordList? dataSource)
        {
            items = new EditList(dataSource);
            items.OnDataChange += ItemsOnDataChange;

            DoOnRefresh();

            if (!string.IsNullOrEmpty(initFunction))
            {
                ExecuteInit();
            }

            InitDg();
        }

        /// <summary>
        /// Keeps the current EditList and repeats only the refresh and init steps; the grid layout
        /// is not applied again.
        /// </summary>
        public void RecalcDataSource()
        {
            DoOnRefresh();

            if (!string.IsNullOrEmpty(initFunction))
            {
                ExecuteInit();
            }
        }

        /// <summary>
        /// Returns early during a select script or while loading. Setting DataSource to null first
        /// forces the grid to rebind, and an empty list leaves the grid unbound. After that,
        /// auto-selection, the load script and the mandatory refresh run in that order.
        /// </summary>
        private void DoOnRefresh()
        {
            if (isInSelect || IsInLoad)
            {
                return;
            }

            Dg.DataSource = null;
            if (this.Items.Count > 0)
            {
                Dg.DataSource = this.Items;
            }

            if (alwaysSelected && this.SelectedIndex < 0)
            {
                this.SelectedIndex = 0;
            }

            ExecuteLoad();
            this.MandatoryListener?.RefreshMandatory(this.RequiresValue);
            ChangeMandatoryColor();
        }

        /// <summary>
        /// The base handling runs first. ONLOAD leads to the init registration, and the four check
        /// types share DoOnCheck, with two flags telling check from uncheck and the first checkbox
        /// set from the second.
        /// </summary>
        public override void DoOn(INJECTIONTYPE itype, ScriptExecuter? se, IScriptData? data, string? function)
        {
            base.DoOn(itype, se, data, function);
            switch (itype)
            {
                case INJECTIONTYPE.ONLOAD /* onInit */:
                    DoOnInit(se, data, function);
                    break;
                case INJECTIONTYPE.ONADD /* onAdd */:
                    DoOnAdd(se, data, function);
                    break;
                case INJECTIONTYPE.ONEDIT /* onEdit */:
                    DoOnEdit(se, data, function);
                    break;
                case INJECTIONTYPE.ONDELETE /* onDelete */:
                    DoOnDelete(se, data, function);
                    break;
                case INJECTIONTYPE.ONACTION /* onAction */:
                    DoOnAction(se, data, function);
                    break;
                case INJECTIONTYPE.ONSELECT /* onSelect */:
                    DoOnSelect(se, data, function);
                    break;
                case INJECTIONTYPE.ONEOF /* onEof */:
                    DoOnEof(se, data, function);
                    break;
                case INJECTIONTYPE.ONCHECK /* onCheck */:
                case INJECTIONTYPE.ONCHECK2 /* onCheck */:
                    DoOnCheck(se, data, function, true, itype == INJECTIONTYPE.ONCHECK2);
                    break;
                case INJECTIONTYPE.ONUNCHECK /* onUncheck */:
                case INJECTIONTYPE.ONUNCHECK2 /* onUncheck */:
                    DoOnCheck(se, data, function, false, itype == INJECTIONTYPE.ONUNCHECK2);
                    break;
                case INJECTIONTYPE.ONCHECKMANDATORY:
                    DoOnCheckMandatory(se, data, function);
                    break;
            }
        }

        public override void DetachEvents()
        {
            base.DetachEvents();

            // Clearing the event also drops the change-script handler added by DoOnChange.
            OnDataChange = null;

            return;
        }

        /// <summary>
        /// Handles the change of data. If a listener is assigned, simply forwards the event.
        /// </summary>
        protected override void DoOnChange(ScriptExecuter? se, string? function)
        {
            // The base class throws away the external script handling -> check for invalid parameters here.
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            // Each call adds one more handler, so calling it twice runs the change function twice
            // for every change.
            changeFunction = function;
            OnDataChange += (sender, e) =>
            {
                ControlFunctionHandler.ExecuteScriptFunction(se ?? CurrentScriptExecuter, changeFunction, e.Parameter, INJECTIONTYPE.ONCHANGE);
            };
        }

        /// <summary>
        /// Implements the add operation.
        /// </summary>
        private void DoOnAdd(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function. In that case, the button has to be made invisible.
            if (string.IsNullOrEmpty(function))
            {
                // With no function the button is hidden. Each call with a function adds another
                // Click handler, so registering twice runs the add script twice per click.
                SetVisible(btnAdd, false);
                return;
            }

            addFunction = function;
            btnAdd.Click += (c, e) =>
            {
                // A null executer captured at registration falls back to CurrentScriptExecuter at
                // the time of the click.
                ExecuteAdd(se ?? CurrentScriptExecuter, data, null);
                return;
            };

            // The default icon is replaced only when IconAdd was given in the field definition.
            LoadImage(btnAdd, IconAdd);
        }

        /// <summary>
        /// Implements the edit operation.
        /// </summary>
        private void DoOnEdit(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function. In that case, the button has to be made invisible.
            if (string.IsNullOrEmpty(function))
            {
                SetVisible(btnEdit, false);
                return;
            }

            editFunction = function;
            btnEdit.Click += (c, e) =>
            {
                ExecuteEdit(se ?? CurrentScriptExecuter, data);
                return;
            };

            LoadImage(btnEdit, IconEdit);
        }

        /// <summary>
        /// Implements the delete operation.
        /// </summary>
        private void DoOnDelete(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function. In that case, the button has to be made invisible.
            if (string.IsNullOrEmpty(function))
            {
                SetVisible(btnDelete, false);
                return;
            }

            deleteFunction = function;
            btnDelete.Click += (c, e) =>
            {
                ExecuteDelete(se ?? CurrentScriptExecuter, data);
                return;
            };

            LoadImage(btnDelete, IconDelete);
        }

        /// <summary>
        /// Implements the action operation.
        /// </summary>
        private void DoOnAction(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function. In that case, the button has to be made invisible.
            if (string.IsNullOrEmpty(function))
            {
                SetVisible(btnAction, false);
                return;
            }

            // Unlike add, edit and delete, the action button keeps its default icon.
            actionFunction = function;
            btnAction.Click += (c, e) =>
            {
                ExecuteAction(se ?? CurrentScriptExecuter, data);
                return;
            };
        }

        /// <summary>
        /// Implements the init operation.
        /// </summary>
        private void DoOnInit(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function.
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            // Stores the function for later SetDataSource and RecalcDataSource calls and runs it
            // at once over any items already present.
            initFunction = function;
            ExecuteInit();
        }

        /// <summary>
        /// Implements the select operation.
        /// </summary>
        private void DoOnSelect(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function.
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            selectFunction = function;
            // Every grid SelectionChanged, including ones caused by rebinding, goes to
            // ExecuteSelect, which applies its own guards.
            Dg.SelectionChanged += (c, e) =>
            {
                ExecuteSelect(se, data);
            };
        }

        /// <summary>
        /// Implements the eof operation.
        /// </summary>
        private void DoOnEof(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function.
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            // Only stored; it runs from ExecuteNext when navigation reaches either end of the
            // list.
            eofFunction = function;
        }

        /// <summary>
        /// Implements the check operation.
        /// </summary>
        private void DoOnCheck(ScriptExecuter? se, IScriptData? data, string? function, bool check, bool isCb2)
        {
            // Handle a non existing function.
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            if (isCb2)
            {
                if (check)
                {
                    check2Function = function;
                }
                else
                {
                    uncheck2Function = function;
                }
            }
            else
            {
                if (check)
                {
                    checkFunction = function;
                }
                else
                {
                    uncheckFunction = function;
                }
            }

            // Because of checkAssigned, the grid handlers keep the executer and data of the first
            // check registration. Later calls only update the function names.
            AssignCheckedHandler(se ?? CurrentScriptExecuter, data);
        }

        /// <summary>
        /// Implements the execution of check result on mandatory.
        /// </summary>
        private void DoOnCheckMandatory(ScriptExecuter? se, IScriptData? data, string? function)
        {
            // Handle a non existing function.
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            checkMandatoryFunction = function;
            // Refreshes at once so the new mandatory rule is applied to the mandatory state and
            // color.
            DoOnRefresh();
        }

        /// <summary>
        /// The first entry is a command word, compared without regard to case. The remaining
        /// entries become string arguments, with null entries kept as null. For example, ["DELETE",
        /// "ID=7"] gives the arguments ["ID=7"]. Commands not matched here go to the base class.
        /// </summary>
        public override void HandleAction(IList<object> parameter)
        {
            var arguments = new List<string>();
            foreach (var p in parameter.Skip(1))
            {
                arguments.Add(p == null ? null : p.ToString());
            }

            // EXECUTE needs at least two entries and runs the second one through the current
            // executer with this control. With only one entry it falls through to the other
            // checks.
            if (parameter.Count >= 2)
            {
                if ("EXECUTE".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    CurrentScriptExecuter.Execute(parameter[1].ToString(), this);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("ADD".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteAdd(CurrentScriptExecuter, CurrentScriptData, arguments);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("DELETE".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteDelete(CurrentScriptExecuter, CurrentScriptData, arguments);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("EDIT".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteEdit(CurrentScriptExecuter, CurrentScriptData, arguments);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("ACTION".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteAction(CurrentScriptExecuter, CurrentScriptData);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("CHECK".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    // The check commands run the stored function directly with no record as
                    // parameter and without changing any checkbox.
                    ControlFunctionHandler.ExecuteScriptFunction(this.CurrentScriptExecuter, checkFunction, null, INJECTIONTYPE.ONCHECK);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("UNCHECK".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ControlFunctionHandler.ExecuteScriptFunction(this.CurrentScriptExecuter, uncheckFunction, null, INJECTIONTYPE.ONUNCHECK);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("CHECK2".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ControlFunctionHandler.ExecuteScriptFunction(this.CurrentScriptExecuter, check2Function, null, INJECTIONTYPE.ONCHECK2);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("UNCHECK2".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ControlFunctionHandler.ExecuteScriptFunction(this.CurrentScriptExecuter, uncheck2Function, null, INJECTIONTYPE.ONUNCHECK2);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                // arbitrary script command => call function Load again for this listbox.
                if ("LOAD".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteLoad();
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                // arbitrary script command => call function Next for this listbox.
                if ("NEXT".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteNext(true);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                // arbitrary script command => call function Prev for this listbox.
                if ("PREV".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteNext(false);
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("LOCATE".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    // LOCATE passes every value after the command word to the EditList's Locate.
                    ExecuteLocate(parameter.ToArray().SubArray(1, parameter.Count - 1));
                    return;
                }
            }

            if (parameter.Count >= 1)
            {
                if ("WRITE".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    ExecuteWrite(parameter[1]);
                    return;
                }
            }

            // default section-> if nothing else was executed
            base.HandleAction(parameter);
        }

        /// <summary>
        /// A parameter that is not an IRecBase reaches Write as null, and nothing happens when no
        /// EditList exists.
        /// </summary>
        private void ExecuteWrite(object parameter)
        {
            var record = parameter as IRecBase;
            items?.Write(record);
        }

        /// <summary>
        /// The action result is reset to null first, so a failed locate reports null. A hit selects
        /// the row and reports the item at that index.
        /// </summary>
        private void ExecuteLocate(object[] parameter)
        {
            SetActionResult(null);
            var index = items.Locate(parameter);
            if (index >= 0)
            {
                this.SelectedIndex = index;
                // Only if locate was successful -> report back the record(s).
                SetActionResult(Items[this.SelectedIndex]);
            }
        }

        /// <summary>
        /// Reports whether the selection moved. For example, with 3 rows and index 2, NEXT runs the
        /// eof script, the index stays 2, and the result is false; from index 1 it moves to 2 and
        /// gives true. With no current row (-1), NEXT selects row 0 and PREV runs the eof script.
        /// An empty list reports false and runs nothing.
        /// </summary>
        private void ExecuteNext(bool nextRecord)
        {
            SetActionResult(false);
            if (this.Items.Count == 0)
            {
                return;
            }

            var oldVal = SelectedIndex;
            if (nextRecord)
            {
                if (SelectedIndex < Items.Count - 1)
                {
                    this.SelectedIndex++;
                }
                else
                {
                    ExecuteEof(CurrentScriptExecuter, CurrentScriptData);
                }
            }
            else
            {
                if (SelectedIndex > 0)
                {
                    this.SelectedIndex--;
                }
                else
                {
                    ExecuteEof(CurrentScriptExecuter, CurrentScriptData);
                }
            }

            var retVal = oldVal != this.SelectedIndex;
            SetActionResult(retVal);
        }

        /// <summary>
        /// Returns true without running scripts when already inside an init or check loop, when
        /// there are no items or when there is no script data. Otherwise each item is put in
        /// ExchangeObject and the function runs for it. The first item whose RESULT is the boolean
        /// false ends the check with false; a missing or non-boolean RESULT counts as passing.
        /// </summary>
        private bool ExecuteCheckMandatory()
        {
            if (isInInit)
            {
                return true;
            }

            try
            {
                if (this.Items == null)
                {
                    return true;
                }

                if (this.CurrentScriptData == null)
                {
                    return true;
                }

                isInInit = true;
                foreach (var e in Items)
                {
                    this.CurrentScriptData.ExchangeObject = e;
                    var retVals = CurrentScriptExecuter.Execute(checkMandatoryFunction, e as IRecBase);
                    if (retVals.TryGetValue("RESULT", out var retVal))
                    {
                        if (retVal is bool boolVal && !boolVal)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            finally
            {
                isInInit = false;
            }
        }

        private void ExecuteSelect(ScriptExecuter? se, IScriptData? data)
        {
            if (isInSelect)
            {
                return;
            }

            try
            {
                // The flag is set before the waitForSelectionChange test, so the finally block
                // that clears it runs on every path.
                isInSelect = true;
                if (waitForSelectionChange)
                {
                    return;
                }

                // The script gets the whole EditList through ExchangeObject and the selected
                // record, or null, as its parameter.
                data.ExchangeObject = this.items;
                ControlFunctionHandler.ExecuteScriptFunction(se ?? CurrentScriptExecuter, this.selectFunction, this.SelectedItem as IRecBase, INJECTIONTYPE.ONSELECT);
            }
            finally
            {
                isInSelect = false;
            }

            return;
        }

        /// <summary>
        /// Uses the same guards and the same isInSelect flag as ExecuteSelect, so the eof and
        /// select scripts cannot nest inside each other.
        /// </summary>
        private void ExecuteEof(ScriptExecuter? se, IScriptData? data)
        {
            if (isInSelect)
            {
                return;
            }

            try
            {
                isInSelect = true;
                if (waitForSelectionChange)
                {
                    return;
                }

                data.ExchangeObject = this.items;
                ControlFunctionHandler.ExecuteScriptFunction(se ?? CurrentScriptExecuter, this.eofFunction, this.SelectedItem as IRecBase, INJECTIONTYPE.ONEOF);
            }
            finally
            {
                isInSelect = false;
            }

            return;
        }

        /// <summary>
        /// Forwards an internal data change event via the OnDataChange event to the upper layer.
        /// </summary>
        private void InvokeDataChange(DataChangeEventArgs e)
        {
            this.OnDataChange?.Invoke(this, e);
        }

        /// <summary>
        /// Helper function to set visibility state of the buttons.
        /// </summary>
        private void SetVisible(Button btn, bool visible)
        {
            btn.Visible = visible;
        }

        /// <summary>
        /// Does nothing when the path is empty or the button is missing.
        /// </summary>
        private void LoadImage(Button btn, string? path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            if (btn == null)
            {
                return;
            }

            // The image is copied into a new Bitmap while the file stream is still open, so the
            // copy no longer depends on it.
            using (Stream stream = File.OpenRead(path))
            using (Image img = Image.FromStream(stream))
            {
                btn.Image = new Bitmap(img);
            }
        }

        /// <summary>
        /// Executes the add functionality
        /// </summary>
        private void ExecuteAdd(ScriptExecuter se, IScriptData data, IList<string?>? param)
        {
            try
            {
                if (isInAdd)
                {
                    return;
                }

                SingletonProvider<GlobalContentHolder>.Instance.ResultListener = this;

                isInAdd = true;
                items.Insert(param);
                data.ExchangeObject = this.items;
                ControlFunctionHandler.ExecuteScriptFunction(se, addFunction, param, INJECTIONTYPE.ONADD);
            }
            finally
            {
                isInAdd = false;
            }
        }

        /// <summary>
        /// Executes the edit functionality
        /// </summary>
        private void ExecuteEdit(ScriptExecuter? se, IScriptData? data, IList<string?>? param = null)
        {
            try
            {
                if (isInEdit)
                {
                    return;
                }

                SingletonProvider<GlobalContentHolder>.Instance.ResultListener = this;

                isInEdit = true;

                var rec = Dg.CurrentRow?.DataBoundItem as IRecBase;
                items.Edit(rec);
                if (data != null)
                {
                    data.ExchangeObject = this.items;
                }

                if (se != null)
                {
                    ControlFunctionHandler.ExecuteScriptFunction(se, editFunction, rec, INJECTIONTYPE.ONEDIT);
                }
            }
            finally
            {
                isInEdit = false;
            }
        }

        /// <summary>
        /// Executes the delete functionality
        /// </summary>
        private void ExecuteDelete(ScriptExecuter? se, IScriptData? data, IList<string?>? param = null)
        {
            try
            {
                if (isInDelete)
                {
                    return;
                }
                isInDelete = true;

                IRecBase? rec = null;
                if (param == null || param.Count == 0)
                {
                    rec = Dg.CurrentRow?.DataBoundItem as IRecBase;
                    items.Delete(rec);
                }
                else
                {
                    var strs = param[0].Split('=');
                    if (strs.Length > 1)
                    {
                        rec = items.Source.LocateStr(strs[0], strs[1]);
                        items.Delete(rec);
                    }
                }

                data.ExchangeObject = this.items;
                ControlFunctionHandler.ExecuteScriptFunction(se, deleteFunction, rec, INJECTIONTYPE.ONDELETE);
            }
            finally
            {
                isInDelete = false;
            }
        }

        /// <summary>
        /// Executes the action functionality
        /// </summary>
        private void ExecuteAction(ScriptExecuter se, IScriptData data)
        {
            data.ExchangeObject = this.items;
            ControlFunctionHandler.ExecuteScriptFunction(se, actionFunction, Dg.CurrentRow?.DataBoundItem as IRecBase, INJECTIONTYPE.ONACTION);
        }

        /// <summary>
        /// Executes the init functionality
        /// </summary>
        private void ExecuteInit()
        {
            try
            {
                if (isInInit)
                {
                    return;
                }
                if (this.Items == null)
                {
                    return;
                }

                if (this.CurrentScriptData == null)
                {
                    return;
                }

                isInInit = true;
                foreach (var e in Items)
                {
                    this.CurrentScriptData.ExchangeObject = e;
                    CurrentScriptExecuter.Execute(initFunction, e as IRecBase);
                }
            }
            finally
            {
                isInInit = false;
            }

            return;
        }

        /// <summary>
        /// Assign a handler to the check box value changed execution.
        /// </summary>
        private void AssignCheckedHandler(ScriptExecuter? se, IScriptData? data)
        {
            if (checkAssigned)
            {
                return;
            }

            checkAssigned = true;
            Dg.CellContentClick += (o, args) => { Dg.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Dg.CellValueChanged += (o, args) => { ExecuteCheck(args, se, data); };
        }

        /// <summary>
        /// Executes the check functionality
        /// </summary>
        private void ExecuteCheck(DataGridViewCellEventArgs e, ScriptExecuter? se, IScriptData? data)
        {
            try
            {
                if (isInCheck)
                {
                    return;
                }
                isInCheck = true;

                var cbc = Dg.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                if (cbc != null)
                {
                    var prop = Dg.Columns[e.ColumnIndex].Tag as ListItemProperty;
                    var secondCb = prop?.PropType == ListItemPropertyType.CHECKBOX2;

                    var rec = Dg.CurrentRow?.DataBoundItem as IRecBase;
                    data.ExchangeObject = rec;
                    if (cbc.Value == cbc.TrueValue || (cbc.Value is bool val && val))
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, secondCb ? check2Function : checkFunction, rec, secondCb ? INJECTIONTYPE.ONCHECK : INJECTIONTYPE.ONCHECK2);
                    }
                    else if (cbc.Value == cbc.FalseValue || (cbc.Value is bool val2 && !val2))
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, secondCb ? uncheck2Function : uncheckFunction, rec, secondCb ? INJECTIONTYPE.ONUNCHECK : INJECTIONTYPE.ONUNCHECK2);
                    }
                }
            }
            finally
            {
                isInCheck = false;
                Dg.InvalidateRow(e.RowIndex);
                this.MandatoryListener?.RefreshMandatory(this.RequiresValue);
                ChangeMandatoryColor();
            }
        }

        /// <summary>
        /// Creates a control group with default buttons (for add, delete, edit, action)
        /// </summary>
        private Control GetListButtons()
        {
            var tlp = new TableLayoutPanel
            {
                AutoSize = true,
                ColumnCount = 4,
                RowCount = 1,
            };

            tlp.RowStyles.Add(new RowStyle { SizeType = SizeType.AutoSize });
            tlp.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.AutoSize });
            tlp.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.AutoSize });
            tlp.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.AutoSize });
            tlp.ColumnStyles.Add(new ColumnStyle { SizeType = SizeType.AutoSize });

            btnAdd = CreateStandardButton(Resources.Plus);
            tlp.Controls.Add(btnAdd, 0, 0);
            btnEdit = CreateStandardButton(Resources.Edit);
            tlp.Controls.Add(btnEdit, 1, 0);
            btnDelete = CreateStandardButton(Resources.Minus);
            tlp.Controls.Add(btnDelete, 2, 0);
            btnAction = CreateStandardButton(Resources.ListAction);
            tlp.Controls.Add(btnAction, 3, 0);
            return tlp;
        }

        private Button CreateStandardButton(Bitmap icon)
        {
            // The resource icon is scaled to 16 by 16 inside a fixed 24 by 24 button.
            return new Button { Image = new Bitmap(icon, 16, 16), AutoSize = false, Width = 24, Height = 24 };
        }

        /// <summary>
        /// Creates the column structure depending on the supplied list item properties.
        /// </summary>
        private void DefineGridColumns(List<ListItemProperty> listFields)
        {
            foreach (var fld in listFields)
            {
                if (fld.PropType == ListItemPropertyType.CHECKBOX
                   || fld.PropType == ListItemPropertyType.CHECKBOX2)
                {
                    var dgvc = new DataGridViewCheckBoxColumn
                    {
                        DataPropertyName = fld.PropName,
                        HeaderText = fld.Title,
                        Visible = true,
                        Tag = fld
                    };
                    Dg.Columns.Add(dgvc);
                }
                else
                {
                    var dgvc = new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = fld.PropName,
                        HeaderText = fld.Title,
                        Visible = true,
                        Tag = fld
                    };
                    Dg.Columns.Add(dgvc);
                }
            }

            Dg.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Additional Initialization for the datagridview
        /// </summary>
        private void InitDg()
        {
            Dg.ScrollBars = ScrollBars.Vertical;
            Dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Dg.AutoResizeColumns();
            Dg.AllowUserToResizeColumns = true;
            Dg.AllowUserToOrderColumns = true;
            Dg.AllowUserToAddRows = false;
            Dg.AutoScrollOffset = new Point(0, 0);
            foreach (DataGridViewRow r in Dg.Rows)
            {
                r.Frozen = false;
            }

            foreach (DataGridViewColumn c in Dg.Columns)
            {
                c.Frozen = false;
            }
        }

        /// <summary>
        /// Listeners are told about the change before the grid rebinds, so they still see the old
        /// binding.
        /// </summary>
        private void ItemsOnDataChange(object sender, DataChangeEventArgs e)
        {
            InvokeDataChange(e);
            DoOnRefresh();
        }

        #region GetSet Wrapper

        /// <summary>
        /// Both interface names map to the same Name property of the control.
        /// </summary>
        string? IParserField.Name { get => Name; set => Name = value; }
        string INamedItem.Name => Name;

        #endregion
    }
}
