using System.Windows;
using System.Windows.Controls;

namespace BluetoothAdvertisingSoftwareWPF.Tips
{
    /// <summary>
    /// Interaction logic for Tips6.xaml
    /// </summary>
    public partial class Tips6 : UserControl
    {
        public Tips6()
        {
            // Loads the layout from Tips6.xaml; without it the panel shows nothing.
            InitializeComponent();
        }
    }
}
