// Stand-in for the ASCOM Profile store (ASCOM.Utilities.Profile), not the ASCOM platform's code.
// Values are kept in Microsoft.Win32.Registry.CurrentUser, which Mono stores in files that all
// processes of this user share, so the server, the setup program and the tests see one store.
using System;
using Microsoft.Win32;

namespace ASCOM.Utilities
{
    public class Profile : IDisposable
    {
        public Profile() { }

        public Profile(bool ignoreExceptions) { }

        /// <summary>Switch, Telescope, Focuser...: the driver family whose store is used.</summary>
        public string DeviceType { get; set; } = "Telescope";

        private RegistryKey Open(string driverId, string subKey)
        {
            string path = @"Software\ASCOM\" + DeviceType + @" Drivers\" + driverId;
            if (!string.IsNullOrEmpty(subKey))
                path += @"\" + subKey;
            return Registry.CurrentUser.CreateSubKey(path);
        }

        public string GetValue(string driverId, string name, string subKey, string defaultValue)
        {
            using (RegistryKey key = Open(driverId, subKey))
            {
                return key.GetValue(name) as string ?? defaultValue;
            }
        }

        public void WriteValue(string driverId, string name, string value)
        {
            using (RegistryKey key = Open(driverId, string.Empty))
            {
                key.SetValue(name, value);
            }
        }

        public void Dispose() { }
    }
}
