/*
 * A tab page that wraps one UniContainerControl built from the FormTab's fields and forwards most
 * field and container members to it. That container is frameless, vertical, non-mandatory and
 * mini, and takes the tab's name. When the page's visibility changes, every contained control gets
 * DoOnShowHide. Mandatory state flows upward: the tab recomputes its own state, colours its header
 * through the FormFormular listener, and passes the state on.
 */
namespace PDF.View.ParserControls;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using LorleVel;
using Orientation = PDF.Parser.Frm.Formfields.Orientation;

public class UniTab : TabPage, IParserContainerControl, IFlowContainer
{
    /// <summary>
    /// Created in the constructor and owns all content. Most members below delegate to it.
    /// </summary>
    private readonly UniContainerControl tabContainer;

    public FieldType FieldType => FieldType.TabItem;

    /// <summary>
    /// True when no direct sub-control still requires a value. Deeper levels count only through
    /// their own RequiresValue.
    /// </summary>
    public bool HasValue => !SubControls.Any(p => p.RequiresValue);

    public int RowConfig
    {
        get => tabContainer.RowConfig;
        set => tabContainer.RowConfig = value;
    }

    public bool Invisible => !Visible;
    public IParserMandatoryCollection MandatoryListener => tabContainer.MandatoryListener;

    public TemplateField SavedTemplateField
    {
        get => tabContainer.SavedTemplateField;
        set => tabContainer.SavedTemplateField = value;
    }

    /// <summary>
    /// The null-conditional lets this return null instead of throwing if the container does not
    /// exist yet. Initialized builds on it.
    /// </summary>
    public object Control => tabContainer?.Control;
    public string FieldName => tabContainer.FieldName;

    public bool Mandatory
    {
        get => tabContainer.Mandatory;
        set => tabContainer.Mandatory = value;
    }

    public string Description
    {
        get => tabContainer.Description;
        set => tabContainer.Description = value;
    }
    public object Value
    {
        get => tabContainer.Value;
        set => tabContainer.Value = value;
    }

    public bool ReadOnly
    {
        get => tabContainer.ReadOnly;
        set => tabContainer.ReadOnly = value;
    }
    public string VisibleText => Text;

    public int FieldWidth
    {
        get => tabContainer.FieldWidth;
        set => tabContainer.FieldWidth = value;
    }
    /// <summary>
    /// Stored on the tab itself and not forwarded to the container.
    /// </summary>
    public object FieldTag
    {
        get;
        set;
    }

    public bool Collapsed 
    {   get => tabContainer.Collapsed;
        set => tabContainer.Collapsed = value;
    }

    public bool RequiresValue => Mandatory;

    public Dictionary<INJECTIONTYPE, string> DocFunctions 
    { 
        get => tabContainer.DocFunctions;
        set => tabContainer.DocFunctions = value;
    }

    public bool Initialized => Control != null;

    public UniTab(FormTab ft, ImageList il, IParserMandatoryCollection container)
    {
        AutoSize = true;
        Name = ft.Name;
        AccessibleName = ft.Name;
        Text = ft.Label;
        // IndexOfKey returns -1 for an unknown icon, and a tab with ImageIndex -1 shows no image.
        ImageIndex = il.Images.IndexOfKey(ft.IconFile);

        ContainerFormField mainContainer = new()
        {
            Collapsed = false,
            Controls = ft.Fields,
        };
        mainContainer.FieldName = ft.FieldName;
        mainContainer.FieldWidth = 0;
        mainContainer.HasFrame = false;
        mainContainer.Visible = true;
        mainContainer.Label = "";
        mainContainer.Mandatory = false;
        mainContainer.Mini = true;
        mainContainer.Name = ft.Name;
        mainContainer.ReadOnly = false;
        mainContainer.Orientation = Orientation.ORINTATION_VERTICAL;
        mainContainer.RowConfig = 0;

        tabContainer = new UniContainerControl(mainContainer, container);

        // Child index 0 puts the container at the front of the tab's z-order.
        Controls.Add(tabContainer);
        Controls.SetChildIndex(tabContainer, 0);

        VisibleChanged += (sender, args) => DoOnVisibleChanged(sender, args);
    }

    private void DoOnVisibleChanged(object? sender, EventArgs args)
    {
        if (sender is TabPage tp)
        {
            var visible = tp.Visible;
            // Every control at any depth is notified with the page's new visibility, not just the
            // direct children.
            foreach (IParserControl control in GetAllControls())
            {
                control.DoOnShowHide(visible);
            }
        }
    }

    /// <summary>
    /// Text and AutoSize are set in the constructor. Sealing these overrides means a derived class
    /// cannot change what those calls run.
    /// </summary>
    public sealed override string Text 
    {
        get => base.Text;
        set => base.Text = value;
    }

    public sealed override bool AutoSize 
    { 
        get => base.AutoSize;
        set => base.AutoSize = value;
    }

    public void AddControl(Control newControl)
    {
        tabContainer.AddSubControl(newControl);
    }

    public void EnDisableFlowBreak(IParserControl ctrl, bool visible)
        => tabContainer.EnDisableFlowBreak(ctrl, visible);

    public bool FormVisible() => tabContainer.FormVisible();

    public List<IParserControl> SubControls => tabContainer.SubControls;

    public List<IParserControl> GetAllControls() => tabContainer.GetAllControls();

    public List<IParserControl> GetAllTemplateFieldCompatibles() => tabContainer.GetAllTemplateFieldCompatibles();

    public List<IParserField> GetAllFields() => tabContainer.GetAllFields();
    public List<IParserField> GetNextLevelFields() => tabContainer.GetNextLevelFields();


    protected override Point ScrollToControl(Control activeControl)
    {
        //prevents move of position back to active control
        return DisplayRectangle.Location;
    }

    public void SetPreviousValue(object value) => Value = value;

    public void DoOn(INJECTIONTYPE itype, ScriptEngine.ScriptExecuter se, ScriptEngine.IScriptData data, string function)
        => tabContainer.DoOn(itype, se, data, function);

    public void RemoveField(string fieldname)
        => tabContainer.RemoveField(fieldname);

    public void RefreshMandatory(bool childIsMandatory)
    {
        // Example: a child reports false but one sub-control still requires a value, so HasValue
        // is false and the tab becomes mandatory.
        Mandatory = childIsMandatory || !HasValue;
        ChangeMandatoryColor();
    }

    protected virtual void ChangeMandatoryColor()
    {
        ((FormFormular)MandatoryListener).SetTabHeader(this, Mandatory && !ReadOnly ? Color.Salmon : System.Windows.Forms.Control.DefaultBackColor);
        // Passes the state on, so parents recompute in turn.
        MandatoryListener?.RefreshMandatory(Mandatory);
    }

    public void DetachEvents()
    {}

    public void Init()
    {
        tabContainer.Init();
    }

    public void DoAfterInit()
    {
        tabContainer.DoAfterInit();
    }

    public void DoOnShowHide(bool show)
    {
    }

    private void DoOnExtern(ScriptEngine.ScriptExecuter se, string function)
    {
        // Each call adds another subscriber that runs the script function with this tab when
        // HandleAction raises OnExternCall.
        OnExternCall += (parameter) => se.Execute(function, this);
    }

    public virtual void HandleAction(IList<object> parameter)
    {
        // The result is reset before subscribers run, so a value left from an earlier call is
        // never read as the current one.
        ActionResult = null;
        OnExternCall?.Invoke(parameter);
    }

    public object ActionResult { get; private set; }
    public event ExternCallEventHandler OnExternCall;

    /// <summary>
    /// These explicit implementations map the interface's Name and Visible onto the TabPage's own
    /// properties.
    /// </summary>
    string IParserField.Name
    {
        get => base.Name;
        set => base.Name = value;
    }

    bool IParserField.Visible
    {
        get => base.Visible;
        set => base.Visible = value;
    }
    string? INamedItem.Name => base.Name;
}
