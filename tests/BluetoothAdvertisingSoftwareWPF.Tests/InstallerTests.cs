/*
 * Runs the installer's after-install step without an install host and checks what it writes to the
 * current user's registry: an encrypted trial date for now and a Run value pointing at the program
 * in the given folder. The finally block removes both values even when an assertion fails.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using BluetoothInstaller;
using Microsoft.Win32;
using Xunit;

/// <summary>Does the installer host's part: the host calls OnAfterInstall after installing.</summary>
public class HostedInstaller : Installer1
{
    public void RunAfterInstall(string installedFolder)
    {
        Context = new InstallContext();
        // The test expects the program path to be built from this path's directory.
        Context.Parameters["assemblypath"] = Path.Combine(installedFolder, "BluetoothInstaller.dll");
        OnAfterInstall(new Hashtable());
    }
}

public class InstallerTests
{
    [Fact]
    public void AfterInstallRegistersTheTrialAndTheAutostart()
    {
        string folder = Path.Combine(Path.GetTempPath(), "Bluetooth Advertising Software");
        try
        {
            new HostedInstaller().RunAfterInstall(folder);

            Assert.Equal(Installer1.EncryptDate(DateTime.Now), Registry.GetValue(Installer1.regkey, Installer1.regvaluenameTrial, null));
            Assert.Equal(Path.Combine(folder, "Bluetooth Advertising Software.exe"), Registry.GetValue(Installer1.autostartkey, "Bluetooth Advertising Software.exe", null));
        }
        finally
        {
            // Passing false keeps cleanup from throwing when the key or value is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\ValriLix\Bluetooth Advertising Software", false);
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                run.DeleteValue("Bluetooth Advertising Software.exe", false);
        }
    }
}
