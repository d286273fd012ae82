namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    /// <summary>
    /// A business card: BluetoothLibrary.SendVCard writes these four fields as vCard 2.1.
    /// </summary>
    public class VCard
    {
        /// <summary>
        /// A plain holder with no checks: any field may stay null.
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string phone;
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private string email;
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        private string website;
        public string Website
        {
            get { return website; }
            set { website = value; }
        }
    }
}
