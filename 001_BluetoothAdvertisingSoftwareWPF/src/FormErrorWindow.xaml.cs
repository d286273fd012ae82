/*
 * Shows the text passed to the constructor in tbText; the single button handler just closes the
 * window.
 */
using System.Windows;


namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class FormErrorWindow : Window
    {
        public FormErrorWindow(string info)
        {
            InitializeComponent();
            tbText.Text = info;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
