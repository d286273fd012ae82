using System.Security.Cryptography;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    /// <summary>
    /// Where the registration lives and how its dates are encrypted: the same key, value names, DES
    /// key and IV as the installer's custom action (BluetoothInstaller.Installer1), which writes the
    /// trial value first. No licence key is listed, so every key is refused.
    /// </summary>
    partial class Registration
    {
        static Registration()
        {
            keys = new string[0];
            regkey = "HKEY_CURRENT_USER\\SOFTWARE\\ValriLix\\Bluetooth Advertising Software";
            regvaluenameTrial = "gtxlsexo";
            regvaluenameWithoutActivation = "yoqzqtbpcti";
            key = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            IV = new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 };
            des = new DESCryptoServiceProvider();
        }
    }
}
