using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BluetoothAdvertisingSoftwareWPF.Core;
using BluetoothAdvertisingSoftwareWPF.Properties;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class DeviceControl
    {
        /// <summary>
        /// Kept so the active-toggle event can report this device's address.
        /// </summary>
        private BluetoothDeviceInfo _bluetoothDevice;

        public delegate void ActiveDeviceDelegate(BluetoothAddress address, bool isChecked);
        public event ActiveDeviceDelegate ActiveDevice;

        /// <summary>
        /// Starts at construction time, so the first tooltip lists only sends finishing after this
        /// control was created.
        /// </summary>
        private DateTime lastTooltipUpdate = DateTime.Now;

        public DeviceControl(BluetoothDeviceInfo bluetoothDevice, bool isActive)
        {
            string deviceType = string.Empty;
            InitializeComponent();
            // Refresh before reading DeviceName and ClassOfDevice so the label, icon and tooltip
            // use current data.
            bluetoothDevice.Refresh();
            _bluetoothDevice = bluetoothDevice;
            lblDeviceName.Content = bluetoothDevice.DeviceName;
            DeviceClass deviceClass = bluetoothDevice.ClassOfDevice.Device;
            chkActive.IsChecked = isActive;

            // Map the device class to an icon brush and a type label. Classes not listed here get
            // the standard icon but are labelled as a computer.
            ImageBrush image;
            if (deviceClass == DeviceClass.CellPhone || deviceClass == DeviceClass.CordlessPhone)
            {
                image = (ImageBrush) Resources["MobilePhoneBrush"];
                deviceType = Properties.Resources.DeviceTypeMobilePhone;
            }
            else if (deviceClass == DeviceClass.PdaComputer || deviceClass == DeviceClass.HandheldComputer)
            {
                image = (ImageBrush) Resources["PDABrush"];
                deviceType = Properties.Resources.DeviceTypePDA;
            }
            else if (deviceClass == DeviceClass.Computer || deviceClass == DeviceClass.DesktopComputer)
            {
                image = (ImageBrush)Resources["ComputerBrush"];
                deviceType = Properties.Resources.DeviceTypeComputer;
            }
            else if (deviceClass == DeviceClass.LaptopComputer)
            {
                image = (ImageBrush)Resources["LaptopBrush"];
                deviceType = Properties.Resources.DeviceTypeLaptop;
            }
            else if (deviceClass == DeviceClass.ServerComputer)
            {
                image = (ImageBrush)Resources["ServerComputerBrush"];
                deviceType = Properties.Resources.DeviceTypeServer;
            }
            else if (deviceClass == DeviceClass.SmartPhone)
            {
                image = (ImageBrush)Resources["SmartphoneBrush"];
                deviceType = Properties.Resources.DeviceTypeSmartphone;
            }
            else if (deviceClass == DeviceClass.AccessPointAvailable
                || (deviceClass == DeviceClass.AccessPoint1To17)
                || (deviceClass == DeviceClass.AccessPoint17To33)
                || (deviceClass == DeviceClass.AccessPoint33To50)
                || (deviceClass == DeviceClass.AccessPoint50To67)
                || (deviceClass == DeviceClass.AccessPoint67To83)
                || (deviceClass == DeviceClass.AccessPoint83To99))
            {
                image = (ImageBrush)Resources["AccessPointBrush"];
                deviceType = Properties.Resources.DeviceTypeAccessPoint;
            }
            else if (deviceClass == DeviceClass.PeripheralDigitizerTablet)
            { 
                image = (ImageBrush)Resources["DigitizerTabletBrush"];
                deviceType = Properties.Resources.DeviceTypeDigitizerTablet;
            }
            else
            {
                image = (ImageBrush)Resources["StandardDeviceBrush"];
                deviceType = Properties.Resources.DeviceTypeComputer;
            }

            DeviceRectangle.Fill = image;
            // The name and type lines are written once here; ToolTipOpening only ever appends to
            // this text.
            tbTooltip.Text = Properties.Resources.DeviceName + ": " + bluetoothDevice.DeviceName + "\r\n";
            tbTooltip.Text += Properties.Resources.DeviceType + ": " + deviceType + "\r\n";
        }

        /// <summary>
        /// Wired to both Checked and Unchecked, so the handler reports the new state either way.
        /// </summary>
        private void chkActive_Checked(object sender, RoutedEventArgs e)
        {
            if (ActiveDevice != null)
            {
                ActiveDevice(_bluetoothDevice.DeviceAddress, chkActive.IsChecked.Value);
            }
        }

        private void DeviceRectangle_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Select entries sent or failed since the last opening. The first clause implies the
            // second, so in effect only DateSentOrFailure is tested. Entries still sending are
            // listed only if that date already passes the cutoff.
            var t = BluetoothAdvertisingSoftwareWPF.Core.Actions.DeviceElementsSend.Where(
                i =>
                (i.DateSendStarting >= lastTooltipUpdate && i.DateSentOrFailure >= lastTooltipUpdate) ||
                (i.DateSentOrFailure >= lastTooltipUpdate)).ToList();

            // Move the cutoff forward so each result is appended only once across openings; a
            // tooltip that opens again adds only newer lines.
            lastTooltipUpdate = DateTime.Now;
            string line;
            foreach (DeviceElement element in t)
            {
                // Reset per element so an ElementType outside File and VCard appends an empty
                // string rather than the previous line.
                line = string.Empty;
                switch (element.Type)
                {
                    case ElementType.File:
                        if (element.Status == Status.Sending)
                            line = "File '" + Path.GetFileName(element.Filename) + "' is sending to this device";
                        else
                            line = "File '" + Path.GetFileName(element.Filename) + "' is " + element.Status.ToString() + " to this device at " + element.DateSentOrFailure.ToShortTimeString();
                        break;
                    case ElementType.VCard:
                        if (element.Status == Status.Sending)
                            line = "Business card '" + element.Filename + "' is sending to this device";
                        else
                            line = "Business card '" + element.Filename + "' is " + element.Status.ToString() + " to this device at " + element.DateSentOrFailure.ToShortTimeString();
                        break;
                }
                // Lines are joined with no separator, so several results in one opening run
                // together on one line.
                tbTooltip.Text += line;
            }
        }
    }
}
