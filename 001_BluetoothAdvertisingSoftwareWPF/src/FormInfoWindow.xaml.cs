using System.Windows;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class FormInfoWindow : Window
    {
        /// <summary>
        /// Shows the given information text unchanged. The button only closes the window.
        /// </summary>
        public FormInfoWindow(string info)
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
