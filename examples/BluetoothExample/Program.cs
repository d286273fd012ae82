// Uses BluetoothLibrary as the program does: finds the radio, makes it connectable, prints its
// information, discovers the devices and sends each one in range a file and a business card.
// Usage: BluetoothExample.exe FILE NAME PHONE EMAIL WEBSITE
using System;
using BluetoothAdvertisingSoftwareCommonLibrary;
using BluetoothAdvertisingSoftwareLibrary;
using InTheHand.Net.Sockets;

namespace BluetoothExample
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("Usage: BluetoothExample.exe FILE NAME PHONE EMAIL WEBSITE");
                // Exit codes: 2 for bad usage, 1 when no radio is found, 0 otherwise, even if
                // every send failed.
                return 2;
            }
            BluetoothLibrary library = new BluetoothLibrary();
            int radios = library.CountBluetoothRadios();
            Console.WriteLine("Radios: " + radios);
            if (radios == 0)
                return 1;

            library.BluetoothModeConnectable();
            Console.Write(library.GetRadioInfo());

            VCard vcard = new VCard();
            vcard.Name = args[1];
            vcard.Phone = args[2];
            vcard.Email = args[3];
            vcard.Website = args[4];

            foreach (BluetoothDeviceInfo device in library.DiscoverDevices())
            {
                Console.WriteLine("Found " + device.DeviceName + " (" + device.DeviceAddress + ", " + device.ClassOfDevice.Device + ")");
                if (!library.IsDeviceInRange(device))
                {
                    Console.WriteLine("  out of range");
                    continue;
                }
                // Each send is tried on its own, so a refused or failed file still lets the
                // business card go.
                Send(device, "file " + args[0], delegate() { library.SendFile(device.DeviceAddress, args[0]); });
                Send(device, "business card " + vcard.Name, delegate() { library.SendVCard(device.DeviceAddress, vcard); });
            }
            return 0;
        }

        /// <summary>
        /// A refusal (BadRequestException) is told apart from other failures; no exception leaves
        /// Send, so one device's failure never stops the loop over devices.
        /// </summary>
        static void Send(BluetoothDeviceInfo device, string what, Action send)
        {
            try
            {
                send();
                Console.WriteLine("  sent " + what);
            }
            catch (BadRequestException)
            {
                Console.WriteLine("  refused " + what);
            }
            catch (Exception ex)
            {
                Console.WriteLine("  failed " + what + ": " + ex.GetType().Name + " " + ex.Message);
            }
        }
    }
}
