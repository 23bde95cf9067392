// The Workshop dialog's submit button, written from OnSubmitToWorkshop, which hooks it up, and the
// SteamManager steps (SteamManagerIsInitialized) that the engine asks before it talks to Steam.
using System;
using System.IO;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    /// <summary>
    /// Uploads the active level's file with the dialog's title and description to the Workshop and
    /// reports the result in the dialog's status line. A level that was never saved has no file to
    /// upload, so it is asked to be saved first.
    /// </summary>
    internal static void OnSubmitToWorkshopSubmitButton(object sender, EventArgs e)
    {
        var form = (OctoEditor.WorkshopSubmit)((Control)sender).FindForm();
        string path = OEditor.GetActiveContext().CurrentFilePath;
        if (!SteamManagerIsInitialized(SteamWorkshop.Manager()))
        {
            form.statusLabel.Text = "Steam is not running.";
            return;
        }
        if (!File.Exists(path))
        {
            form.statusLabel.Text = "Save the level before submitting it.";
            return;
        }
        SteamWorkshop.Submit(path, form.titleTextBox.Text, form.descriptionTextBox.Text);
        form.statusLabel.Text = "Submitted \"" + form.titleTextBox.Text + "\".";
    }
}
