/*
 * Builds a panel filled by one rich text box, kept as a public field so the notes' text is read
 * and written through it.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    /// <summary>
    /// The level's free-text notes, kept with its context.
    /// </summary>
    public class SceneNotes : DockContent
    {
        public RichTextBox richTextBox1;

        public SceneNotes()
        {
            this.richTextBox1 = new RichTextBox();
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.Controls.Add(this.richTextBox1);
            this.Name = "SceneNotes";
            this.Text = "Notes";
        }
    }
}
