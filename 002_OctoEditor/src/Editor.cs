using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    /// <summary>
    /// The main window. It holds the panels, the open contexts (one a level tab) and the menus and
    /// tool buttons; the program's glue registers the engine's handlers on them.
    /// </summary>
    public partial class Editor : Form
    {
        public static Editor Instance;

        public SceneViewer SceneViewer;
        public SceneTreeAdv SceneTreeAdv;
        public SceneAttributes SceneAttributes;
        public SceneMaterials SceneMaterials;
        public SceneAnimators SceneAnimators;
        public SceneNotes SceneNotes;
        public SceneToDo SceneToDo;
        public AssetLibrary AssetLibrary;
        public List<SceneViewport> SceneViewport = new List<SceneViewport>();
        public UserSettings UserSettings;

        public SceneContext ActiveContext;
        public List<SceneContext> SceneContexts = new List<SceneContext>();

        /// <summary>
        /// Called by SceneContext.SwitchContext with the context being shown, so the engine can
        /// show that context's scene.
        /// </summary>
        public Action<SceneContext> SwitchContextEvent = delegate { };

        public Editor()
        {
            Instance = this;
            InitializeComponent();

            SceneViewer = new SceneViewer();
            SceneTreeAdv = new SceneTreeAdv();
            SceneAttributes = new SceneAttributes();
            SceneMaterials = new SceneMaterials();
            SceneAnimators = new SceneAnimators();
            SceneNotes = new SceneNotes();
            SceneToDo = new SceneToDo();
            AssetLibrary = new AssetLibrary();
            UserSettings = new UserSettings();

            Place(SceneTreeAdv, mainSplit.Panel1);
            Place(SceneViewer, centerSplit.Panel1);
            PlaceTab(SceneNotes, bottomTabs);
            PlaceTab(SceneToDo, bottomTabs);
            PlaceTab(AssetLibrary, bottomTabs);
            PlaceTab(SceneAttributes, propertyTabs);
            PlaceTab(SceneMaterials, propertyTabs);
            PlaceTab(SceneAnimators, propertyTabs);
            CreateViewports();
        }

        /// <summary>
        /// Shows a panel inside the main window, filling the given control. No DockPanel is used.
        /// </summary>
        private static void Place(DockContent content, Control parent)
        {
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            parent.Controls.Add(content);
            content.Show();
        }

        private static void PlaceTab(DockContent content, TabControl tabs)
        {
            TabPage page = new TabPage(content.Text);
            tabs.TabPages.Add(page);
            Place(content, page);
        }

        /// <summary>
        /// Shows the context with that name. A trailing '*' (the unsaved mark on its tab) is
        /// ignored. Returns null when no context has the name.
        /// </summary>
        public SceneContext SwitchContext(string name)
        {
            name = name.TrimEnd('*');
            foreach (SceneContext context in SceneContexts)
            {
                if (context.ContextName == name)
                {
                    if (context != ActiveContext)
                        context.SwitchContext();
                    return context;
                }
            }
            return null;
        }

        /// <summary>
        /// Closes the context with that name and its tab, then shows the first one left.
        /// </summary>
        public void CloseContext(string name)
        {
            SceneContext context = SceneContexts.Find(c => c.ContextName == name);
            if (context == null)
                return;
            SceneContexts.Remove(context);
            if (context == ActiveContext)
                ActiveContext = null;
            SceneViewer.currentLevels.TabPages.Remove(context.Tool);
            if (ActiveContext == null && SceneContexts.Count > 0)
                SceneContexts[0].SwitchContext();
        }

        /// <summary>
        /// The program's folder, ending with a separator.
        /// </summary>
        public string GetStartupPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// The panel the engine draws the scene into.
        /// </summary>
        public Control GetPanel()
        {
            return SceneViewer.panel1;
        }

        /// <summary>
        /// A closed viewport leaves the list, so the frame no longer updates it.
        /// </summary>
        public static void OnNewFormClosing(object sender, FormClosingEventArgs e)
        {
            SceneViewport viewport = sender as SceneViewport;
            if (viewport != null && Instance != null)
                Instance.SceneViewport.Remove(viewport);
        }
    }
}
