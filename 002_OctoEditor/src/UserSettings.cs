/*
 * Keeps the editor's option flags and a recent-files list, stored with XmlSerializer in an XML
 * file next to the executable. The flags mirror menu items on Editor.Instance: Load copies the
 * file's values into the menu checks, and Save copies the checks back into the properties before
 * writing. PopulateRecentFiles rebuilds the recent-file entries in two Open menus and then saves.
 * AddRecentFile and RemoveRecentFile edit the list and call it, and clicks on those entries are
 * passed on through LoadLevelClick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OctoEditor
{
    public class UserSettings
    {
        /// <summary>
        /// A relative name that Load and Save join to the executable's folder.
        /// </summary>
        private string configFilePath = "OctodadEditorSettings.config";

        /// <summary>
        /// XmlSerializer writes only public read-write members, here the five flags and
        /// RecentFiles; private fields like this one are skipped.
        /// </summary>
        private XmlSerializer SerializerObj;

        public bool UseUnrealContols { get; set; }

        public bool MaintainObjectPosition { get; set; }

        public bool TriggersDebugMode { get; set; }

        public bool TriggersLogEvents { get; set; }

        public bool HighlightHoveredObjects { get; set; }

        public event EventHandler LoadLevelClick;

        public UserSettings()
        {
            SerializerObj = XmlSerializer.FromTypes(new[] { typeof(UserSettings) })[0];
            UseUnrealContols = false;
            TriggersDebugMode = false;
            TriggersLogEvents = false;
            MaintainObjectPosition = false;
            HighlightHoveredObjects = false;
        }

        /// <summary>
        /// Set at the start of the first Load, so later calls return without reading the file
        /// again.
        /// </summary>
        bool isLoaded = false;

        List<string> recentFiles = new List<string>();

        /// <summary>
        /// Load the settings from a config file.
        /// </summary>
        public void Load()
        {
            if(!isLoaded) // Make sure we don't forget settings because it reads from the file again :D
            {
                isLoaded = true;

                string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), configFilePath);

                if (File.Exists(configFile))
                {
                    UserSettings settings = null;

                    // The finally closes the stream even when Deserialize throws, and the
                    // exception still leaves Load. By then isLoaded is true, so a later Load will
                    // not retry.
                    FileStream fs = new FileStream(configFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                    try
                    {
                        settings = (UserSettings)SerializerObj.Deserialize(fs);
                    }
                    finally
                    {
                        fs.Close();
                    }

                    if (settings != null)
                    {
                        // Only the list is taken over directly. The flags go to the menu checks,
                        // and Save later copies them back into this instance.
                        this.recentFiles = settings.RecentFiles;

                        Editor.Instance.useUnrealControlsToolStripMenuItem.Checked = settings.UseUnrealContols;
                        // The default item is checked as the opposite of the flag.
                        Editor.Instance.defaultToolStripMenuItem.Checked = !settings.UseUnrealContols;
                        Editor.Instance.triggersDebugModeToolStripMenuItem.Checked = settings.TriggersDebugMode;
                        Editor.Instance.logTriggerEventsToolStripMenuItem.Checked = settings.TriggersLogEvents;
                        Editor.Instance.keepObjectPositionToolStripMenuItem.Checked = settings.MaintainObjectPosition;
                        Editor.Instance.highlightHoveredObjectsToolStripMenuItem.Checked = settings.HighlightHoveredObjects;

                        // PopulateRecentFiles ends with Save, so it runs once the menu checks above
                        // hold the loaded states.
                        this.PopulateRecentFiles();
                    }
                }
                else //create the config file
                {
                    // Writing the current menu states creates the file for the next start.
                    Save();
                }
            }
        }

        /// <summary>
        /// The public getter and setter let XmlSerializer write and read the list as part of the
        /// settings.
        /// </summary>
        public List<string> RecentFiles 
        {
            get
            {
                return this.recentFiles;
            }
            set
            {
                this.recentFiles = value;
            }

        }

        /// <summary>
        /// Each drop-down keeps its first two items and loses the rest, so a repeat call replaces
        /// the old entries instead of adding to them. Each new entry's Tag is the menu that holds
        /// it, and the entry itself is the click sender, so the LoadLevelClick handler can tell the
        /// two menus apart.
        /// </summary>
        public void PopulateRecentFiles()
        {
            ToolStripItemCollection items = Editor.Instance.openToolStripMenuItem.DropDownItems;
            while (items.Count > 2)
            {
                items.RemoveAt(items.Count - 1);
            }

            for(int i=0; i<recentFiles.Count; i++)
            {

                ToolStripItem item = items.Add(RecentFiles[i]);
                item.Click += LoadRecentFile;
                item.Tag = Editor.Instance.openToolStripMenuItem;
            }




            items = Editor.Instance.openTabMenuItem.DropDownItems;
            while (items.Count > 2)
            {
                items.RemoveAt(items.Count - 1);
            }

            for (int i = 0; i < recentFiles.Count; i++)
            {

                ToolStripItem item = items.Add(RecentFiles[i]);
                item.Click += LoadRecentFile;
                item.Tag = Editor.Instance.openTabMenuItem;
            }

            Save();
        }

        /// <summary>
        /// Save settings to a config file.
        /// </summary>
        public void Save()
        {
            // These lines overwrite the properties from the menu checks, so a value set only
            // through a property is not what gets written.
            UseUnrealContols = Editor.Instance.useUnrealControlsToolStripMenuItem.Checked;
            TriggersDebugMode = Editor.Instance.triggersDebugModeToolStripMenuItem.Checked;
            TriggersLogEvents = Editor.Instance.logTriggerEventsToolStripMenuItem.Checked;
            MaintainObjectPosition = Editor.Instance.keepObjectPositionToolStripMenuItem.Checked;
            HighlightHoveredObjects = Editor.Instance.highlightHoveredObjectsToolStripMenuItem.Checked;

            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), configFilePath);

            // StreamWriter creates the file or overwrites it.
            System.IO.TextWriter writer = new StreamWriter(configFile);
            SerializerObj.Serialize(writer, this);
            writer.Close();
        }

        public void SaveEvent(Object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Keeps the list newest first, free of duplicates and at most 10 long. Example: with 10
        /// paths, a new one goes to index 0, the old last entry moves to index 10, and that entry
        /// is removed.
        /// </summary>
        public void AddRecentFile(string filePath)
        {
            if (!recentFiles.Contains(filePath))
            {
                recentFiles.Insert(0, filePath);
            }
            else // Move the file up a spot if it's already here
            {
                // Removing and then inserting at 0 sends an existing path to the front.
                recentFiles.Remove(filePath);
                recentFiles.Insert(0, filePath);
            }

            if (recentFiles.Count > 10)
            {
                recentFiles.RemoveAt(10);
            }
            
            PopulateRecentFiles();
        }

        internal void LoadRecentFile(Object sender, EventArgs e)
        {
            LoadLevelClick(sender, e);
        }

        /// <summary>
        /// A path not in the list still causes a menu rebuild and a save.
        /// </summary>
        internal void RemoveRecentFile(string filePath)
        {
            if(recentFiles.Contains(filePath))
            {
                recentFiles.Remove(filePath);
            }

            PopulateRecentFiles();
        }

        /// <summary>
        /// Returns the part of the path after the last match of a folder marker. The first marker
        /// found in the path is chosen, with the third as the fallback. If the chosen marker splits
        /// nothing, the first marker written with forward slashes is tried, and if that is absent
        /// too the whole path is kept.
        /// </summary>
        public string StripFullPath(string filePath)
        {
            string[] splitter = new[] { "aa\\Octodad\\" };
            if(filePath.Contains("aa\\Octodad\\"))
            {
                splitter[0] = "aa\\Octodad\\";
            }
            else if(filePath.Contains("Octodad Dadliest Catch Editor\\"))
            {
                splitter[0] = "Octodad Dadliest Catch Editor\\";
            }
            else
            {
                splitter[0] = "Octodad Dadliest Catch\\";
            }

            string[] split = filePath.Split(splitter, StringSplitOptions.None);

            string stripped = null;

            if (split.Length <= 1)
            {
                string[] splitter2 = new[] { "aa/Octodad/" };
                string[] split2 = filePath.Split(splitter2, StringSplitOptions.None);
                stripped = split2[split2.Length - 1];
                
            }
            else
            {
                stripped = split[split.Length - 1];
            }

            

            //Fixes the forward/backwards slash problem hopefully
            stripped = stripped.Replace("\\", "/");
            // Replace works in one left-to-right pass, so each pair of slashes becomes one,
            // turning "a//b" into "a/b".
            stripped = stripped.Replace("//", "/");

            return stripped;
        }
    }
}
