/*
 * A tab control whose tab strip is hidden at run time but still shown in the designer, so pages
 * can be edited there.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace PDF.View.Enhanced.ParserControls
{
    public class TablessControl : TabControl
    {
        /// <summary>
        /// Only the trapped message is answered here, and only outside design mode; every other
        /// message goes to the base handler unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Hide tabs by trapping the TCM_ADJUSTRECT message
            if (m.Msg == 0x1328 && !DesignMode) m.Result = (IntPtr)1;
            else base.WndProc(ref m);
        }
    }
}
