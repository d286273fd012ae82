/*
 * Builds a VCard from the form's four text boxes when Add is pressed and passes it to the AddVCard
 * subscriber; the window keeps no card of its own.
 */
using System.Windows;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareWPF
{
    public partial class VCardWindow : Window
    {
        public delegate void AddVCardDelegate(VCard vcard);
        public event AddVCardDelegate AddVCard;

        public VCardWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the card to AddVCard and closes; a card without a name is not added.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // A name of only spaces counts as empty too, and the window then stays open with
            // nothing raised.
            if (string.IsNullOrWhiteSpace(txtName.Text))
                return;

            VCard vcard = new VCard();
            vcard.Name = txtName.Text;
            vcard.Phone = txtPhone.Text;
            vcard.Email = txtEmail.Text;
            vcard.Website = txtWebsite.Text;

            // Without a subscriber the card is dropped, but the window still closes.
            if (AddVCard != null)
                AddVCard(vcard);
            Close();
        }
    }
}
