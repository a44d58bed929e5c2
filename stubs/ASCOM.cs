// Stand-in for the ASCOM Platform's profile (ASCOM.Utilities), which is Windows-only and keeps
// its store in the Windows registry. Here the store is the folder that ASCOM_PROFILE names: the
// file "<DeviceType> Drivers/<ProgID>" registers one driver, and its text is the description.
using System;
using System.Collections;
using System.IO;

namespace ASCOM.Utilities.Interfaces
{
    public interface IProfile
    {
        ArrayList RegisteredDevices(string DeviceType);
    }
}

namespace ASCOM.Utilities
{
    public class KeyValuePair
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class Profile : Interfaces.IProfile
    {
        public ArrayList RegisteredDevices(string DeviceType)
        {
            ArrayList devices = new ArrayList();
            string store = Environment.GetEnvironmentVariable("ASCOM_PROFILE");
            string folder = Path.Combine(store ?? "", DeviceType + " Drivers");
            if (store == null || !Directory.Exists(folder)) return devices;
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                devices.Add(new KeyValuePair { Key = Path.GetFileName(file), Value = File.ReadAllText(file).Trim() });
            }
            return devices;
        }
    }
}
