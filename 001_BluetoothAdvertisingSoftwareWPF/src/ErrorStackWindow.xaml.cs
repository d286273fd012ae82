/*
 * Sends a "NOT_FOUND" warning with hardware details to the web service as soon as the window is
 * constructed. It then offers the user a support page, two fixed video links, or a feedback form.
 * The form is opened with the same "NOT_FOUND" tag, and its closing also closes this window. The
 * opened flag makes sure the support page opens on every close, but only once.
 */
using System;
using System.Management;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class ErrorStackWindow : Window
    {
        /// <summary>
        /// Set only by the support-page button, so that Window_Closing does not open the same page
        /// a second time.
        /// </summary>
        private bool opened = false;

        public ErrorStackWindow()
        {
            InitializeComponent();

            // A null value means the battery check threw; it prints as "UNKNOWN" below.
            bool? Has_Battery = null;
            string Computer_Manufacturer = string.Empty;
            string Computer_Model = string.Empty;

            // Any exception from the hardware queries is swallowed, and values assigned before the
            // throw are kept. A battery answer can therefore come with an empty manufacturer and
            // model.
            try
            {
                if (BluetoothAdvertisingSoftwareCommonLibrary.Hardware.ComputerHasBattery())
                    Has_Battery = true;
                else Has_Battery = false;

                Computer_Manufacturer = BluetoothAdvertisingSoftwareCommonLibrary.Hardware.ComputerManufacturer();
                Computer_Model = BluetoothAdvertisingSoftwareCommonLibrary.Hardware.ComputerModel();

            }
            catch { }

            string info = "Is it notebook: ";

            if (Has_Battery.HasValue)
                info += Has_Battery.Value;
            else info += "UNKNOWN";

            // Example: with a battery the text reads "Is it notebook: True; Manufacturer: X;
            // Model: Y"; without one it stops at "Is it notebook: False".
            if (Has_Battery == true)
                info += "; " +
                    "Manufacturer: " + Computer_Manufacturer +
                    "; Model: " + Computer_Model;

            BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.WriteToWebService("NOT_FOUND; " + info, BluetoothAdvertisingSoftwareCommonLibrary.ErrorLevel.Warning);
        }

        private void btnHowToSolve_Click(object sender, RoutedEventArgs e)
        {
            BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.OpenLink(BluetoothAdvertisingSoftwareWPF.Properties.Resources.BluetoothSupportedStackUrl);
            opened = true;
            this.Close();
        }

        private void btnWriteToAuthor_Click(object sender, RoutedEventArgs e)
        {
            FeedbackWindow fw = new FeedbackWindow("NOT_FOUND");
            // The handler is attached before ShowDialog, which blocks until the feedback window
            // closes. It then closes this window, and Closing still opens the support page because
            // opened stays false.
            fw.Closed += new EventHandler(feedbackWindow_Closed);
            fw.ShowDialog();
        }

        private void feedbackWindow_Closed(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnVideo1_Click(object sender, RoutedEventArgs e)
        {
            BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.OpenLink("http://www.youtube.com/watch?feature=player_detailpage&v=ADUntRidq3E#t=4s");
        }

        private void btnVideo2_Click(object sender, RoutedEventArgs e)
        {
            BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.OpenLink("http://www.youtube.com/watch?feature=player_detailpage&v=JcvgH84PM1s");
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!opened)
                BluetoothAdvertisingSoftwareCommonLibrary.ServiceTools.OpenLink(BluetoothAdvertisingSoftwareWPF.Properties.Resources.BluetoothSupportedStackUrl);
        }
    }
}
