using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using irr.gui;
using irr.scene;
using OctoEditor;

/// <summary>
/// Play mode's side of the glue, with the Workshop command, GUI files and sub-levels.
/// </summary>
internal static unsafe partial class OEditor
{
    /// <summary>
    /// Set to switch between editing and playing; the editor's frame reads it.
    /// </summary>
    internal static bool GotoEditModeChange;

    internal static void QueueGoToEditMode()
    {
        GotoEditModeChange = true;
    }

    /// <summary>True while the level is played.</summary>
    internal static bool Playing;

    private static CGUIPauseScreen* pauseScreen;
    private static Panel pausePanel;
    private static Stopwatch playClock;
    private static Dictionary<uint, List<string[]>> levelBeforePlay;
    private static Dictionary<ToolStripItem, bool> toolsBeforePlay;

    static partial void RegisterPlayHandlers()
    {
        Editor.tool_Play.Click += Module1.OnPlay;
        Editor.submitToWorkshopToolStripMenuItem.Click += Module1.OnSubmitToWorkshop;
        Editor.SceneViewer.openNewTabMenuItem.Click += (sender, e) => OpenSubLevel();
    }

    /// <summary>
    /// Switches between editing and playing when asked; while playing, the level's scene objects
    /// are animated and the pause screen is updated.
    /// </summary>
    static partial void PlayFrame()
    {
        if (GotoEditModeChange)
        {
            GotoEditModeChange = false;
            if (Playing)
                StopPlay();
            else if (Editor.ActiveContext.IsLevel())
                StartPlay();
        }
        if (Playing)
        {
            AnimateNode(GetScene().Root, (uint)playClock.ElapsedMilliseconds);
            Module1.PauseScreenDraw(pauseScreen);
            pausePanel.Visible = *((byte*)pauseScreen + 140) != 0;
        }
    }

    /// <summary>
    /// Keeps the level's nodes as they are, turns the editing commands off and shows the pause
    /// screen as the game's screen.
    /// </summary>
    private static void StartPlay()
    {
        SceneGraph scene = GetScene();
        levelBeforePlay = new Dictionary<uint, List<string[]>>();
        foreach (uint node in scene.Nodes.Keys)
            levelBeforePlay[node] = SceneGraph.StandardAttributes((ISceneNode*)node);
        scene.RestartAnimators();
        toolsBeforePlay = new Dictionary<ToolStripItem, bool>();
        foreach (ToolStripItem item in Editor.tool_Play.Owner.Items)
        {
            toolsBeforePlay[item] = item.Enabled;
            item.Enabled = item == Editor.tool_Play;
        }
        SetEditing(false);
        pauseScreen = (CGUIPauseScreen*)Module1.@new(GuiWorkspace.ElementSize);
        for (int i = 0; i < GuiWorkspace.ElementSize; i++)
            ((byte*)pauseScreen)[i] = 0;
        Module1.PauseScreenSetVisible(pauseScreen, true);
        pausePanel = new Panel { Left = 10, Top = 10, Width = 160, Height = 120, BackColor = Color.FromArgb(32, 32, 48), Name = "pauseScreen" };
        var editMode = new Button { Text = "Edit Mode", Name = "editModeButton", Width = 120, Height = 32, Left = 20, Top = 70, BackColor = SystemColors.Control };
        editMode.Click += (sender, e) => Module1.PauseScreenOnEditModeClicked(pauseScreen, null);
        pausePanel.Controls.Add(new Label { Text = "Paused", ForeColor = Color.White, Font = new Font(FontFamily.GenericSansSerif, 20), Left = 20, Top = 20, AutoSize = true });
        pausePanel.Controls.Add(editMode);
        GetPanel().Controls.Add(pausePanel);
        pausePanel.BringToFront();
        playClock = Stopwatch.StartNew();
        Playing = true;
    }

    /// <summary>
    /// Puts the level's nodes back as they were before play and gives the editor back.
    /// </summary>
    private static void StopPlay()
    {
        Playing = false;
        foreach (KeyValuePair<uint, List<string[]>> node in levelBeforePlay)
            foreach (string[] attribute in node.Value)
                SceneGraph.SetStandardAttribute((ISceneNode*)node.Key, attribute[1], attribute[2]);
        foreach (KeyValuePair<ToolStripItem, bool> item in toolsBeforePlay)
            item.Key.Enabled = item.Value;
        SetEditing(true);
        GetPanel().Controls.Remove(pausePanel);
        pausePanel.Dispose();
        Module1.PauseScreenSetVisible(pauseScreen, false);
        Module1.delete(pauseScreen);
        OSceneTree.Refresh();
        FillAttributeGrid();
    }

    private static void SetEditing(bool enabled)
    {
        Editor.MainMenuStrip.Enabled = enabled;
        // Under Mono a disabled menu strip's items still take their shortcut keys; a disabled drop-down's do not.
        foreach (ToolStripMenuItem menu in Editor.MainMenuStrip.Items)
            menu.DropDown.Enabled = enabled;
        Editor.SceneViewer.currentLevels.Enabled = enabled;
        Editor.SceneTreeAdv.Enabled = enabled;
        Editor.SceneAttributes.Enabled = enabled;
        Editor.SceneMaterials.Enabled = enabled;
        Editor.SceneAnimators.Enabled = enabled;
    }

    /// <summary>
    /// A visible node runs its OnAnimate, then its children theirs; a hidden node and its
    /// children are not animated.
    /// </summary>
    private static void AnimateNode(ISceneNode* node, uint timeMs)
    {
        if (!Module1.SceneNodeIsVisible(node))
            return;
        switch (GetScene().Nodes[(uint)node].Type)
        {
            case "PhysicsObject":
                Module1.PhysicsObjectOnAnimate((PhysicsObject*)node, timeMs);
                break;
            case "AdvancedPhysicsObject":
                Module1.AdvancedPhysicsObjectOnAnimate((AdvancedPhysicsObject*)node, timeMs);
                break;
            case "TextObject":
                Module1.TextObjectOnAnimate((TextObject*)node, timeMs);
                break;
            case "VariableObject":
                Module1.VariableObjectOnAnimate((VariableObject*)node, timeMs);
                break;
            case "ForceVolumeObject":
                Module1.ForceVolumeObjectOnAnimate((ForceVolumeObject*)node, timeMs);
                break;
            default:
                Module1.SceneNodeOnAnimate(node, timeMs);
                break;
        }
        foreach (uint child in SceneGraph.Children(node))
            AnimateNode((ISceneNode*)child, timeMs);
    }

    /// <summary>
    /// A sub-level node gives the scene menus the sub-level menu, any other node the default one.
    /// </summary>
    static partial void ChangeContextMenu()
    {
        ISceneNode* node = GetSelectedNode();
        bool subLevel = node != null && GetScene().Nodes[(uint)node].Type == "SubLevelObject";
        Editor.SceneViewer.ChangeContextMenu(subLevel ? eContextMenuType.Sublevel : eContextMenuType.Default);
    }

    /// <summary>
    /// The sub-level menu's Open in New Tab: the selected sub-level's level file (its LevelFile
    /// attribute) in a new tab, or its tab when it is open.
    /// </summary>
    private static void OpenSubLevel()
    {
        XElement file = GetScene().Nodes[Editor.ActiveContext.SelectedNode].Attributes.Find(a => (string)a.Attribute("name") == "LevelFile");
        string path = (string)file.Attribute("value");
        if (Editor.SwitchContext(path) == null)
            LoadContextPath(path, true);
    }

    // ---- GUI files ----

    /// <summary>
    /// The attribute writers of the engine's screens by their type in the GUI file, each given the
    /// screen at the offset its writer steps back from; other elements use the element base's.
    /// </summary>
    private static AttributeExchange GuiWriter(string type)
    {
        switch (type)
        {
            case "MainScreen": return (e, a, o) => Module1.MainScreen_SerializeAttributes((CGUIMainScreen*)((byte*)e + 24), a, o);
            case "SettingsAudio": return (e, a, o) => Module1.SettingsAudioSerializeAttributes((CGUISettingsAudio*)((byte*)e + 108), a, o);
            case "SettingsControls": return (e, a, o) => Module1.SerializeSettingsControls((CGUISettingsControls*)((byte*)e + 108), a, o);
            case "SettingsGame": return (e, a, o) => Module1.SettingsGameSerializeAttributes((CGUISettingsGame*)((byte*)e + 112), a, o);
            case "SettingsInputRemap": return (e, a, o) => Module1.SerializeSettingsInputRemap((CGUISettingsInputRemap*)((byte*)e + 120), a, o);
            case "SettingsGraphics": return (e, a, o) => Module1.SettingsGraphicsSerializeAttributes((CGUISettingsGraphics*)((byte*)e + 152), a, o);
            case "ExtrasScreen": return (e, a, o) => Module1.SerializeAttributes((CGUIExtrasScreen*)((byte*)e + 116), a, o);
            case "CalibrationScreen": return (e, a, o) => Module1.CalibrationScreen_SerializeAttributes((CGUICalibrationScreen*)((byte*)e + 116), a, o);
            case "TiesScreen": return (e, a, o) => Module1.SerializeTiesScreen((CGUITiesScreen*)((byte*)e + 132), a, o);
            case "LevelSelectScreen": return (e, a, o) => Module1.SerializeAttributes((CGUILevelSelectScreen*)((byte*)e + 144), a, o);
            case "WorkshopScreen": return (e, a, o) => Module1.SerializeWorkshopScreen((CGUIWorkshopScreen*)((byte*)e + 152), a, o);
            case "PlayScreen": return (e, a, o) => Module1.SerializePlayScreen((CGUIPlayScreen*)((byte*)e + 156), a, o);
            case "StatsScreen": return (e, a, o) => Module1.SerializeStatsScreen((CGUIStatsScreen*)((byte*)e + 156), a, o);
            case "MultiplayerScreen": return (e, a, o) => Module1.SerializeMultiplayerScreen((CGUIMultiplayerScreen*)((byte*)e + 168), a, o);
            case "PauseScreen": return (e, a, o) => Module1.PauseScreenSerializeAttributes((CGUIPauseScreen*)((byte*)e + 172), a, o);
            case "DialogBox": return (e, a, o) => Module1.GuiDialogBoxSerializeAttributes((CGUIDialogBox*)((byte*)e + 172), a, o);
        }
        return Module1.GuiElementSerializeAttributes;
    }

    /// <summary>The attribute readers, as GuiWriter gives the writers.</summary>
    private static AttributeExchange GuiReader(string type)
    {
        switch (type)
        {
            case "MainScreen": return (e, a, o) => Module1.MainScreenDeserializeAttributes((CGUIMainScreen*)((byte*)e + 24), a, o);
            case "SettingsAudio": return (e, a, o) => Module1.SettingsAudioDeserializeAttributes((CGUISettingsAudio*)((byte*)e + 108), a, o);
            case "SettingsControls": return (e, a, o) => Module1.DeserializeSettingsControls((CGUISettingsControls*)((byte*)e + 108), a, o);
            case "SettingsGame": return (e, a, o) => Module1.SettingsGameDeserializeAttributes((CGUISettingsGame*)((byte*)e + 112), a, o);
            case "SettingsInputRemap": return (e, a, o) => Module1.DeserializeSettingsInputRemap((CGUISettingsInputRemap*)((byte*)e + 120), a, o);
            case "SettingsGraphics": return (e, a, o) => Module1.SettingsGraphicsDeserializeAttributes((CGUISettingsGraphics*)((byte*)e + 152), a, o);
            case "ExtrasScreen": return (e, a, o) => Module1.DeserializeAttributes((CGUIExtrasScreen*)((byte*)e + 116), a, o);
            case "CalibrationScreen": return (e, a, o) => Module1.CalibrationScreen_DeserializeAttributes((CGUICalibrationScreen*)((byte*)e + 116), a, o);
            case "TiesScreen": return (e, a, o) => Module1.DeserializeTiesScreen((CGUITiesScreen*)((byte*)e + 132), a, o);
            case "LevelSelectScreen": return (e, a, o) => Module1.DeserializeAttributes((CGUILevelSelectScreen*)((byte*)e + 144), a, o);
            case "WorkshopScreen": return (e, a, o) => Module1.DeserializeWorkshopScreen((CGUIWorkshopScreen*)((byte*)e + 152), a, o);
            case "PlayScreen": return (e, a, o) => Module1.DeserializePlayScreen((CGUIPlayScreen*)((byte*)e + 156), a, o);
            case "StatsScreen": return (e, a, o) => Module1.DeserializeStatsScreen((CGUIStatsScreen*)((byte*)e + 156), a, o);
            case "MultiplayerScreen": return (e, a, o) => Module1.DeserializeMultiplayerScreen((CGUIMultiplayerScreen*)((byte*)e + 168), a, o);
            case "PauseScreen": return (e, a, o) => Module1.PauseScreenDeserializeAttributes((CGUIPauseScreen*)((byte*)e + 172), a, o);
            case "DialogBox": return (e, a, o) => Module1.GuiDialogBoxDeserializeAttributes((CGUIDialogBox*)((byte*)e + 172), a, o);
        }
        return Module1.GuiElementDeserializeAttributes;
    }

    /// <summary>Reads a GUI file into the context's workspace.</summary>
    private static void LoadGui(SceneContext context, string path)
    {
        GuiWorkspace workspace = GuiWorkspace.Create();
        workspace.Load(path, GuiReader);
        context.GUIWorkspace = workspace.Handle;
    }

    private static GuiWorkspace GetGui()
    {
        return GuiWorkspace.Of(Editor.ActiveContext.GUIWorkspace);
    }

    /// <summary>The tree's node of a GUI element and its children, each Tag the element's address.</summary>
    internal static Aga.Controls.Tree.Node MakeGuiNode(IGUIElement* element)
    {
        var node = new Aga.Controls.Tree.Node(GuiWorkspace.Name(element));
        node.Tag = (uint)element;
        foreach (uint child in GuiWorkspace.Children(element))
            node.Nodes.Add(MakeGuiNode((IGUIElement*)child));
        return node;
    }

    /// <summary>
    /// Fills the Attributes grid with the selected element's attributes as its type's writer
    /// gives them.
    /// </summary>
    private static void FillGuiGrid()
    {
        CustomClass grid = Editor.ActiveContext.propAttribute;
        grid.Clear();
        var element = (IGUIElement*)Editor.ActiveContext.SelectedNode;
        if (element != null)
        {
            irr.io.IAttributes* attributes = GuiWorkspace.NewAttributes();
            GuiWriter(GuiWorkspace.Type(element))(element, attributes, null);
            foreach (XElement attribute in GuiWorkspace.Attributes(attributes))
                grid.Add(NewProperty(attribute.Name.LocalName, (string)attribute.Attribute("name"), (string)attribute.Attribute("value"), attribute));
            GuiWorkspace.DropAttributes(attributes);
        }
        Editor.SceneAttributes.sceneNodePropertyGrid.SelectedObject = null;
        Editor.SceneAttributes.sceneNodePropertyGrid.SelectedObject = grid;
    }

    /// <summary>
    /// A value edited in the grid goes to the element through its type's reader, as one undo step.
    /// </summary>
    private static void OnGuiAttributeChanged(CustomProperty property, object oldValue)
    {
        var element = (IGUIElement*)Editor.ActiveContext.SelectedNode;
        var kind = ((XElement)property.Tag).Name;
        string name = property.Name;
        string newText = ToText(property.Value);
        string oldText = ToText(oldValue);
        Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(new DelegateAction(
            () => SetGuiAttribute(element, kind, name, newText),
            () => SetGuiAttribute(element, kind, name, oldText)));
    }

    private static void SetGuiAttribute(IGUIElement* element, XName kind, string name, string value)
    {
        irr.io.IAttributes* attributes = GuiWorkspace.NewAttributes();
        GuiWorkspace.Attributes(attributes).Add(new XElement(kind, new XAttribute("name", name), new XAttribute("value", value)));
        GuiReader(GuiWorkspace.Type(element))(element, attributes, null);
        GuiWorkspace.DropAttributes(attributes);
        Editor.ActiveContext.SelectedNode = (uint)element;
    }
}
