/*
 * Code-behind for a tips user control; its constructor only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace BluetoothAdvertisingSoftwareWPF.Tips
{
    /// <summary>
    /// Interaction logic for Tips3.xaml
    /// </summary>
    public partial class Tips3 : UserControl
    {
        public Tips3()
        {
            InitializeComponent();
        }
    }
}
