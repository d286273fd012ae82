/*
 * User control whose content is defined entirely in its markup; the code only loads it.
 */
using System.Windows;
using System.Windows.Controls;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareWPF.Tips
{
    public partial class Tips7 : UserControl
    {
        public Tips7()
        {
            InitializeComponent();
        }
    }
}
