/*
 * Lays the dialog out at fixed pixel positions: two captions on the left, the two text boxes
 * beside them, and a status label sharing the bottom row with the Submit button.
 */
using System.Windows.Forms;

namespace OctoEditor
{
    /// <summary>
    /// The Workshop submission dialog: the level's title and description, and the submit button
    /// whose handler the engine registers.
    /// </summary>
    public class WorkshopSubmit : Form
    {
        public TextBox titleTextBox;
        public TextBox descriptionTextBox;
        public Label statusLabel;
        public Button submitButton;

        public WorkshopSubmit()
        {
            this.titleTextBox = new TextBox() { Left = 90, Top = 12, Width = 280, Name = "titleTextBox" };
            // Multiline is what lets this box take the 80-pixel height, since a single-line box
            // sizes itself to its font.
            this.descriptionTextBox = new TextBox() { Left = 90, Top = 40, Width = 280, Height = 80, Multiline = true, Name = "descriptionTextBox" };
            this.statusLabel = new Label() { Left = 12, Top = 132, Width = 270, Name = "statusLabel" };
            this.submitButton = new Button() { Left = 295, Top = 128, Width = 75, Text = "Submit", Name = "submitButton" };
            this.Controls.Add(new Label() { Left = 12, Top = 15, Width = 75, Text = "Title" });
            this.Controls.Add(new Label() { Left = 12, Top = 43, Width = 75, Text = "Description" });
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.submitButton);
            // The 384 by 164 client area leaves 14 pixels to the right of the text boxes and the
            // button, whose right edges all sit at 370.
            this.ClientSize = new System.Drawing.Size(384, 164);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "WorkshopSubmit";
            this.Text = "Submit to Workshop";
        }
    }
}
