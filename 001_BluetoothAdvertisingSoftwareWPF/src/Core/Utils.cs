/*
 * Static helpers for the WPF app: format the current time as two-digit hours and minutes, play one
 * of two WAV files embedded in the assembly through winmm, add or remove the program's auto-start
 * value under the current user's Run key, and turn a Bluetooth device class into a localized
 * label. Sound and registry failures are caught and passed to ServiceTools.WriteToWebService
 * rather than thrown. PlaySound calls share lockerSound and playingSound, so each call frees the
 * buffer pinned by the call before it.
 */
using System;

using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using BluetoothAdvertisingSoftwareCommonLibrary;
using InTheHand.Net.Bluetooth;
using Microsoft.Win32;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class Utils
    {

        /// <summary>
        /// Bit flags for the fdwSound argument of winmm's PlaySound, combined with bitwise OR.
        /// </summary>
        private const int SND_SYNC = 0x0000;
        private const int SND_ASYNC = 0x0001;
        private const int SND_NODEFAULT = 0x0002;
        private const int SND_MEMORY = 0x0004;



        /// <summary>
        /// The managed name differs from the native entry point so the public PlaySound method
        /// below can keep that name.
        /// </summary>
        [DllImport("Winmm.dll", EntryPoint = "PlaySound")]
        private static extern bool PlayRawSound(byte[] sound, IntPtr hMod, int fdwSound);

        private static object lockerSound = new object();
        /// <summary>
        /// Starts as a default, unallocated handle, so the first call has nothing to free; after
        /// that it holds the buffer of the sound most recently started.
        /// </summary>
        private static GCHandle playingSound;


        /// <summary>
        /// Pads hour and minute to two digits in 24-hour form, e.g. 9:05 gives "09:05" and 14:30
        /// gives "14:30".
        /// </summary>
        public static string TimeNow()
        {
            string record = string.Empty;
            string h = DateTime.Now.Hour.ToString();
            if (DateTime.Now.Hour < 10)
                record += "0" + h;
            else
                record += h;
            record += ":";
            string m = DateTime.Now.Minute.ToString();
            if (DateTime.Now.Minute < 10)
                record += "0" + m;
            else
                record += m;
            return record;
        }

        public static void PlaySound(SoundType type)
        {
            string soundPath = string.Empty;
            // Embedded resource names are the default namespace, folder and file name joined by
            // dots; any other SoundType leaves the name empty, and whatever then fails inside the
            // try is only logged.
            switch (type)
            {
                case SoundType.Error:
                    soundPath = "BluetoothAdvertisingSoftwareWPF.wav.Error.wav";
                    break;
                case SoundType.FoundDevice:
                    soundPath = "BluetoothAdvertisingSoftwareWPF.wav.foundDevice2.wav";
                    break;
            }
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                Stream manifestResourceStream = asm.GetManifestResourceStream(soundPath);
                using(manifestResourceStream)
                {
                    byte[] soundBytes = new byte[manifestResourceStream.Length];
                    manifestResourceStream.Read(soundBytes, 0, (int)manifestResourceStream.Length);
                    // SND_MEMORY makes the first argument the in-memory WAV instead of a file
                    // name. SND_ASYNC returns at once, and SND_NODEFAULT keeps silent instead of
                    // playing the system default on failure. Winmm goes on reading the WAV after
                    // the call, so it stays pinned until the next sound has stopped it.
                    lock (lockerSound)
                    {
                        // The new buffer is pinned and started before the old one is freed, since
                        // freeing first would release memory winmm may still be reading; the lock
                        // keeps two callers from freeing the same handle.
                        GCHandle previous = playingSound;
                        playingSound = GCHandle.Alloc(soundBytes, GCHandleType.Pinned);
                        PlayRawSound(soundBytes, IntPtr.Zero, SND_MEMORY | SND_ASYNC | SND_NODEFAULT);
                        if (previous.IsAllocated)
                            previous.Free();
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("PlaySound() failed", ex, ErrorLevel.Error);
            }
        }


        /// <summary>
        /// Sets or removes the program's value under the current user's Run key, as the
        /// installer's custom action writes it: the program's path in its folder.
        /// </summary>
        public static void SetAutoStartup(bool enabled)
        {
            try
            {
                if (enabled)
                {
                    // Registry.SetValue with a full key path creates the Run key if it is missing;
                    // the data is the executable's path in the application's base directory.
                    Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", "Bluetooth Advertising Software.exe",
                        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bluetooth Advertising Software.exe"));
                }
                else
                {
                    // OpenSubKey returns null when the key doesn't exist, and DeleteValue with
                    // false does nothing when the value is absent, so disabling twice is not an
                    // error.
                    using (RegistryKey run = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        if (run != null)
                            run.DeleteValue("Bluetooth Advertising Software.exe", false);
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("SetAutoStartup() failed", ex, ErrorLevel.Error);
            }
        }

        public static string DeviceName(DeviceClass deviceClass)
        {
            // Every branch below assigns a label, so this empty start value is never returned.
            string deviceType = string.Empty;
            if (deviceClass == DeviceClass.CellPhone || deviceClass == DeviceClass.CordlessPhone)
            {
                deviceType = Properties.Resources.DeviceTypeMobilePhone;
            }
            else if (deviceClass == DeviceClass.PdaComputer || deviceClass == DeviceClass.HandheldComputer)
            {
                deviceType = Properties.Resources.DeviceTypePDA;
            }
            else if (deviceClass == DeviceClass.Computer || deviceClass == DeviceClass.DesktopComputer)
            {
                deviceType = Properties.Resources.DeviceTypeComputer;
            }
            else if (deviceClass == DeviceClass.LaptopComputer)
            {
                deviceType = Properties.Resources.DeviceTypeLaptop;
            }
            else if (deviceClass == DeviceClass.ServerComputer)
            {
                deviceType = Properties.Resources.DeviceTypeServer;
            }
            else if (deviceClass == DeviceClass.SmartPhone)
            {
                deviceType = Properties.Resources.DeviceTypeSmartphone;
            }
            else if (deviceClass == DeviceClass.AccessPoint17To33 || deviceClass == DeviceClass.AccessPoint1To17 || deviceClass == DeviceClass.AccessPoint33To50 || deviceClass == DeviceClass.AccessPoint50To67 || deviceClass == DeviceClass.AccessPoint67To83 || deviceClass == DeviceClass.AccessPoint83To99 || deviceClass == DeviceClass.AccessPointAvailable)
            {
                // All seven AccessPoint load levels share one label.
                deviceType = Properties.Resources.DeviceTypeAccessPoint;
            }
            else if (deviceClass == DeviceClass.PeripheralDigitizerTablet)
            {
                deviceType = Properties.Resources.DeviceTypeDigitizerTablet;
            }
            else
            {
                // Any class not matched above falls back to the same computer label as Computer
                // and DesktopComputer.
                deviceType = Properties.Resources.DeviceTypeComputer;
            }

            return deviceType;
        }
    }
}
