using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A radio folder for the Bluetooth stand-in, named by BLUETOOTH_STANDIN_DIR while a test runs.
/// </summary>
public sealed class StandInRadio : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));

    public StandInRadio()
    {
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("BLUETOOTH_STANDIN_DIR", Folder);
    }

    /// <summary>Adds a device; flags are the names of empty marker files such as "away" or "refuse".</summary>
    public string AddDevice(string address, string name, string deviceClass, params string[] flags)
    {
        string device = Path.Combine(Folder, address);
        Directory.CreateDirectory(device);
        File.WriteAllText(Path.Combine(device, "name"), name);
        File.WriteAllText(Path.Combine(device, "class"), deviceClass);
        foreach (string flag in flags)
            File.WriteAllText(Path.Combine(device, flag), String.Empty);
        return device;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("BLUETOOTH_STANDIN_DIR", null);
        Directory.Delete(Folder, true);
    }
}
