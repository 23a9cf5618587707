/*
 * A combo box field with a magnifier button beside it. For an ONACTION injection the script
 * function is bound to the button's click. The click first registers this control as the global
 * result listener and then runs the function. Other injection types go to the base handling.
 */
namespace PDF.View.ParserControls;

using System.Windows.Forms;
using BraneRa;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using LorleVel;
using MeldaVex.DBConnection;

public class UniSearchComboBox : UniBaseComboBox
{
    private readonly Button button;

    public UniSearchComboBox(ComboBoxFormField field, IFlowContainer container) : base(field, container)
    {
        button = new Button();
        // The button height matches the combo box, so both sit on one line.
        button.SetBounds(0, 0, 30, ComboBox.Height);
        button.Image = Properties.Resources.Lupe;
        button.Margin = new Padding(0);
        button.Parent = this;
        AdjustSubControl(button, false);
    }

    public override void DoOn(INJECTIONTYPE itype, ScriptExecuter? se, IScriptData data, string function)
    {
        if (itype == INJECTIONTYPE.ONACTION)
        {
            DoOnAction(se, data, function);
        }
        else
        {
            base.DoOn(itype, se, data, function);
        }
    }

    /// <summary>
    /// Each call adds one more click handler, so a second call makes every click run the function
    /// again.
    /// </summary>
    protected void DoOnAction(ScriptExecuter se, IScriptData data, string function)
    {
        button.Click += (c, e) =>
        {
            // The listener is set before the script runs, so the script's results are routed to
            // this control.
            SingletonProvider<GlobalContentHolder>.Instance.ResultListener = this;
            ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONACTION);
        };
    }
}
