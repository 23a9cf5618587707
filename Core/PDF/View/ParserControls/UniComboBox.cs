/*
 * Combo-box form control with no behaviour of its own, passing its field and container to
 * UniBaseComboBox.
 */
using System.Windows.Forms;
using BraneRa;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.View.ParserControls
{
    public class UniComboBox : UniBaseComboBox
    {
        public UniComboBox(ComboBoxFormField field, IFlowContainer container)
            : base(field, container)
        {
        }
    }
}
