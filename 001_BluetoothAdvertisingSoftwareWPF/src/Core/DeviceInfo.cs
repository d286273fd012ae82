/*
 * Pairs a discovered Bluetooth device with an active flag.
 */
using InTheHand.Net.Sockets;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class DeviceInfo
    {
        /// <summary>
        /// False until set, while the device reference stays null until assigned.
        /// </summary>
        bool isActive = false;
        BluetoothDeviceInfo device;

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public BluetoothDeviceInfo Device
        {
            get { return device; }
            set { device = value; }
        }
    }
}
