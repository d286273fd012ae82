/*
 * On install, this writes an encrypted trial start date to the current user's registry, registers
 * the application's executable to launch at logon, and then starts it. Each of the three steps has
 * its own empty catch, so a failure in one neither stops the others nor aborts installation. An
 * existing registry value is left unchanged, so reinstalling does not reset it.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BluetoothInstaller
{
    /// <summary>
    /// RunInstaller(true) lets installer tools find and run this class during setup.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The constructor must call this, or the AfterInstall and Committed handlers never run.
        /// </summary>
        private void InitializeComponent()
        {
            this.Committed += new InstallEventHandler(this.Installer1_Committed);
            this.AfterInstall += new InstallEventHandler(this.Installer1_AfterInstall);
        }

        public Installer1()
        {
            InitializeComponent();
        }

        private void Installer1_AfterInstall(object sender, InstallEventArgs e)
        {
            // Registry settings for trial expiration
            object val;
            try
            {
                // GetValue returns null when the key or the value is missing, and only then is the
                // current date stored.
                val = Registry.GetValue(regkey, regvaluenameTrial, null);
                if ( val == null ) Registry.SetValue(regkey, regvaluenameTrial, EncryptDate(DateTime.Now));
            }
            catch (Exception)
            {
            }

            // Registry settings for autostart
            string s;
            try
            {
                val = Registry.GetValue(autostartkey, "Bluetooth Advertising Software.exe", null);
                if (val == null)
                {
                    // The executable is expected in the same folder as the assembly the installer
                    // context reports.
                    s = Path.GetDirectoryName(Context.Parameters["assemblypath"]);
                    Registry.SetValue(autostartkey, "Bluetooth Advertising Software.exe", s + Path.DirectorySeparatorChar + "Bluetooth Advertising Software.exe");
                }
            }
            catch (Exception)
            {
            }

            // Start the software
            try
            {
                // The program is launched on every install, even if the autostart entry already
                // existed.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                s = Path.GetDirectoryName(Context.Parameters["assemblypath"]);
                process.StartInfo.FileName = s + Path.DirectorySeparatorChar + "Bluetooth Advertising Software.exe";
                process.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the empty string if formatting or encryption throws.
        /// </summary>
        public static string EncryptDate(DateTime dt)
        {
            string str = string.Empty;

            try
            {
                string y = dt.Year.ToString();
                // Zero-padding keeps the text a fixed eight characters: month 3 becomes "03", and
                // month 11 stays "11".
                string m = (dt.Month < 10) ? "0" + dt.Month : dt.Month.ToString();
                string d = (dt.Day < 10) ? "0" + dt.Day : dt.Day.ToString();
                string txtdt = y + m + d;
                str = Encrypt(txtdt);
            }
            catch (Exception) { }

            return str;
        }

        private static byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 };
        private static byte[] IV = { 8, 7, 6, 5, 4, 3, 2, 1 };
        /// <summary>
        /// One shared provider is used; Encrypt resets the key and IV on each call.
        /// </summary>
        private static DESCryptoServiceProvider des = new DESCryptoServiceProvider();

        public static string Encrypt(string str)
        {
            des.Key = key;
            des.IV = IV;
            ICryptoTransform encryptor = des.CreateEncryptor(des.Key, des.IV);
            MemoryStream ms = new MemoryStream();
            // Disposing the CryptoStream writes the final padded block, so ms.ToArray is read only
            // afterwards. An 8-byte input pads to 16 bytes, which is 24 Base64 characters.
            using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
            {
                byte[] toEncryptedArray = UTF8Encoding.UTF8.GetBytes(str);
                cs.Write(toEncryptedArray, 0, toEncryptedArray.Length);
            }

            return Convert.ToBase64String(ms.ToArray());
        }

        public static readonly string regkey = "HKEY_CURRENT_USER\\SOFTWARE\\ValriLix\\Bluetooth Advertising Software";
        public static readonly string autostartkey = "HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// Only regvaluenameTrial is used in this class.
        /// </summary>
        public static readonly string regvaluename = "xyz";
        public static readonly string regvaluenameTrial = "gtxlsexo";
        public static readonly string regvaluenameWithoutActivation = "yoqzqtbpcti";

        /// <summary>
        /// Nothing runs at commit time.
        /// </summary>
        private void Installer1_Committed(object sender, InstallEventArgs e)
        {

        }
    }
}
