/*
 * Abstract WinForms flow panel that hosts one form field's caption and editing control, and binds
 * script functions to that control's events. DoOn routes each injection type to a handler. ONLOAD
 * runs at once, and the other types store the function name or subscribe a closure that later
 * calls ControlFunctionHandler.ExecuteScriptFunction. Non-null executer and data passed to DoOn
 * are cached for handlers that get none. Subclasses build an inner control, register it with
 * SetSpecialControl and add it through AdjustSubControl, which grows the panel via CalculateSize.
 * The collapsed, invisible and mandatory flags are pushed to base.Visible, the flow container's
 * break and the mandatory listener.
 */
using PDF.Engine;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View.Properties;
using ScriptEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorleVel;

namespace PDF.View.ParserControls
{
    /// <summary>
    /// Derived classes must call SetSpecialControl before Value is read or focus, change or leave
    /// handlers are subscribed, because those members dereference the stored control without a null
    /// check.
    /// </summary>
    public abstract class UniBaseControl : FlowLayoutPanel, IParserControl, IResultListener
    {
        /// <summary>
        /// Set by an ONEXTERN injection. HandleAction runs it for any call that is not EXECUTE, and
        /// reuses it as the load function for a LOAD call.
        /// </summary>
        private string externFunction;
        /// <summary>
        /// Set by an ONLOAD injection and rerun by ExecuteLoad; null or empty makes ExecuteLoad do
        /// nothing.
        /// </summary>
        private string loadFunction;
        /// <summary>
        /// While a load script runs, any nested call to ExecuteLoad returns at once instead of
        /// starting the script again.
        /// </summary>
        private bool isInLoad;
        private readonly ControlFunctionHandler controlFunctionHandler;
        /// <summary>
        /// Last non-null executer given to DoOn; ExecuteLoad, HandleAction and the ONSHOW and
        /// ONRESULT handlers fall back to it.
        /// </summary>
        private ScriptExecuter currentScriptExecuter;
        private IScriptData currentScriptData;
        private IParserField vorlageField;
        /// <summary>
        /// Cleared to null at the start of every HandleAction and changed otherwise only through
        /// SetActionResult.
        /// </summary>
        private object actionResult;
        /// <summary>
        /// The panel is shown only while both this flag and invisible are false; they are set
        /// independently.
        /// </summary>
        private bool collapsed;
        private bool invisible;
        private Control specialControl;
        private bool mandatory;
        protected Label Label;
        /// <summary>
        /// Set while an ONCHANGE script runs, so a TextChanged that the script itself causes does
        /// not start the script again.
        /// </summary>
        private bool isInChange;

        protected bool IsInLoad => isInLoad;

        protected ControlFunctionHandler ControlFunctionHandler => controlFunctionHandler;

        protected ScriptExecuter CurrentScriptExecuter => currentScriptExecuter;

        protected IScriptData CurrentScriptData => currentScriptData;

        protected IParserField VorlageField => vorlageField;

        public Dictionary<INJECTIONTYPE, string> DocFunctions { get; set; }

        public int RowConfig { get; set; }

        public virtual string Description { get; set; }

        public virtual string FieldName { get; }

        public object FieldTag { get; set; }

        /// <summary>
        /// Null, empty or whitespace-only text counts as no value, so a Value of "  " gives false.
        /// </summary>
        public virtual bool HasValue => !string.IsNullOrWhiteSpace(Value?.ToString());

        /// <summary>
        /// Reported to the mandatory listener; it is true only for a visible mandatory field whose
        /// value is empty.
        /// </summary>
        public bool RequiresValue => Mandatory && !HasValue;

        public IParserMandatoryCollection MandatoryListener { get; }

        public TemplateField SavedTemplateField { get; set; }

        public virtual object Control => SpecialControl;

        /// <summary>
        /// Caching se and data before dispatching lets later closures that fall back to
        /// CurrentScriptExecuter see the newest executer. Every call subscribes anew, so injecting
        /// the same type twice runs its script twice per event. Types without a case here are
        /// ignored unless a subclass handles them first, as UniButton does with ONACTION.
        /// </summary>
        public virtual void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {
            if (data != null) currentScriptData = data;
            if (se != null) currentScriptExecuter = se;
            switch (itype)
            {
                case INJECTIONTYPE.ONLOAD:
                    DoOnLoad(se, function);
                    break;

                case INJECTIONTYPE.ONLEAVE:
                    DoOnLeave(se, function);
                    break;

                case INJECTIONTYPE.ONENTER:
                    DoOnEnter(se, function);
                    break;

                case INJECTIONTYPE.ONCHANGE:
                    DoOnChange(se, function);
                    break;

                case INJECTIONTYPE.ONEXTERN:
                    DoOnExtern(se, data, function);
                    break;

                case INJECTIONTYPE.ONRESULT:
                    OnResult(se, data, function);
                    break;

                case INJECTIONTYPE.ONVISIBLE:
                    DoOnVisibleChanged(se, function);
                    break;

                case INJECTIONTYPE.ONSHOW:
                    DoOnShow(se, function);
                    break;
            }
        }

        public virtual void DoAfterInit()
        {
        }

        public event EventHandler ResultHandler;

        public object ActionResult => actionResult;

        public event ExternCallEventHandler OnExternCall;

        public event ShowHideEventHandler OnShowHide;

        protected void SetActionResult(object result)
        {
            actionResult = result;
        }

        private void DoOnLoad(ScriptExecuter se, string function)
        {
            loadFunction = function;
            ExecuteLoad();
        }

        /// <summary>
        /// The finally clears the guard even when the script throws, so one failed load does not
        /// block every later load.
        /// </summary>
        protected void ExecuteLoad()
        {
            if (isInLoad) return;
            isInLoad = true;
            try
            {
                if (!string.IsNullOrEmpty(loadFunction))
                {
                    controlFunctionHandler.ExecuteScriptFunction(CurrentScriptExecuter, loadFunction, INJECTIONTYPE.ONLOAD);
                }
            }
            finally
            {
                isInLoad = false;
            }
        }

        private void DoOnExtern(ScriptExecuter se, IScriptData data, string function)
        {
            externFunction = function;
            // HandleAction is attached as the OnExternCall subscriber; it reads externFunction
            // when invoked, not at subscription time.
            OnExternCall += HandleAction;
        }

        /// <summary>
        /// Handles an Action call
        /// parameter[0] = action, parameter[1] = function to call
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public virtual void HandleAction(IList<object> parameter)
        {
            SetActionResult(null);
            // ["execute", "Calc"] runs Calc. ["load", x] ignores x and reloads with
            // externFunction. Any other list, including one with a single element, runs
            // externFunction.
            if (parameter.Count >= 2 && "EXECUTE".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                controlFunctionHandler.ExecuteScriptFunction(CurrentScriptExecuter, parameter[1].ToString(), INJECTIONTYPE.ONEXTERN);
            else if (parameter.Count >= 2 && "LOAD".Equals(parameter[0]?.ToString(), StringComparison.InvariantCultureIgnoreCase))
                DoOnLoad(CurrentScriptExecuter, externFunction);
            else
                controlFunctionHandler.ExecuteScriptFunction(CurrentScriptExecuter, externFunction, INJECTIONTYPE.ONEXTERN);
        }

        public void DoOnShowHide(bool show)
        {
            // Raises the closures added by ONSHOW injections; with no subscriber nothing happens.
            OnShowHide?.Invoke(show);
        }

        private void DoOnShow(ScriptExecuter se, string function)
        {
            // The closure keeps se and function from injection time; a null se is replaced by the
            // executer cached when the event fires.
            OnShowHide += (show =>
            {
                if (show) //Beim Ausblenden nix machen
                    controlFunctionHandler.ExecuteScriptFunction(se ?? CurrentScriptExecuter, function, INJECTIONTYPE.ONSHOW);
            });
        }

        public void DoOnResult(object data)
        {
            // The data argument is not forwarded; subscribers receive EventArgs.Empty.
            ResultHandler?.Invoke(this, EventArgs.Empty);
        }

        private void OnResult(ScriptExecuter se, IScriptData data, string function)
        {
            ResultHandler += ((c, e) =>
            {
                ControlFunctionHandler.ExecuteScriptFunction(se ?? CurrentScriptExecuter, function, INJECTIONTYPE.ONRESULT);
                // Clears the global ResultListener that UniButton's ONACTION click sets to the
                // button, after the result script has run.
                BraneRa.SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance.ResultListener = null;
            });
        }

        /// <summary>
        /// Clears the extern and result subscriptions and the cached script context. OnShowHide
        /// subscribers and handlers attached to the inner control's events remain.
        /// </summary>
        public virtual void DetachEvents()
        {
            OnExternCall = null;
            currentScriptData = null;
            currentScriptExecuter = null;
            OnExternCall = null;
            ResultHandler = null;
        }

        public virtual FieldType FieldType => FieldType.STRING;

        /// <summary>
        /// Null when the mandatory listener is not an IFlowContainer; IsVisible is then false and
        /// Visible falls back to the local flags.
        /// </summary>
        public IFlowContainer FlowContainer => MandatoryListener as IFlowContainer;

        public virtual string VisibleText { get; }

        public string Caption
        {
            get => Label?.Text;
            set
            {
                if (Label != null)
                {
                    Label.Text = value;
                    Label.AutoSize = true;
                    Label.Margin = new Padding(2);
                }
            }
        }

        public bool IsVisible => !Collapsed && Visible && FlowContainer != null && FlowContainer.FormVisible();

        public int FieldWidth { get; set; }

        public bool Collapsed
        {
            get => collapsed;
            set
            {
                collapsed = value;
                // Each setter recomputes the combined flag, so changing either one updates
                // base.Visible and the flow break.
                internVisible = !collapsed && !invisible;
            }
        }

        public bool Invisible
        {
            // The getter also reports true when the container is invisible, but Mandatory checks
            // only the local flag.
            get => invisible || (MandatoryListener != null && MandatoryListener.Invisible);
            set
            {
                invisible = value;
                internVisible = !collapsed && !invisible;
            }
        }

        public bool Visible
        {
            // Once the form is visible this returns WinForms visibility, which also depends on the
            // parent chain; before that it returns only the two flags.
            get
            {
                return FlowContainer != null && FlowContainer.FormVisible()
                    ? base.Visible
                    : !collapsed && !invisible;
            }
            set
            {
                // Hiding goes through Invisible and leaves Collapsed unchanged. Because Mandatory
                // turns false while invisible is set, the listener is refreshed here.
                Invisible = !value;
                MandatoryListener?.RefreshMandatory(RequiresValue);
            }
        }

        /// <summary>
        /// Write-only helper: it sets base.Visible and tells the flow container whether to keep
        /// this control's flow break active.
        /// </summary>
        private bool internVisible
        {
            set
            {
                base.Visible = value;
                FlowContainer?.EnDisableFlowBreak(this, !collapsed && !invisible);
            }
        }

        protected Control SpecialControl => specialControl;

        protected void SetSpecialControl(Control control)
        {
            specialControl = control;
        }

        /// <summary>
        /// Turning read-only first clears a non-empty string value: a Value of "abc" becomes ""
        /// before Enabled is set to false.
        /// </summary>
        public bool ReadOnly
        {
            get => !Enabled;
            set
            {
                if ((value) && (Value is string) && ((string)Value).Length > 0)
                    Value = "";
                Enabled = !value;
            }
        }

        public bool Mandatory
        {
            // A hidden field never counts as mandatory, so it cannot block the mandatory check.
            get => mandatory && !invisible;
            set
            {
                mandatory = value;
                // Before SetSpecialControl has run, only the flag is stored; Init or a later
                // SetMandatory call applies the marker and colour.
                if (Initialized)
                {
                    ChangeMandatoryColor();
                }
            }
        }

        /// <summary>
        /// Adds or strips the two-character suffix " *" on the caption, so "Name" becomes "Name *"
        /// and back. It paints the panel red while a mandatory field is empty, then reports the
        /// state to the listener.
        /// </summary>
        protected virtual void ChangeMandatoryColor()
        {
            if (Mandatory)
            {
                if (Label != null && !Label.Text.EndsWith(" *"))
                    Label.Text += " *";
                BackColor = !HasValue ? Color.Red : DefaultBackColor;
            }
            else
            {
                if (Label != null && Label.Text.EndsWith(" *"))
                    Label.Text = Label.Text.Substring(0, Label.Text.Length - 2);
                BackColor = DefaultBackColor;
            }
            MandatoryListener?.RefreshMandatory(RequiresValue);
        }

        /// <summary>
        /// Has an event-handler signature so subclasses can attach it to click or change events and
        /// recheck the mandatory state on each one.
        /// </summary>
        protected void SetMandatory(object sender, EventArgs e)
        {
            ChangeMandatoryColor();
        }

        public virtual object Value
        {
            // The base value is the inner control's Text; a null value is passed to Text as null.
            get => specialControl.Text;
            set => specialControl.Text = value != null ? value.ToString() : null;
        }

        public bool Initialized => specialControl != null;

        protected virtual void DoOnLeave(ScriptExecuter se, string function)
        {
            // Uses se exactly as passed at injection, without falling back to the cached executer;
            // the enter, change and visible handlers do the same.
            specialControl.LostFocus += ((c, e) =>
            {
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONLEAVE);
            });
        }

        protected virtual void DoOnEnter(ScriptExecuter se, string function)
        {
            specialControl.GotFocus += ((c, e) =>
            {
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONENTER);
            });
        }

        protected virtual void DoOnChange(ScriptExecuter se, string function)
        {
            specialControl.TextChanged += ((c, e) =>
            {
                try
                {
                    // A TextChanged raised while the flag is set skips the script, and the finally
                    // clears the flag on every pass.
                    if (!isInChange)
                    {
                        isInChange = true;
                        controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONCHANGE);
                    }
                }
                finally { isInChange = false; }
            });
        }

        protected virtual void DoOnVisibleChanged(ScriptExecuter se, string function)
        {
            VisibleChanged += ((c, e) =>
            {
                controlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONVISIBLE);
            });
        }

        /// <summary>
        /// Any exception here is added to the error list and swallowed, so the object is still
        /// created with whatever was set before the failure.
        /// </summary>
        protected UniBaseControl(FormField field, IParserMandatoryCollection container, bool labelWanted = true)
        {
            try
            {
                controlFunctionHandler = new ControlFunctionHandler(this);
                if (this is UniContainerControl)
                {
                    Dock = DockStyle.Top;
                }
                // Runs before MandatoryListener is assigned, so FlowContainer is null and neither
                // the listener refresh nor the flow-break update happens yet.
                Visible = true;
                vorlageField = field;
                MandatoryListener = container;

                AutoSize = false;
                FlowDirection = FlowDirection.LeftToRight;
                WrapContents = true;

                // Must run before the header is added, because CalculateSize grows the panel from
                // the size set here.
                StartingSize();

                var label = GetHeader(field, labelWanted);
                if (label != null)
                {
                    AdjustSubControl(label);
                    // The break after the caption makes the field's own control start on the next
                    // row.
                    MakeBreak();
                }

                FieldName = field.FieldName;
                Name = field.Name;
                FieldTag = field.FieldTag;
                DocFunctions = new Dictionary<INJECTIONTYPE, string>();
                RowConfig = field.RowConfig;
                // The stored width is divided by four with integer division, so 400 becomes 100
                // and 7 becomes 1.
                FieldWidth = field.FieldWidth / 4;
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
            }
        }

        protected virtual void StartingSize()
        {
            // Width starts at 0, so CalculateSize adds sub-control widths from nothing; the
            // 5-pixel bottom padding is included in computed heights.
            Size = new Size(0, 5);
            Padding = new Padding(0, 0, 0, 5);
            Margin = new Padding(0);
        }

        /// <summary>
        /// Adds a zero-size label tagged "FlowBreak" and marked with SetFlowBreak, so the next
        /// added control wraps to a new row.
        /// </summary>
        protected virtual Label MakeBreak(IParserControl connect = null)
        {
            var flowBreak = new Label();
            flowBreak.Tag = "FlowBreak";
            flowBreak.Width = 0;
            flowBreak.Height = 0;
            flowBreak.Margin = new Padding(0, 0, 0, 0);
            Controls.Add(flowBreak);
            SetFlowBreak(flowBreak, true);
            return flowBreak;
        }

        protected virtual Control GetHeader(FormField field, bool labelWanted)
        {
            // Returns null when no caption is wanted or its text is blank; Label then stays null,
            // and Caption and the mandatory marker do nothing.
            if (!labelWanted || string.IsNullOrWhiteSpace(field.Label))
                return null;
            // Width is the text measured in an 8.25 pt sans-serif font plus 2 pixels; height is
            // fixed at 18.
            Label = new Label
            {
                Text = field.Label,
                AutoSize = false,
                Width = TextRenderer.MeasureText(field.Label, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 2,
                Height = 18,
                Dock = DockStyle.None,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };

            return Label;
        }

        protected virtual void AdjustSubControl(Control ctrl, bool below = false)
        {
            ctrl.Parent = this;
            Controls.Add(ctrl);
            CalculateSize(ctrl, below);
        }

        /// <summary>
        /// Side by side, a 60-pixel label with no margin on a 0x5 panel gives w = 60 and h = 18 + 5
        /// padding = 23. Below, an 81-pixel control with margins on that 60x23 panel gives w = 81
        /// and h = 23 + 6 + 23 = 52. When side-by-side placement would pass MaxControlWidth, the
        /// panel switches to AutoSize capped at that width and keeps its height. A control that
        /// alone is wider than MaxControlWidth keeps the current panel width.
        /// </summary>
        public virtual void CalculateSize(Control ctrl, bool below)
        {
            int w;
            if ((below && ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right > Size.Width))
                w = ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right + Padding.Left + Padding.Right;
            else if (below)
                w = Size.Width;
            else
            {
                w = ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right + Size.Width;
                if (ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right > FormFormular.MaxControlWidth)
                    w = Width; // set to current width if control is too large
                else if (w > FormFormular.MaxControlWidth)
                {
                    AutoSize = true;
                    MaximumSize = new Size(FormFormular.MaxControlWidth, DefaultMaximumSize.Height);
                    return;
                }
            }

            int h;
            if (!below && (ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom > Size.Height))
                h = ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom + Padding.Bottom + Padding.Top;
            else if (!below)
                h = Size.Height;
            else
                h = ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom + Size.Height;

            Size = new Size(w, h);
        }

        /// <summary>
        /// Goes through the virtual Value setter, so each subclass converts the value in its own
        /// way.
        /// </summary>
        public void SetPreviousValue(object value)
        {
            Value = value;
        }

        /// <summary>
        /// Sets Invisible before Mandatory, so the Mandatory getter already sees the template's
        /// visibility; call it after SetSpecialControl so the mandatory colour is applied.
        /// </summary>
        public virtual void Init()
        {
            Invisible = !VorlageField.Visible;
            Mandatory = VorlageField.Mandatory;
        }

        /// <summary>
        /// Both interface Name members map to the WinForms Control.Name, which the constructor sets
        /// from field.Name.
        /// </summary>
        string IParserField.Name
        {
            get => Name;
            set => Name = value;
        }

        string INamedItem.Name => Name;
    }
}
