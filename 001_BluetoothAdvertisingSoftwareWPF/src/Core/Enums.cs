namespace BluetoothAdvertisingSoftwareWPF.Core
{
    /// <summary>What a send record carries.</summary>
    public enum ElementType
    {
        File,
        VCard
    }

    /// <summary>Where a send to one device stands.</summary>
    public enum Status
    {
        Sending,
        Sent,
        Failed,
        Rejected
    }

    /// <summary>Why a device gets nothing more.</summary>
    public enum DenyStatus
    {
        RejectedByOwner,
        Failed,
        DeniedByUser
    }

    public enum SoundType
    {
        Error,
        FoundDevice
    }

    public enum BalloonType
    {
        Info,
        Alert
    }
}
