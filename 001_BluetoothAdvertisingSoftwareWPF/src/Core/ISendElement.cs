namespace BluetoothAdvertisingSoftwareWPF.Core
{
    /// <summary>
    /// Something the program sends to every device: a FileElement or a VCardElement.
    /// </summary>
    public interface ISendElement
    {
    }
}
