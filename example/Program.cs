using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// Does the main program's part: opens the library screen named on the command line.
    /// </summary>
    static class Program
    {
        static readonly SortedDictionary<string, Func<Form>> Screens = new SortedDictionary<string, Func<Form>>
        {
            { "CustomForm", () => new SolvaVel.UILibrary.CustomControl.CustomForm() },
        };

        [STAThread]
        static int Main(string[] args)
        {
            Func<Form> open;
            if (args.Length == 0)
            {
                Console.WriteLine("Example.exe <Screen>, where <Screen> is one of:");
                foreach (string name in Screens.Keys)
                    Console.WriteLine("  " + name);
                return 0;
            }
            if (!Screens.TryGetValue(args[0], out open))
            {
                Console.Error.WriteLine("Unknown screen: " + args[0]);
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(open());
            return 0;
        }
    }
}
