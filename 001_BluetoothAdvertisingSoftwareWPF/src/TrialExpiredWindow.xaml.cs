/*
 * Shows the caller's text in lblText; the buy button opens the purchase link from resources and
 * then closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class TrialExpiredWindow : Window
    {
        public TrialExpiredWindow(string text)
        {
            InitializeComponent();
            lblText.Text = text;
        }

        private void btnBuyNow_Click(object sender, RoutedEventArgs e)
        {
            ServiceTools.OpenLink(Properties.Resources.BuyUrl);
            
            this.Close();
        }
    }
}
