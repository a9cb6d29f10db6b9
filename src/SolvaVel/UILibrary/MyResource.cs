using System.Collections;
using System.Drawing;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// The library's strings, read from the program's language file.
    /// </summary>
    public static class MyResource
    {
        /// <summary>The open notices (MessageForm) by their place in the stack on screen.</summary>
        public static Hashtable MessageformHashtable = new Hashtable();

        public static string GetString(string key)
        {
            return selmevio.ndWin32.Resource.GetInstance().GetString(key);
        }
    }

    /// <summary>
    /// The library's skin images, from the program's skin library.
    /// </summary>
    public static class MyResourceDLL
    {
        public static Image GetImage(string name)
        {
            return ResourceDll.ResourceDll.GetInstance().GetImage(name);
        }
    }
}
