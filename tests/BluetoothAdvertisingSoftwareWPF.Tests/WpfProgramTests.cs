/*
 * Tests the WPF core's registry licensing, autostart, device naming and file sending.
 * RegistrationTests and AutoStartupTests write real values under the current user's registry.
 * xUnit builds a new RegistrationTests for each test, so Dispose clears the product key and the
 * Run value after each one, and the next test starts without trial or license values.
 * SendingQueueTests builds a StandInRadio folder for each test, and BLUETOOTH_STANDIN_DIR names
 * that folder while the test runs.
 */
using System;
using BluetoothAdvertisingSoftwareWPF.Core;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Microsoft.Win32;
using Xunit;
using Resources = BluetoothAdvertisingSoftwareWPF.Properties.Resources;

public class RegistrationTests : IDisposable
{
    public void Dispose()
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\ValriLix\Bluetooth Advertising Software", false);
        using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
            if (run != null)
                run.DeleteValue("Bluetooth Advertising Software.exe", false);
    }

    [Fact]
    public void TheTrialThatTheInstallerWritesStartsToday()
    {
        // The installer writes the date of now, and GetDateInstall must give it back equal to
        // DateTime.Today.
        new HostedInstaller().RunAfterInstall(System.IO.Path.GetTempPath());

        Assert.Equal(DateTime.Today, Registration.GetDateInstall());
    }

    [Fact]
    public void RegisterTrialKeepsTheFirstDate()
    {
        Registry.SetValue(Registration.regkey, Registration.regvaluenameTrial, Registration.EncryptDate(DateTime.Today.AddDays(-10)));

        // A value already present, ten days old here, must survive RegisterTrial.
        Registration.RegisterTrial();

        Assert.Equal(DateTime.Today.AddDays(-10), Registration.GetDateInstall());
    }

    [Fact]
    public void WithoutATrialValueTheTrialHasEnded()
    {
        // With no trial value stored, the install date comes back more than seven days before now.
        Assert.True(Registration.GetDateInstall().AddDays(7) < DateTime.Now);
    }

    [Fact]
    public void NoKeyIsValid()
    {
        Assert.False(Registration.IsKeyValid("ABCD-EFGH-IJKL-MNOP"));
        Assert.False(Registration.IsKeyValid(String.Empty));
    }

    [Fact]
    public void ARegisteredKeyWaitsForActivationAndActivationBindsItToTheDisk()
    {
        const string key = "ABCD-EFGH-IJKL-MNOP";

        Registration.RegisterKey(key);
        Assert.True(Registration.IsWaitActivation());
        Assert.Equal(key, Registration.LicenseKey());
        Assert.Equal(Registration.KeyHash(key), Registry.GetValue(Registration.regkey, "LicenseKeyValue", null));

        // RegisterKey stores KeyHash and leaves the key waiting. Activation replaces it with
        // KeyHashWithHDD, which IsRegisterKeyActivated then accepts.
        Registration.RegisterKeyActivation(key);
        Assert.Equal(Registration.KeyHashWithHDD(key), Registry.GetValue(Registration.regkey, "LicenseKeyValue", null));
        Assert.True(Registration.IsRegisterKeyActivated());
    }
}

public class AutoStartupTests
{
    [Fact]
    public void StartWithWindowsSetsAndRemovesTheRunValue()
    {
        const string run = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        // The Run value is the program name in the app's base directory. Switching it off deletes
        // the value, so reading it gives null.
        Utils.SetAutoStartup(true);
        Assert.Equal(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bluetooth Advertising Software.exe"), Registry.GetValue(run, "Bluetooth Advertising Software.exe", null));

        Utils.SetAutoStartup(false);
        Assert.Null(Registry.GetValue(run, "Bluetooth Advertising Software.exe", null));
    }
}

public class DeviceNameTests
{
    [Fact]
    public void DeviceClassesMapToTheirNames()
    {
        Assert.Equal(Resources.DeviceTypeMobilePhone, Utils.DeviceName(DeviceClass.CellPhone));
        Assert.Equal(Resources.DeviceTypeSmartphone, Utils.DeviceName(DeviceClass.SmartPhone));
        Assert.Equal(Resources.DeviceTypeAccessPoint, Utils.DeviceName(DeviceClass.AccessPoint33To50));
        Assert.Equal(Resources.DeviceTypeComputer, Utils.DeviceName(DeviceClass.Phone));
    }
}

public class SendingQueueTests : IDisposable
{
    private readonly StandInRadio radio = new StandInRadio();

    public void Dispose()
    {
        radio.Dispose();
    }

    [Fact]
    public void AnItemForADeviceOutOfRangeLeavesTheQueue()
    {
        // The empty away marker file puts this device out of range in the radio folder.
        radio.AddDevice("0012A1B2C3D6", "Away", "200204", "away");
        var queue = new System.Collections.Generic.List<DeviceFileQueueElement>
        {
            new DeviceFileQueueElement { Device = new BluetoothDeviceInfo(BluetoothAddress.Parse("0012A1B2C3D6")), Filename = "offer.txt", Type = ElementType.File }
        };

#pragma warning disable 612
        Assert.True(System.Threading.Tasks.Task.Run(() => Actions.SendFiles(queue)).Wait(10000));
#pragma warning restore 612
        // The unreachable item is removed from the queue, and no device record is left marked
        // Sending.
        Assert.Empty(queue);
        Assert.DoesNotContain(Actions.DeviceElementsSend, d => d.Status == Status.Sending);
    }
}
