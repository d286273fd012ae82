// Stand-in for 32feet.NET's discovery client and device info (see Radio.cs for the folder layout).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace InTheHand.Net.Sockets
{
    public class BluetoothClient
    {
        /// <summary>Finds the devices in range: every device folder without an "away" file.</summary>
        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly)
        {
            List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>();
            foreach (BluetoothAddress address in Radio.Devices())
            {
                BluetoothDeviceInfo device = new BluetoothDeviceInfo(address);
                if (found.Count < maxDevices && device.InRange)
                    found.Add(device);
            }
            return found.ToArray();
        }

        public void Close()
        {
        }
    }

    public class BluetoothDeviceInfo
    {
        private readonly BluetoothAddress address;
        private string name;
        private ClassOfDevice classOfDevice;

        public BluetoothDeviceInfo(BluetoothAddress address)
        {
            this.address = address;
            Refresh();
        }

        public BluetoothAddress DeviceAddress
        {
            get { return address; }
        }

        public string DeviceName
        {
            get { return name; }
        }

        public ClassOfDevice ClassOfDevice
        {
            get { return classOfDevice; }
        }

        internal bool InRange
        {
            get { return Radio.InRangeFolder(address) != null; }
        }

        /// <summary>Reads the device's name and class again.</summary>
        public void Refresh()
        {
            string folder = Radio.DeviceFolder(address);
            if (folder == null)
                return;
            name = Radio.ReadText(folder, "name") ?? address.ToString();
            classOfDevice = Radio.ReadClass(folder);
        }

        public void SetServiceState(Guid service, bool state)
        {
            if (Radio.DeviceFolder(address) == null)
                throw new SocketException(10060);
        }

        /// <summary>Asks the device for its service records; a device out of range does not answer.</summary>
        public ServiceRecord[] GetServiceRecords(Guid service)
        {
            if (!InRange)
                throw new SocketException(10060);
            return new ServiceRecord[0];
        }
    }
}
