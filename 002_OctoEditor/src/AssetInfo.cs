/*
 * Holds one asset's path and four sound paths, stored as one entry of the serialized AssetSettings
 * list.
 */
namespace OctoEditor
{
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public class AssetInfo
    {
        /// <summary>
        /// AssetSettings lookups compare this case-insensitively with the requested asset, and the
        /// first matching entry wins.
        /// </summary>
        public string AssetPath { get; set; }
        public string CollisionSound { get; set; }
        public string DragSound { get; set; }
        public string GrabSound { get; set; }
        public string OnDynamicSound { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create entries while
        /// loading.
        /// </summary>
        public AssetInfo()
        {
        }

    }
}
