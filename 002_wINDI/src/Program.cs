/*
 * Gathers the keys of every device registered under the ASCOM profile's Focuser type and passes
 * that list, with the console's output and input, to a new Channel.
 */
using System;
using System.Collections.Generic;

using ASCOM.Utilities;
using ASCOM.Utilities.Interfaces;

namespace wINDI
{
    class Program
    {
        private static IProfile PROFILE = new Profile();

        static void Main(string[] args)
        {
            List<string> deviceList = new List<string>();

            // Only each entry's key is kept. The list order follows what RegisteredDevices
            // returns.
            foreach (KeyValuePair kv in Program.PROFILE.RegisteredDevices("Focuser"))
            {
                deviceList.Add(kv.Key);
            }

            new Channel(deviceList, System.Console.Out, System.Console.In);
        }
    }
}
