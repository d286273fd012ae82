/*
 * Window whose content is defined entirely in its XAML; the code only loads it.
 */
using System.Windows;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

    }
}
