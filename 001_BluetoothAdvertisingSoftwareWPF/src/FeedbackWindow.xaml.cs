/*
 * Collects a name, email, feedback type and text, and validates the email and the text. It then
 * sends them asynchronously through the ToolFeedBack operation of LogServiceSoapClient. Any
 * errorType given by the caller, such as "NOT_FOUND" from ErrorStackWindow, is put in front of the
 * text so the report carries that context. Invalid input shows a FormInfoWindow and leaves the
 * form open. After a send, the completion handler releases the client and shows a message box,
 * then closes the window.
 */
using System;
using System.Windows;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Windows.Controls;
using BluetoothAdvertisingSoftwareWPF.ua.dp.valrilix;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class FeedbackWindow : Window
    {
        /// <summary>
        /// Stays empty unless the second constructor sets it. When empty, the sent text reads
        /// "BLUETOOTH_NEW:" followed by two spaces and the user's text.
        /// </summary>
        private string errorType = string.Empty;

        public FeedbackWindow()
        {
            InitializeComponent();
            // Preselects the first type, which the switch in btnSend_Click maps to
            // FeedbackTypeItem1.
            this.cbType.SelectedIndex = 0;
        }

        public FeedbackWindow(string errorType)
        {
            this.errorType = errorType;
            InitializeComponent();
            this.cbType.SelectedIndex = 0;
        }

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            string emailValidationRegEx = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (System.Text.RegularExpressions.Regex.IsMatch(txtEmail.Text, emailValidationRegEx))
            {
                // Only null or empty text is rejected; text made only of spaces still passes.
                if (!string.IsNullOrEmpty(txtText.Text))
                {
                    string type = string.Empty;
                    // Indices 0 to 3 map to the four resource strings. Any other index, such as -1
                    // with nothing selected, leaves type empty, and the feedback is still sent.
                    switch (cbType.SelectedIndex)
                    {
                        case 0:
                            type = BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackTypeItem1;
                            break;
                        case 1:
                            type = BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackTypeItem2;
                            break;
                        case 2:
                            type = BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackTypeItem3;
                            break;
                        case 3:
                            type = BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackTypeItem4;
                            break;
                    }

                    LogServiceSoapClient client = new LogServiceSoapClient();
                    // Disabled before sending so that a second click cannot start another request.
                    // It is never enabled again, because both outcomes close the window.
                    btnSend.IsEnabled = false;
                    client.ToolFeedBackAsync(txtName.Text, txtEmail.Text, type, "BLUETOOTH_NEW: " + this.errorType + " " +
                        txtText.Text);
                    client.ToolFeedBackCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(client_ToolFeedBackCompleted);
                }
                else
                {
                    FormInfoWindow w = new FormInfoWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackTextEmpty);
                    w.ShowDialog();
                }
            }
            else
            {
                FormInfoWindow w = new FormInfoWindow(BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackEmailIncorrect);
                w.ShowDialog();
            }

        }

        void client_ToolFeedBackCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The client's channel is released: closed after the answer, aborted after an error.
            LogServiceSoapClient client = (LogServiceSoapClient)sender;
            if (e.Error == null)
            {
                client.Close();

                // A message box with only an OK button returns OK, so the window closes once the
                // user dismisses it.
                if (MessageBox.Show(BluetoothAdvertisingSoftwareWPF.Properties.Resources.FeedbackThanks) == MessageBoxResult.OK)
                    this.Close();
            }
            else
            {
                client.Abort();
                if (MessageBox.Show("You are offline now. Please, connect to internet and try again or write email to support@vendor.example") == MessageBoxResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
