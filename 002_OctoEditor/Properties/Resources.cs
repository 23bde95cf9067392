using System.Drawing;

namespace OctoEditor.Properties
{
    /// <summary>
    /// The editor's images. The art is not in the project, so each is a blank placeholder of its
    /// size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap collapse
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
