/*
 * Groups what one queued item carries: the target device, a file name, a vCard, an element type
 * and an integer priority, each held in a field behind an unchecked get/set property.
 */
using System;
using InTheHand.Net.Sockets;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class DeviceFileQueueElement
    {
        BluetoothDeviceInfo device;
        string filename;
        VCard vCard;
        ElementType type;
        /// <summary>
        /// Starts at 0, and no range is enforced, so negative values are accepted.
        /// </summary>
        int priority;

        public BluetoothDeviceInfo Device
        {
            get { return device; }
            set { device = value; }
        }
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }
        public VCard VCard
        {
            get { return vCard; }
            set { vCard = value; }
        }
        public ElementType Type
        {
            get { return type; }
            set { type = value; }
        }
        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }
    }
}
