/*
 * A menu strip that changes its answer to WM_MOUSEACTIVATE while ClickThrough is true, which is
 * the default. With that change, a first click on an inactive window both activates the window and
 * reaches the clicked item. NativeConstants holds the Win32 values it compares.
 */
using System.Windows.Forms;

namespace OctoEditor
{
    public class MenuStripEx : MenuStrip
    {
        private bool clickThrough = true;

        public bool ClickThrough
        {
            get { return clickThrough; }
            set { clickThrough = value; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // MA_ACTIVATEANDEAT activates the window and throws the click away, while MA_ACTIVATE
            // keeps it. base.WndProc has to run first, because it sets the result checked here.
            if (clickThrough &&
                  m.Msg == NativeConstants.WM_MOUSEACTIVATE &&
                      m.Result == (System.IntPtr)NativeConstants.MA_ACTIVATEANDEAT)
                m.Result = (System.IntPtr)NativeConstants.MA_ACTIVATE;
            return;
        }
    }

    internal sealed class NativeConstants
    {
        internal const uint WM_MOUSEACTIVATE = 0x0021;
        internal const uint MA_ACTIVATE = 1;
        internal const uint MA_ACTIVATEANDEAT = 2;
        internal const uint MA_NOACTIVATE = 3;
        internal const uint MA_NOACTIVATEANDEAT = 4;
        private NativeConstants() { }
    }
}
