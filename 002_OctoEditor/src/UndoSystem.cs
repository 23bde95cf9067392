using System;
using System.Collections.Generic;

namespace OctoEditor
{
    /// <summary>
    /// One step that the undo history can run again and reverse.
    /// </summary>
    public abstract class UndoAction
    {
        public abstract void Execute();
        public abstract void UnExecute();
    }

    /// <summary>
    /// A step given as a pair of delegates.
    /// </summary>
    public class DelegateAction : UndoAction
    {
        private Action execute;
        private Action unExecute;

        public DelegateAction(Action execute, Action unExecute)
        {
            this.execute = execute;
            this.unExecute = unExecute;
        }

        public override void Execute() { execute(); }
        public override void UnExecute() { unExecute(); }
    }

    /// <summary>
    /// The steps recorded between StartMultipleAction and EndMultipleAction, undone as one.
    /// </summary>
    public class MultipleAction : UndoAction
    {
        public List<UndoAction> Actions = new List<UndoAction>();

        public override void Execute()
        {
            foreach (UndoAction action in Actions)
                action.Execute();
        }

        public override void UnExecute()
        {
            for (int i = Actions.Count - 1; i >= 0; i--)
                Actions[i].UnExecute();
        }
    }

    /// <summary>
    /// The undo and redo history of one context.
    /// </summary>
    public class ActionManager
    {
        private List<UndoAction> undoStack = new List<UndoAction>();
        private List<UndoAction> redoStack = new List<UndoAction>();
        private MultipleAction multipleAction;
        private int multipleDepth;
        private bool unsaved;

        /// <summary>
        /// Called after each whole step is done, undone or redone, so the editor can show the
        /// scene as it now is.
        /// </summary>
        public static Action StepDone;

        /// <summary>
        /// True while the level has changes that are not saved. Setting it writes the active
        /// level's name, with a trailing '*' while unsaved, on its tab and after the title's " - ".
        /// </summary>
        public bool Unsaved
        {
            get { return unsaved; }
            set
            {
                unsaved = value;
                SceneContext context = Editor.Instance.ActiveContext;
                if (context != null && context.Tool != null)
                    context.Tool.Text = context.ContextName + (value ? "*" : "");
                string title = Editor.Instance.Text;
                int separator = title.IndexOf(" - ");
                if (context != null && separator >= 0)
                    title = title.Substring(0, separator + 3) + context.ContextName;
                Editor.Instance.Text = title.TrimEnd('*') + (value ? "*" : "");
            }
        }

        public bool CanUndo { get { return undoStack.Count > 0; } }
        public bool CanRedo { get { return redoStack.Count > 0; } }

        /// <summary>
        /// Runs the step and records it; between StartMultipleAction and EndMultipleAction it
        /// joins the open group.
        /// </summary>
        public void RecordAction(UndoAction action)
        {
            action.Execute();
            if (multipleAction != null)
            {
                multipleAction.Actions.Add(action);
                return;
            }
            Push(action);
        }

        private void Push(UndoAction action)
        {
            undoStack.Add(action);
            redoStack.Clear();
            Unsaved = true;
            UndoSystem.ActiveInstance.UpdateUndoRedoButtons();
            if (StepDone != null)
                StepDone();
        }

        public void StartMultipleAction()
        {
            if (multipleDepth++ == 0)
                multipleAction = new MultipleAction();
        }

        public void EndMultipleAction()
        {
            if (multipleDepth == 0 || --multipleDepth > 0)
                return;
            MultipleAction group = multipleAction;
            multipleAction = null;
            if (group.Actions.Count > 0)
                Push(group);
        }

        public void Undo()
        {
            if (!CanUndo)
                return;
            UndoAction action = undoStack[undoStack.Count - 1];
            undoStack.RemoveAt(undoStack.Count - 1);
            action.UnExecute();
            redoStack.Add(action);
            Unsaved = true;
            UndoSystem.ActiveInstance.UpdateUndoRedoButtons();
            if (StepDone != null)
                StepDone();
        }

        public void Redo()
        {
            if (!CanRedo)
                return;
            UndoAction action = redoStack[redoStack.Count - 1];
            redoStack.RemoveAt(redoStack.Count - 1);
            action.Execute();
            undoStack.Add(action);
            Unsaved = true;
            UndoSystem.ActiveInstance.UpdateUndoRedoButtons();
            if (StepDone != null)
                StepDone();
        }
    }

    /// <summary>
    /// Each context owns one; ActiveInstance is the one of the context shown.
    /// </summary>
    public class UndoSystem
    {
        public static UndoSystem ActiveInstance;

        public ActionManager ActionManager = new ActionManager();

        public void UpdateUndoRedoButtons()
        {
            Editor.Instance.tool_Undo.Enabled = ActionManager.CanUndo;
            Editor.Instance.tool_Redo.Enabled = ActionManager.CanRedo;
        }
    }
}
