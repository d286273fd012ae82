// Stand-in for 32feet.NET's radio, discovery and pairing. BLUETOOTH_STANDIN_DIR names the radio's
// folder (unset or missing: no radio); its file "mode" holds the radio mode (missing: Connectable).
// Each sub-folder named by a 12-hex-digit address is one device, holding "name" and "class" (its
// class of device, hex); a file "away" puts it out of range, "refuse" makes its owner refuse pushes
// (Forbidden, or the hex OBEX code the file holds), and "pin" holds the PIN it pairs with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using InTheHand.Net.Sockets;

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable
    }

    public enum HardwareStatus
    {
        Unknown,
        Running
    }

    public enum HciVersion
    {
        Unknown = 255
    }

    public enum LmpVersion
    {
        Unknown = 255
    }

    public enum Manufacturer
    {
        Unknown = 0xFFFF
    }

    /// <summary>Class-of-device values (Bluetooth Assigned Numbers: major and minor class bits).</summary>
    public enum DeviceClass
    {
        Miscellaneous = 0x000,
        Computer = 0x100,
        DesktopComputer = 0x104,
        ServerComputer = 0x108,
        LaptopComputer = 0x10C,
        HandheldComputer = 0x110,
        PdaComputer = 0x114,
        Phone = 0x200,
        CellPhone = 0x204,
        CordlessPhone = 0x208,
        SmartPhone = 0x20C,
        AccessPointAvailable = 0x300,
        AccessPoint1To17 = 0x320,
        AccessPoint17To33 = 0x340,
        AccessPoint33To50 = 0x360,
        AccessPoint50To67 = 0x380,
        AccessPoint67To83 = 0x3A0,
        AccessPoint83To99 = 0x3C0,
        PeripheralDigitizerTablet = 0x514
    }

    public class ClassOfDevice
    {
        private readonly uint value;

        public ClassOfDevice(uint value)
        {
            this.value = value;
        }

        public DeviceClass Device
        {
            get { return (DeviceClass)(value & 0x1FFC); }
        }
    }

    public static class BluetoothService
    {
        public static readonly Guid ObexObjectPush = new Guid("00001105-0000-1000-8000-00805F9B34FB");
    }

    public class ServiceRecord
    {
    }

    public class BluetoothRadio
    {
        private readonly string folder;

        private BluetoothRadio(string folder)
        {
            this.folder = folder;
        }

        public static BluetoothRadio[] AllRadios
        {
            get
            {
                string folder = Radio.Folder();
                return folder == null ? new BluetoothRadio[0] : new BluetoothRadio[] { new BluetoothRadio(folder) };
            }
        }

        public static BluetoothRadio PrimaryRadio
        {
            get
            {
                BluetoothRadio[] radios = AllRadios;
                return radios.Length == 0 ? null : radios[0];
            }
        }

        public RadioMode Mode
        {
            get
            {
                string text = Radio.ReadText(folder, "mode");
                return text == null ? RadioMode.Connectable : (RadioMode)Enum.Parse(typeof(RadioMode), text);
            }
            set { File.WriteAllText(Path.Combine(folder, "mode"), value.ToString()); }
        }

        public ClassOfDevice ClassOfDevice
        {
            get { return Radio.ReadClass(folder); }
        }

        public HardwareStatus HardwareStatus
        {
            get { return HardwareStatus.Running; }
        }

        public int HciRevision
        {
            get { return 0; }
        }

        public HciVersion HciVersion
        {
            get { return HciVersion.Unknown; }
        }

        public int LmpSubversion
        {
            get { return 0; }
        }

        public LmpVersion LmpVersion
        {
            get { return LmpVersion.Unknown; }
        }

        public Manufacturer Manufacturer
        {
            get { return Manufacturer.Unknown; }
        }

        public Manufacturer SoftwareManufacturer
        {
            get { return Manufacturer.Unknown; }
        }
    }

    public static class BluetoothSecurity
    {
        /// <summary>Pairs when the device is in range and the PIN is the one it holds.</summary>
        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            string folder = Radio.InRangeFolder(device);
            if (folder == null)
                return false;
            string devicePin = Radio.ReadText(folder, "pin");
            return devicePin != null && devicePin == pin;
        }
    }

    /// <summary>The folder behind the radio and its devices.</summary>
    internal static class Radio
    {
        internal static string Folder()
        {
            string folder = Environment.GetEnvironmentVariable("BLUETOOTH_STANDIN_DIR");
            return String.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? null : folder;
        }

        internal static string DeviceFolder(BluetoothAddress address)
        {
            string radio = Folder();
            if (radio == null)
                return null;
            string folder = Path.Combine(radio, address.ToString());
            return Directory.Exists(folder) ? folder : null;
        }

        /// <summary>The device's folder while it is in range: it exists and holds no "away" file.</summary>
        internal static string InRangeFolder(BluetoothAddress address)
        {
            string folder = DeviceFolder(address);
            return folder == null || File.Exists(Path.Combine(folder, "away")) ? null : folder;
        }

        internal static List<BluetoothAddress> Devices()
        {
            List<BluetoothAddress> devices = new List<BluetoothAddress>();
            string radio = Folder();
            if (radio == null)
                throw new SocketException(10050); // the network (the radio) is down
            foreach (string folder in Directory.GetDirectories(radio))
            {
                long value;
                string name = Path.GetFileName(folder);
                if (name.Length == 12 && Int64.TryParse(name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                    devices.Add(new BluetoothAddress(value));
            }
            return devices;
        }

        internal static string ReadText(string folder, string file)
        {
            string path = Path.Combine(folder, file);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        internal static ClassOfDevice ReadClass(string folder)
        {
            string text = ReadText(folder, "class");
            return new ClassOfDevice(text == null ? 0 : UInt32.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }
    }
}
