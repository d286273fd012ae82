using System.Windows;
using BluetoothAdvertisingSoftwareWPF.Core;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class LicenseKeyWindow : Window
    {
        public delegate void CloseDelegate();
        public event CloseDelegate MyClose;

        public LicenseKeyWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A valid key is saved to wait for activation, then MyClose starts the activation; any
        /// other key is refused.
        /// </summary>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            string key = txtKey.Text.Trim();
            if (!Registration.IsKeyValid(key))
            {
                tbError.Text = Properties.Resources.WrongLicenseKey;
                return;
            }

            Registration.RegisterKey(key);
            if (MyClose != null)
                MyClose();
            Close();
        }
    }
}
