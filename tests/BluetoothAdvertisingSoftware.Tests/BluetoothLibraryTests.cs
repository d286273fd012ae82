using System;
using System.IO;
using System.Linq;
using BluetoothAdvertisingSoftwareCommonLibrary;
using BluetoothAdvertisingSoftwareLibrary;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using Xunit;

public class BluetoothLibraryTests : IDisposable
{
    private readonly StandInRadio radio = new StandInRadio();
    private readonly BluetoothLibrary library = new BluetoothLibrary();
    private readonly string accepting, refusing, away;

    public BluetoothLibraryTests()
    {
        accepting = radio.AddDevice("0012A1B2C3D4", "Anna's phone", "5A020C");
        refusing = radio.AddDevice("0012A1B2C3D5", "Boris", "200204", "refuse");
        away = radio.AddDevice("0012A1B2C3D6", "Away", "200204", "away");
    }

    public void Dispose()
    {
        radio.Dispose();
    }

    [Fact]
    public void DiscoveryFindsTheDevicesInRange()
    {
        var devices = library.DiscoverDevices();

        Assert.Equal(new[] { "0012A1B2C3D4", "0012A1B2C3D5" }, devices.Select(d => d.DeviceAddress.ToString()).OrderBy(a => a).ToArray());
        var anna = devices.Single(d => d.DeviceAddress == BluetoothAddress.Parse("0012A1B2C3D4"));
        Assert.Equal("Anna's phone", anna.DeviceName);
        Assert.Equal(DeviceClass.SmartPhone, anna.ClassOfDevice.Device);
        Assert.True(library.IsDeviceInRange(anna));
    }

    [Fact]
    public void APushedFileArrivesWithItsBytes()
    {
        string file = Path.Combine(radio.Folder, "offer.jpg");
        byte[] bytes = { 0xFF, 0xD8, 0x00, 0x42, 0xFF, 0xD9 };
        File.WriteAllBytes(file, bytes);

        library.SendFile(BluetoothAddress.Parse("0012A1B2C3D4"), file);

        Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(accepting, "inbox", "offer.jpg")));
    }

    [Fact]
    public void AVCardArrivesAsVCard21WithItsFourFields()
    {
        VCard card = new VCard { Name = "Shop", Phone = "+380501234567", Email = "shop@example.com", Website = "http://shop.example.com" };

        library.SendVCard(BluetoothAddress.Parse("0012A1B2C3D4"), card);

        Assert.Equal("BEGIN:VCARD\r\nVERSION:2.1\r\nN:Shop\r\nTEL:+380501234567\r\nURL:http://shop.example.com\r\nEMAIL:shop@example.com\r\nEND:VCARD\r\n",
            File.ReadAllText(Path.Combine(accepting, "inbox", "Shop.vcf")));
    }

    [Fact]
    public void ARefusedPushThrowsForbidden()
    {
        string file = Path.Combine(radio.Folder, "offer.txt");
        File.WriteAllText(file, "offer");

        Assert.Throws<ForbiddenException>(() => library.SendFile(BluetoothAddress.Parse("0012A1B2C3D5"), file));
        Assert.False(Directory.Exists(Path.Combine(refusing, "inbox")));
    }

    [Theory]
    [InlineData("48", typeof(RequestTimeoutException))]
    [InlineData("51", typeof(BluetoothAdvertisingSoftwareCommonLibrary.NotImplementedException))]
    [InlineData("53", typeof(ServiceUnavailableException))]
    [InlineData("50", typeof(Exception))]
    public void EachOtherAnswerThrowsItsOwnException(string code, Type expected)
    {
        string file = Path.Combine(radio.Folder, "offer.txt");
        File.WriteAllText(file, "offer");
        File.WriteAllText(Path.Combine(refusing, "refuse"), code);

        Assert.IsType(expected, Record.Exception(() => library.SendFile(BluetoothAddress.Parse("0012A1B2C3D5"), file)));
    }

    [Fact]
    public void AnAwayDeviceIsNotInRangeAndItsPushFails()
    {
        string file = Path.Combine(radio.Folder, "offer.txt");
        File.WriteAllText(file, "offer");
        var device = new InTheHand.Net.Sockets.BluetoothDeviceInfo(BluetoothAddress.Parse("0012A1B2C3D6"));

        Assert.False(library.IsDeviceInRange(device));
        Assert.ThrowsAny<Exception>(() => library.SendFile(device.DeviceAddress, file));
        Assert.False(Directory.Exists(Path.Combine(away, "inbox")));
    }

    [Fact]
    public void WithoutARadioNoneIsCounted()
    {
        Assert.Equal(1, library.CountBluetoothRadios());
        Environment.SetEnvironmentVariable("BLUETOOTH_STANDIN_DIR", null);
        Assert.Equal(0, library.CountBluetoothRadios());
    }

    [Fact]
    public void ConnectableModeSwitchesOnlyARadioThatIsOff()
    {
        BluetoothRadio.PrimaryRadio.Mode = RadioMode.PowerOff;
        library.BluetoothModeConnectable();
        Assert.Equal(RadioMode.Connectable, BluetoothRadio.PrimaryRadio.Mode);
        Assert.StartsWith("RADIO MODE: Connectable\r\n", library.GetRadioInfo());

        BluetoothRadio.PrimaryRadio.Mode = RadioMode.Discoverable;
        library.BluetoothModeConnectable();
        Assert.Equal(RadioMode.Discoverable, BluetoothRadio.PrimaryRadio.Mode);
    }

    [Fact]
    public void PairingTakesTheDevicesPin()
    {
        File.WriteAllText(Path.Combine(accepting, "pin"), "0000");
        File.WriteAllText(Path.Combine(refusing, "pin"), "1234");

        Assert.True(library.PairRequest(BluetoothAddress.Parse("0012A1B2C3D4")));
        Assert.False(library.PairRequest(BluetoothAddress.Parse("0012A1B2C3D5")));
    }
}
