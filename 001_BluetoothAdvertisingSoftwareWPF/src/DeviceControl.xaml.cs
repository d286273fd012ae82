/*
 * A WPF control that shows one discovered Bluetooth device as an icon, a name label and an
 * "active" check box. The constructor refreshes the device, picks a brush and type label from its
 * class of device, and writes the fixed name and type lines of the tooltip. Ticking the box passes
 * the device's address and the new state to ActiveDevice subscribers. Each time the tooltip opens,
 * it is rebuilt from those fixed lines plus one line per entry that the application's ThreadList
 * holds for this device's address.
 */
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
        /// The device this control was built for; its address is what ActiveDevice reports and what
        /// the tooltip looks up.
        /// </summary>
        private BluetoothDeviceInfo _bluetoothDevice;

        /// <summary>
        /// Called with the device's address and whether its box is now ticked.
        /// </summary>
        public delegate void ActiveDeviceDelegate(BluetoothAddress address, bool isChecked);
        public event ActiveDeviceDelegate ActiveDevice;

        /// <summary>
        /// The device's name and type lines, which head the tooltip.
        /// </summary>
        private string deviceDescription;

        public DeviceControl(BluetoothDeviceInfo bluetoothDevice, bool isActive)
        {
            string deviceType = string.Empty;
            InitializeComponent();
            // Refreshed before its name and class of device are read below.
            bluetoothDevice.Refresh();
            _bluetoothDevice = bluetoothDevice;
            lblDeviceName.Content = bluetoothDevice.DeviceName;
            DeviceClass deviceClass = bluetoothDevice.ClassOfDevice.Device;
            // If this raises chkActive_Checked, the constructor has not returned, so ActiveDevice
            // has no subscribers yet and nothing is reported.
            chkActive.IsChecked = isActive;

            ImageBrush image;
            // The first matching branch wins; cell and cordless phones share one icon and type
            // text.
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
                // Any class not listed above gets the standard icon but the computer type text.
                image = (ImageBrush)Resources["StandardDeviceBrush"];
                deviceType = Properties.Resources.DeviceTypeComputer;
            }

            DeviceRectangle.Fill = image;
            // The name and type lines are written once here and kept; ToolTipOpening starts from
            // them each time it lists the transfers.
            tbTooltip.Text = Properties.Resources.DeviceName + ": " + bluetoothDevice.DeviceName + "\r\n";
            tbTooltip.Text += Properties.Resources.DeviceType + ": " + deviceType + "\r\n";
            deviceDescription = tbTooltip.Text;
        }

        private void chkActive_Checked(object sender, RoutedEventArgs e)
        {
            if (ActiveDevice != null)
            {
                // IsChecked.Value assumes the box is never in the indeterminate state; a null
                // IsChecked would throw here.
                ActiveDevice(_bluetoothDevice.DeviceAddress, chkActive.IsChecked.Value);
            }
        }

        private void DeviceRectangle_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Every transfer in this device's sending history, which SendElement keeps in
            // App.ThreadList under the device's address.
            var transfers = App.Current.ThreadList.Where(i => i.Key == _bluetoothDevice.DeviceAddress.ToString())
                .SelectMany(i => i.Value.ToArray()).ToList();

            // Rebuilt on each opening: the name and type, then one line a transfer.
            tbTooltip.Text = deviceDescription;
            string line;
            foreach (SendingElement element in transfers)
            {
                line = string.Empty;
                switch (element.Type)
                {
                    case ElementType.File:
                        // The cast requires that a File element really holds a FileElement; a
                        // mismatch throws InvalidCastException. Only the file name part of the
                        // path is shown.
                        string filename = ((FileElement)element.SendElement).Filename;
                        if (element.Status == Status.Sending)
                            line = "File '" + Path.GetFileName(filename) + "' is sending to this device";
                        else
                            line = "File '" + Path.GetFileName(filename) + "' is " + element.Status.ToString() + " to this device at " + element.DateSentOrFailure.ToShortTimeString();
                        break;
                    case ElementType.VCard:
                        // As with files, a VCard element must hold a VCardElement for this cast to
                        // succeed.
                        string name = ((VCardElement)element.SendElement).VCard.Name;
                        if (element.Status == Status.Sending)
                            line = "Business card '" + name + "' is sending to this device";
                        else
                            line = "Business card '" + name + "' is " + element.Status.ToString() + " to this device at " + element.DateSentOrFailure.ToShortTimeString();
                        break;
                }
                // Element types other than File and VCard leave line empty, so they add a blank
                // line.
                tbTooltip.Text += line + "\r\n";
            }
        }
    }
}
