using System;
using System.Collections.Generic;
using ASCOM;
using ASCOM.Utilities;
using ASCOM.Utilities.Interfaces;

namespace wINDI
{
    class Program
    {

        private static ASCOM.Utilities.Interfaces.IProfile PROFILE = new ASCOM.Utilities.Profile();

        static void Main(string[] args)
        {

            // first we need to get all cameras

            List<string> cameras = new List<string>();
            // Only the keys are kept, not the values, so each entry in cameras is the registered
            // device identifier and no description is passed on.
            foreach (ASCOM.Utilities.KeyValuePair camera in PROFILE.RegisteredDevices("Camera"))
            {
                cameras.Add(camera.Key);
            }

            // The channel gets the stream writer and reader, not the console, so pipe streams
            // could be swapped in.
            new Channel(cameras, Console.Out, Console.In); // pipe reader and writer for portability, stdin/stdout for usage

        }


    }

}
