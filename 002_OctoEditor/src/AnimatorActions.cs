using System;

namespace OctoEditor
{
    /// <summary>
    /// An undo step about one animator of a scene node. Doing it calls Do with the action as
    /// sender, undoing it calls Undo; the engine's handlers read SceneNode, Index and
    /// IsUndoAction, which marks a step of the undo system's own about the animator alone.
    /// </summary>
    public abstract class AnimatorAction : UndoAction
    {
        public uint SceneNode;
        public int Index;
        public bool IsUndoAction;
        public EventHandler Do;
        public EventHandler Undo;

        protected AnimatorAction(uint sceneNode, int index)
        {
            SceneNode = sceneNode;
            Index = index;
        }

        public override void Execute()
        {
            Do(this, EventArgs.Empty);
        }

        public override void UnExecute()
        {
            Undo(this, EventArgs.Empty);
        }
    }

    public class CreateAnimatorAction : AnimatorAction
    {
        public CreateAnimatorAction(uint sceneNode, int index) : base(sceneNode, index) { }
    }

    public class DeleteAnimatorAction : AnimatorAction
    {
        public DeleteAnimatorAction(uint sceneNode, int index) : base(sceneNode, index) { }
    }
}
