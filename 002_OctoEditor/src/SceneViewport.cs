/*
 * Hosts one dockable scene view facing a chosen cube face and turns raw Windows Forms mouse and
 * key events into polled input. The mouse handlers only record button flags, cursor position and
 * wheel notches. UpdateInput then derives per-button Up, Pressed, Down and Released states and the
 * cursor and wheel deltas since its previous call, so readers see steady values between calls. The
 * View menu sets Face and raises ChangeFace for other code to act on. Key presses are forwarded to
 * the main editor's tool buttons and menu items.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using Skeletal4DS.Tools;

namespace OctoEditor
{
    public partial class SceneViewport : DockContent
    {
        /// <summary>
        /// Raw button flags written by the mouse handlers; UpdateInput reads them to step the
        /// matching MouseState fields.
        /// </summary>
        public bool LeftDown = false;
        public bool MiddleDown = false;
        public bool RightDown = false;
        public MouseState LeftState = MouseState.Up;
        public MouseState RightState = MouseState.Up;
        public MouseState MiddleState = MouseState.Up;
        /// <summary>
        /// Latest cursor position in client pixels, taken from MouseMove.
        /// </summary>
        public int MouseX = 0;
        public int MouseY = 0;
        /// <summary>
        /// Position seen at the previous UpdateInput, used only to compute the deltas.
        /// </summary>
        private int LastMouseX = 0;
        private int LastMouseY = 0;
        public int DeltaMouseX = 0;
        public int DeltaMouseY = 0;
        /// <summary>
        /// Set when the View menu picks a face; this class only ever sets it to true and never
        /// clears it.
        /// </summary>
        public bool ChangeFace = false;
        public uint PointerCamera;

        public int DeltaMouseWheel = 0;
        /// <summary>
        /// Wheel notches gathered by OnWheelChange since the last UpdateInput, which moves them
        /// into DeltaMouseWheel and resets this to zero.
        /// </summary>
        private int DeltaMouseWheelInc = 0;

        public CubeFace Face = CubeFace.Front;

        public static int viewCount = 0;

        public SceneViewport(CubeFace face)
        {
            Face = face;

            // Must run before AddViewportSide, which adds to viewToolStripMenuItem; that field is
            // created here and is null before this call.
            InitializeComponent();

            FormClosing += new FormClosingEventHandler(Editor.OnNewFormClosing);
            MouseWheel += new MouseEventHandler(OnWheelChange);

            KeyDown += new KeyEventHandler(OnKeyDown);

            // Item texts are the exact enum names, which lets OnChangeViewportSide turn them back
            // into a CubeFace with Enum.Parse.
            AddViewportSide(viewToolStripMenuItem, Enum.GetName(typeof(CubeFace), CubeFace.Top));
            AddViewportSide(viewToolStripMenuItem, Enum.GetName(typeof(CubeFace), CubeFace.Bottom));
            AddViewportSide(viewToolStripMenuItem, Enum.GetName(typeof(CubeFace), CubeFace.Front));
            AddViewportSide(viewToolStripMenuItem, Enum.GetName(typeof(CubeFace), CubeFace.Back));
            AddViewportSide(viewToolStripMenuItem, Enum.GetName(typeof(CubeFace), CubeFace.Left));
            AddViewportSide(viewToolStripMenuItem, Enum.GetName(typeof(CubeFace), CubeFace.Right));
        }
        private ToolStripMenuItem AddViewportSide(ToolStripMenuItem item, string name)
        {
            ToolStripMenuItem result = new ToolStripMenuItem();
            result.Text = name;
            result.Click += new EventHandler(OnChangeViewportSide);
            item.DropDownItems.Add(result);
            return result;
        }

        /// <summary>
        /// Shared Click handler for all six face items; the sender is the clicked item, and its
        /// text names the face.
        /// </summary>
        public void OnChangeViewportSide(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            Face = (CubeFace)Enum.Parse(typeof(CubeFace), item.Text);
            ChangeFace = true;
        }

        /// <summary>
        /// Steps each button through Up, Pressed, Down and Released. For example, holding a button
        /// over three calls gives Pressed, Down, Down, and letting go then gives Released, followed
        /// by Up on the next call. Each call consumes the deltas, so a second call with no movement
        /// in between reads zero.
        /// </summary>
        public void UpdateInput()
        {
            // Left mouse state
            if (LeftDown && LeftState == MouseState.Up) {
                LeftState = MouseState.Pressed;
            } else if (LeftDown && (LeftState == MouseState.Pressed || LeftState == MouseState.Down)) {
                LeftState = MouseState.Down;
            } else if (!LeftDown && (LeftState == MouseState.Down || LeftState == MouseState.Pressed)) {
                // A button let go while Pressed or Down shows Released for one call. A button
                // pressed and let go between two calls ends Up, because its flag is already false.
                LeftState = MouseState.Released;
            } else {
                LeftState = MouseState.Up;
            }

            // Middle mouse state
            if (MiddleDown && MiddleState == MouseState.Up)
            {
                MiddleState = MouseState.Pressed;
            }
            else if (MiddleDown && (MiddleState == MouseState.Pressed || MiddleState == MouseState.Down))
            {
                MiddleState = MouseState.Down;
            }
            else if (!MiddleDown && (MiddleState == MouseState.Down || MiddleState == MouseState.Pressed))
            {
                MiddleState = MouseState.Released;
            }
            else
            {
                MiddleState = MouseState.Up;
            }

            // Right mouse state
            if (RightDown && RightState == MouseState.Up)
            {
                RightState = MouseState.Pressed;
            }
            else if (RightDown && (RightState == MouseState.Pressed || RightState == MouseState.Down))
            {
                RightState = MouseState.Down;
            }
            else if (!RightDown && (RightState == MouseState.Down || RightState == MouseState.Pressed))
            {
                RightState = MouseState.Released;
            }
            else
            {
                RightState = MouseState.Up;
            }
            
            // Mouse delta
            DeltaMouseX = MouseX - LastMouseX;
            // Example: y is 80 now and was 95 at the previous call, so DeltaMouseY is -15; the X
            // delta above works the same way.
            DeltaMouseY = MouseY - LastMouseY;
            
            // Wheel delta
            DeltaMouseWheel = DeltaMouseWheelInc;
            DeltaMouseWheelInc = 0;

            // Update mouse state
            LastMouseX = MouseX;
            // Saved after the deltas so the next call measures movement from this point.
            LastMouseY = MouseY;
        }

        private void onMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                LeftDown = true;
                LeftState = MouseState.Pressed;
            }
            if (e.Button == MouseButtons.Middle)
            {
                MiddleDown = true;
            }
            if (e.Button == MouseButtons.Right)
            {
                RightDown = true;
            }
        }

        private void onMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                LeftDown = false;
                LeftState = MouseState.Released;
            }
            if (e.Button == MouseButtons.Middle)
            {
                MiddleDown = false;
            }
            if (e.Button == MouseButtons.Right)
            {
                RightDown = false;
            }
        }

        private void onMouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X;
            MouseY = e.Y;
        }
        private void OnWheelChange(object sender, MouseEventArgs e)
        {
            // One standard wheel notch is 120 units, so two notches up (240) add 2. Integer
            // division drops partial steps, so a 60-unit event adds 0.
            DeltaMouseWheelInc += e.Delta / 120;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Under Mono PerformClick runs a disabled item's Click too: while play has the main
            // menu and these tool buttons off, their keys do nothing.
            if (!Editor.Instance.MainMenuStrip.Enabled)
                return;

            // KeyCode is the key without its modifiers (under Mono, KeyValue holds them too), so
            // letters match the uppercase character whether or not Shift or Ctrl is held. These
            // tool keys ignore modifiers, so Ctrl+E also picks rotate.
            if ((int)e.KeyCode == 'Q')
                Editor.Instance.toolStripSelect.PerformClick();
            if ((int)e.KeyCode == 'W')
                Editor.Instance.toolStripTranslate.PerformClick();
            if ((int)e.KeyCode == 'E')
                Editor.Instance.toolStripRotate.PerformClick();
            if ((int)e.KeyCode == 'R')
                Editor.Instance.toolStripScale.PerformClick();

            // Control must be held, but Shift and Alt are not checked, so Ctrl+Shift+Z still
            // triggers undo.
            if ((int)e.KeyCode == 'Z' && e.Control)
                Editor.Instance.tool_Undo.PerformClick();
            if ((int)e.KeyCode == 'Y' && e.Control)
                Editor.Instance.tool_Redo.PerformClick();

            if ((int)e.KeyCode == 'C' && e.Control)
                Editor.Instance.tool_Copy.PerformClick();
            if ((int)e.KeyCode == 'V' && e.Control)
                Editor.Instance.tool_Paste.PerformClick();
            if ((int)e.KeyCode == 'B' && e.Control)
                Editor.Instance.tool_Clone.PerformClick();

            if ((int)e.KeyCode == 'D' && e.Control)
                Editor.Instance.makeInstanceToolStripMenuItem.PerformClick();

            if ((int)e.KeyCode == 'G' && e.Control)
                Editor.Instance.moveNodeChildrenCenterToolStripMenuItem.PerformClick();

            if ((int)e.KeyCode == 'H' && e.Control)
                Editor.Instance.moveNodeSceneOriginStripMenuItem.PerformClick();

        }

    }

}
