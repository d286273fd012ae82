/*
 * Shows five tip controls, built once with the window, and cycles through them with the Next
 * button. The checkbox writes Settings.StartupTips and saves it straight away.
 */
using System.Windows;
using System.Windows.Controls;
using BluetoothAdvertisingSoftwareWPF.Properties;
using BluetoothAdvertisingSoftwareWPF.Tips;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class TipsWindow : Window
    {
        private UserControl[] tips = { new Tips1(), new Tips2(), new Tips3(), new Tips6(), new Tips7() };
        private int current = 0;

        /// <summary>
        /// Shows the tips one after another; the checkbox is kept in Settings.StartupTips.
        /// </summary>
        public TipsWindow()
        {
            InitializeComponent();
            chkShowAtStart.IsChecked = Settings.Default.StartupTips;
            ccTip.Content = tips[current];
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // The modulo wraps the index: with five tips, Next on index 4 gives (4 + 1) % 5 = 0,
            // which is the first tip again.
            current = (current + 1) % tips.Length;
            ccTip.Content = tips[current];
        }

        private void chkShowAtStart_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable, and .Value throws if it is null.
            Settings.Default.StartupTips = chkShowAtStart.IsChecked.Value;
            Settings.Default.Save();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
