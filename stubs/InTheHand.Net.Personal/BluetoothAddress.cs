// Stand-in for 32feet.NET's InTheHand.Net types (the library is not served by NuGet and there is no
// Bluetooth hardware here). The radio is the folder named by BLUETOOTH_STANDIN_DIR; each sub-folder
// is a device named by its 12-hex-digit address (see Radio.cs).
using System;
using System.Globalization;

namespace InTheHand.Net
{
    /// <summary>A 48-bit Bluetooth device address; prints as 12 hex digits and compares by value.</summary>
    public sealed class BluetoothAddress
    {
        private readonly long address;

        public BluetoothAddress(long address)
        {
            this.address = address & 0xFFFFFFFFFFFFL;
        }

        public static BluetoothAddress Parse(string text)
        {
            return new BluetoothAddress(Int64.Parse(text.Replace(":", String.Empty), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        /// <summary>Lower 32 bits of the address.</summary>
        public uint Sap
        {
            get { return (uint)(address & 0xFFFFFFFFL); }
        }

        /// <summary>Upper 16 bits of the address.</summary>
        public ushort Nap
        {
            get { return (ushort)(address >> 32); }
        }

        public override string ToString()
        {
            return address.ToString("X12", CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            BluetoothAddress other = obj as BluetoothAddress;
            return other != null && other.address == address;
        }

        public override int GetHashCode()
        {
            return address.GetHashCode();
        }

        public static bool operator ==(BluetoothAddress a, BluetoothAddress b)
        {
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        public static bool operator !=(BluetoothAddress a, BluetoothAddress b)
        {
            return !(a == b);
        }
    }
}
