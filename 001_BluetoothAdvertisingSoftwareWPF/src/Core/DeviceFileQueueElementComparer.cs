using System.Collections.Generic;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    /// <summary>
    /// Orders the queue of the obsolete SendFiles by Priority, lowest first.
    /// </summary>
    public class DeviceFileQueueElementComparer : IComparer<DeviceFileQueueElement>
    {
        public int Compare(DeviceFileQueueElement x, DeviceFileQueueElement y)
        {
            return x.Priority.CompareTo(y.Priority);
        }
    }
}
