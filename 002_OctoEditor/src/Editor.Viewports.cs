using System.Windows.Forms;

namespace OctoEditor
{
    public partial class Editor
    {
        /// <summary>
        /// The editor's frame: the program's glue updates the viewports, the transform widget and
        /// the view on each tick.
        /// </summary>
        public Timer FrameTimer;

        /// <summary>
        /// Makes the viewports, looking from the top, the front and the left, in a row below the
        /// scene view, and the frame's timer. No DockPanel is used.
        /// </summary>
        private void CreateViewports()
        {
            TableLayoutPanel row = new TableLayoutPanel();
            row.Dock = DockStyle.Bottom;
            row.Height = 210;
            row.ColumnCount = 3;
            row.RowCount = 1;
            foreach (CubeFace face in new[] { CubeFace.Top, CubeFace.Front, CubeFace.Left })
            {
                row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 3));
                SceneViewport viewport = new SceneViewport(face);
                viewport.TopLevel = false;
                viewport.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                viewport.Dock = DockStyle.Fill;
                // A click gives the viewport the keys, for its shortcuts.
                viewport.MouseDown += (sender, e) => viewport.Focus();
                row.Controls.Add(viewport);
                viewport.Show();
                SceneViewport.Add(viewport);
            }
            centerSplit.Panel1.Controls.Add(row);
            FrameTimer = new Timer(components);
            FrameTimer.Interval = 20;
        }
    }
}
