/*
 * An ISendElement wrapping one VCard, whose four text fields SaveToXML writes as VCard attributes.
 */
namespace BluetoothAdvertisingSoftwareWPF.Core
{
    using BluetoothAdvertisingSoftwareCommonLibrary;

    public class VCardElement : ISendElement
    {
        private VCard vCard;
        public VCard VCard
        {
            get { return this.vCard; }
            set { this.vCard = value; }
        }
    }
}
