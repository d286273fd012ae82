/*
 * Shows one VCard as its name and phone, with name, phone, email and website on separate lines in
 * the tooltip. Its Delete event passes the control itself, so the handler can tell which card's
 * control was clicked.
 */
using System.Windows;
using System.Windows.Controls;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareWPF
{
    /// <summary>
    /// One business card in the list of things to send.
    /// </summary>
    public partial class VCardControl : UserControl
    {
        public delegate void DeleteDelegate(VCardControl vcardControl);
        public event DeleteDelegate Delete;

        private VCard vcard;
        public VCard VCard
        {
            get { return vcard; }
        }

        public VCardControl(VCard vcard)
        {
            InitializeComponent();
            this.vcard = vcard;
            tbName.Text = vcard.Name + " " + vcard.Phone;
            ToolTip = vcard.Name + "\r\n" + vcard.Phone + "\r\n" + vcard.Email + "\r\n" + vcard.Website;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // The null check skips the call when no handler is subscribed.
            if (Delete != null)
                Delete(this);
        }
    }
}
