/*
 * Queries WMI through ManagementObjectSearcher: battery presence from Win32_Battery, and
 * manufacturer or model from the first Win32_ComputerSystem instance. Each searcher is disposed
 * when the query finishes.
 */
using System.Management;

namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    /// <summary>
    /// What the machine's management data (WMI) says of the computer; callers catch what it throws.
    /// </summary>
    public static class Hardware
    {
        public static bool ComputerHasBattery()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Battery"))
            {
                return searcher.Get().Count > 0;
            }
        }

        public static string ComputerManufacturer()
        {
            return ComputerSystem("Manufacturer");
        }

        public static string ComputerModel()
        {
            return ComputerSystem("Model");
        }

        private static string ComputerSystem(string property)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM Win32_ComputerSystem"))
            {
                // Only the first result is used, and it is trimmed; a null property value would
                // make ToString throw.
                foreach (ManagementObject computer in searcher.Get())
                    return computer[property].ToString().Trim();
            }
            // Reached only when the query yields no instance, so the caller gets an empty string
            // rather than null.
            return string.Empty;
        }
    }
}
