using System.Windows;
using System.Windows.Controls;

namespace BluetoothAdvertisingSoftwareWPF.Tips
{
    /// <summary>
    /// Interaction logic for Tips1.xaml
    /// </summary>
    public partial class Tips1 : UserControl
    {
        public Tips1()
        {
            // Loads the layout from Tips1.xaml; without it the panel shows nothing.
            InitializeComponent();
        }
    }
}
