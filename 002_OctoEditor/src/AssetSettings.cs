namespace OctoEditor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// This class holds the sound settings of the assets.  These settings
    /// are serialized to the application folder so they will be good for
    /// all users that have access to the application directory on a machine.
    /// </summary>
    public class AssetSettings
    {
        /// <summary>
        /// true once the settings file has been loaded
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// the object that will be used to serialize and deserialize instances 
        /// of this object type.
        /// </summary>
        private XmlSerializer SerializerObj;

        /// <summary>
        /// This is a public field so XmlSerializer writes it. Load replaces the list instance, so
        /// references taken before Load keep the old list.
        /// </summary>
        public List<AssetInfo> AssetInfos = new List<AssetInfo>();

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public AssetSettings()
        {
            // get the first serializer object in the list.
            SerializerObj = XmlSerializer.FromTypes(new Type[] { typeof(AssetSettings) })[0];
        }

        /// <summary>
        /// This method will attempt to load the file that contains the saved
        /// state of the asset settings.  If the file is missing or this is
        /// the first time it is being run a default settings file will be
        /// saved to the application directory.
        /// </summary>
        public void Load()
        {
            // make sure we haven't already loaded the config file -- the load
            // should only happen once per application to make sure we lazy load
            // the settings as needed
            if (!this.isLoaded)
            {
                // let the management of this class know that we have already
                // completed the load process once for the instance
                this.isLoaded = true;

                // build the complete path to the file
                string configFile = System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                    "AssetSettings.xml");

                // if the file exists, then read the serialized state of the
                // settings
                if (System.IO.File.Exists(configFile))
                {
                    // isLoaded is already true at this point, so a load that throws is not tried
                    // again on this instance.
                    AssetSettings settings = null;

                    // open the file
                    System.IO.FileStream fileStream
                        = new System.IO.FileStream(
                            configFile,
                            System.IO.FileMode.Open,
                            System.IO.FileAccess.Read,
                            System.IO.FileShare.Read);

                    // deserialize the object from the file without resolving
                    // document type definitions or external entities
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are rejected and no external resolution happens, so a file that
                    // contains a DOCTYPE fails to load.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    try
                    {
                        using (XmlReader reader = XmlReader.Create(fileStream, readerSettings))
                        {
                            // The root must be the AssetSettings element that Save writes.
                            settings = (AssetSettings)SerializerObj.Deserialize(reader);
                        }
                    }
                    finally
                    {
                        // close the file
                        fileStream.Close();
                    }

                    // if the settings object was deserialized properly, then
                    // copy the settings over to this instance
                    if (settings != null)
                    {
                        // The whole list is taken over. If the file has no AssetInfos element, the
                        // new instance's empty list is used.
                        this.AssetInfos = settings.AssetInfos;
                    }
                }
                else
                {
                    // no settings file found, save defaults for the first
                    // time use
                    this.Save();
                }
            }
        }

        /// <summary>
        /// this method will write the current state of this instance out
        /// to a file.
        /// </summary>
        public void Save()
        {
            // build the complete path to the file
            string configFile
                = System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                "AssetSettings.xml");

            // open/create a stream to the file
            System.IO.TextWriter writer
                = new System.IO.StreamWriter(configFile);

            // serialize the current state of this class instance to the serializer
            this.SerializerObj.Serialize(writer, this);

            // close the file
            writer.Close();
        }

        /// <summary>
        /// this event handler will cause the settings to be flushed out to
        /// the settings file
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        public void SaveEvent(object sender, EventArgs e)
        {
            // The EventHandler signature lets Save be subscribed directly to an event.
            this.Save();
        }

        #region Methods

        /// <summary>
        /// attempts to find a collision sound for the specified asset
        /// </summary>
        /// <param name="asset">asset path and name</param>
        /// <returns>path to collision sound file or null</returns>
        public string GetCollisionSound(string asset)
        {
            // This is a linear, case-insensitive search on AssetPath. With duplicate paths, the
            // first entry wins. A matching entry whose sound is null returns null, just like no
            // match. A null asset matches an entry whose AssetPath is null, because string.Compare
            // treats two nulls as equal.
            foreach (AssetInfo ai in this.AssetInfos)
            {
                // The ignoreCase overload compares using the current culture.
                if (string.Compare(ai.AssetPath, asset, true) == 0)
                {
                    return ai.CollisionSound;
                }
            }

            // nothing was found return null
            return null;
        }

        /// <summary>
        /// attempts to find a drag sound for the specified asset
        /// </summary>
        /// <param name="asset">asset path and name</param>
        /// <returns>path to drag sound file or null</returns>
        public string GetDragSound(string asset)
        {
            // Same lookup rules as GetCollisionSound.
            foreach (AssetInfo ai in this.AssetInfos)
            {
                if (string.Compare(ai.AssetPath, asset, true) == 0)
                {
                    return ai.DragSound;
                }
            }

            // nothing was found return null
            return null;
        }

        /// <summary>
        /// attempts to find a grab sound for the specified asset
        /// </summary>
        /// <param name="asset">asset path and name</param>
        /// <returns>path to grab sound file or null</returns>
        public string GetGrabSound(string asset)
        {
            // Same lookup rules as GetCollisionSound.
            foreach (AssetInfo ai in this.AssetInfos)
            {
                if (string.Compare(ai.AssetPath, asset, true) == 0)
                {
                    return ai.GrabSound;
                }
            }

            // nothing was found return null
            return null;
        }

        /// <summary>
        /// attempts to find a on dynamic sound for the specified asset
        /// </summary>
        /// <param name="asset">asset path and name</param>
        /// <returns>path to on dynamic sound file or null</returns>
        public string GetOnDynamicSound(string asset)
        {
            // Same lookup rules as GetCollisionSound.
            foreach (AssetInfo ai in this.AssetInfos)
            {
                if (string.Compare(ai.AssetPath, asset, true) == 0)
                {
                    return ai.OnDynamicSound;
                }
            }

            // nothing was found return null
            return null;
        }
        #endregion
    }
}
