/*
 * Suspends and resumes painting of a Windows Forms control by sending WM_SETREDRAW through user32;
 * calls should be paired, and resuming also forces a full repaint through Refresh.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    class DrawingControl
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, Int32 wMsg, bool wParam, Int32 lParam);

        private const int WM_SETREDRAW = 11;

        public static void SuspendDrawing(Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }
    }
}
