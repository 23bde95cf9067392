// Stand-in for Steam and its Workshop (the Steamworks client is not to be had here). Steam is taken
// as running and signed in, so the SteamManager it gives is initialized (what SteamManagerIsInitialized reads); a
// submission is held as it was given: the level file's path and bytes, the title and the
// description. No server is asked and no answer is made up.
using System.Collections.Generic;
using System.IO;

internal static unsafe class SteamWorkshop
{
    internal class Upload
    {
        internal string File;
        internal byte[] Content;
        internal string Title;
        internal string Description;
    }

    private static SteamManager* manager;

    /// <summary>The submissions in the order they were made.</summary>
    internal static List<Upload> Uploads = new List<Upload>();

    /// <summary>The engine's SteamManager, in engine memory, marked initialized.</summary>
    internal static SteamManager* Manager()
    {
        if (manager == null)
        {
            manager = (SteamManager*)Module1.@new(4);
            manager->mInitialized = 1;
        }
        return manager;
    }

    /// <summary>Takes the level file (read now) with its title and description.</summary>
    internal static Upload Submit(string file, string title, string description)
    {
        var upload = new Upload { File = file, Content = System.IO.File.ReadAllBytes(file), Title = title, Description = description };
        Uploads.Add(upload);
        return upload;
    }
}
