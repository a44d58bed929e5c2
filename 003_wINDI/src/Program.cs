/*
 * Gathers the keys of every device registered under the Telescope type and hands them, with the
 * console output and input streams, to a new Channel.
 */
namespace wINDI
{
    using System.Collections.Generic;
    using ASCOM.Utilities;
    using System;

    class Program
    {
        private static ASCOM.Utilities.Interfaces.IProfile PROFILE = new ASCOM.Utilities.Profile();
        static void Main(string[] args)
        {
            List<string> names = new List<string>();
            // Only each entry's Key is kept, in the order RegisteredDevices returns them.
            foreach (KeyValuePair item in PROFILE.RegisteredDevices("Telescope")) {
                names.Add(item.Key);
            }
            // The Channel is not stored, so Main ends when its constructor returns.
            new Channel(names, Console.Out, Console.In);
        }
    }
}
