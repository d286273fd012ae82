namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    /// <summary>
    /// Severity sent with an error report to the log service.
    /// </summary>
    public enum ErrorLevel
    {
        debug,
        warn,
        error,
        critical,
        Warning,
        Error,
        Exception
    }
}
