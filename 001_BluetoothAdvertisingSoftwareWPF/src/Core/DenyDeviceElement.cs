/*
 * Pairs a Bluetooth device from the InTheHand library with a DenyStatus value, exposed as plain
 * read-write properties without checks.
 */
using InTheHand.Net.Sockets;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class DenyDeviceElement
    {
        private BluetoothDeviceInfo device;
        public BluetoothDeviceInfo Device
        {
            get { return device; }
            set { device = value; }
        }

        private DenyStatus status;
        public DenyStatus Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
