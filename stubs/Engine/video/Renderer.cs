// Stand-in for the engine's renderer (Irrlicht's video driver, which draws the scene manager's
// nodes through a camera into a window), which is not rebuilt: the editor's frame hands it the
// scene, the camera and the window each tick, and it draws nothing.
namespace irr.video
{
    internal static class Renderer
    {
        /// <summary>
        /// Draws the scene as the camera sees it into the window: nothing is drawn.
        /// </summary>
        internal static void DrawScene(uint sceneManager, uint camera, System.Windows.Forms.Control window)
        {
        }
    }
}
