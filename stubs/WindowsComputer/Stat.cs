// Stand-ins for the program's WindowsComputer.Stat (usage statistics sent to the program's
// statistics service, which can't be had) and WindowsComputer.Window (the taskbar flash of a
// window, which Linux window managers do their own way): plain stand-ins that do nothing.
using System;

namespace WindowsComputer
{
    public static class Stat
    {
        /// <summary>Would report which screen the user opened; nothing is sent.</summary>
        public static void PostCheckData(string name)
        {
        }
    }

    public static class Window
    {
        /// <summary>Would flash the window's taskbar button count times.</summary>
        public static void FlashWindowEx(IntPtr handle, int count)
        {
        }
    }
}
