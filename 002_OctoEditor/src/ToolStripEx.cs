/*
 * The tool strip counterpart of MenuStripEx. With ClickThrough on, it turns an
 * activate-and-discard answer to WM_MOUSEACTIVATE into a plain activate after base processing, so
 * a first click on an inactive window still reaches a button.
 */
using System.Windows.Forms;

namespace OctoEditor
{
    public class ToolStripEx : ToolStrip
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
            if (clickThrough &&
                  m.Msg == NativeConstants.WM_MOUSEACTIVATE &&
                      m.Result == (System.IntPtr)NativeConstants.MA_ACTIVATEANDEAT)
                m.Result = (System.IntPtr)NativeConstants.MA_ACTIVATE;
            return;
        }
    }
}
