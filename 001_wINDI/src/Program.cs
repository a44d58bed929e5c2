/*
 * Collects the keys of each FilterWheel driver registered in the ASCOM profile and passes them,
 * with console output and input, to a new Channel.
 */
using System;
using System.Collections.Generic;

namespace wINDI
{
    class Program
    {
        private static ASCOM.Utilities.Interfaces.IProfile PROFILE = new ASCOM.Utilities.Profile();
        static void Main(string[] args)
        {
            List<string> filterWheels = new List<string>();
            foreach (ASCOM.Utilities.KeyValuePair t in PROFILE.RegisteredDevices("FilterWheel"))
            {
                filterWheels.Add(t.Key);
            }

            // Main ends when this constructor returns, since the instance is not kept.
            new Channel(filterWheels, Console.Out, Console.In);

        }
    }
}
