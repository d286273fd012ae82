/*
 * Keeps the program's licensing state in the Windows registry under regkey: a trial start mark, a
 * "registered without activation" mark, the entered license key and a hash of that key. Dates are
 * stored as an eight-digit yyyyMMdd string that is DES-encrypted with the shared des instance and
 * Base64-encoded. EncryptDate and DecryptDate are the matching pair, and GetDateInstall reads back
 * whichever date mark exists. A key is checked in two stages. IsKeyValid compares its MD5 hash
 * against the keys list, and IsRegisterKeyActivated compares the stored hash against a hash that
 * also mixes in the first disk's serial number. Failures are mostly caught and reported through
 * ServiceTools.WriteToWebService.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO;
using System.Management;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareWPF.Core
{
    partial class Registration
    {
        /// <summary>
        /// Base64 MD5 hashes of the accepted license keys, in the form KeyHash produces; IsKeyValid
        /// searches this list.
        /// </summary>
        public static readonly string[] keys;
        /// <summary>
        /// Full registry key path passed to Registry.GetValue and SetValue, so it must begin with a
        /// root key name.
        /// </summary>
        public static readonly string regkey;
        public static readonly string regvaluenameTrial;

        public static readonly string regvaluenameWithoutActivation;

        /// <summary>
        /// DES key and IV assigned to des before each encrypt or decrypt, so both directions always
        /// use the same pair.
        /// </summary>
        static byte[] key;
        static byte[] IV;
        /// <summary>
        /// One provider shared by Encrypt and Decrypt; each call resets its Key and IV before
        /// creating a transform.
        /// </summary>
        static DESCryptoServiceProvider des;

        /// <summary>
        /// зарегистрировать приложение на 30 дней триальным режимом
        /// </summary>
        public static void RegisterTrial()
        {

            try
            {
                // With a null default, GetValue returns null both when the value is absent and
                // when the key itself does not exist.
                object regval = Registry.GetValue(regkey, regvaluenameTrial, null);
                if (regval == null)
                {
                    // Written only when no mark exists yet, so repeated calls keep the first
                    // recorded trial date. If EncryptDate fails, it returns an empty string and
                    // that empty string is stored.
                    Registry.SetValue(regkey, regvaluenameTrial, EncryptDate(DateTime.Now));
                }
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("RegisterTrial() failed", ex, ErrorLevel.Exception);
            }
        }

        /// <summary>
        /// проверка, активирован ли лицензионный ключ на этом компьютере
        /// </summary>
        /// <returns>true если ключ активирован</returns>
        public static bool IsRegisterKeyActivated()
        {
            try
            {
                string lk = string.Empty;
                //выбираем сохраненный лицензионный ключ
                
                    object regval = Registry.GetValue(regkey, "LicenseKey", null);
                    // A machine with no saved key counts as not activated; no exception is
                    // involved.
                    if (regval == null) return false;

                    lk = regval.ToString();

                    //Проверка на лицензию
                
                    //сравниваем сохраненный ключ и сегенерированный
                    regval = Registry.GetValue(regkey, "LicenseKeyValue", null);
                    if (regval == null) return false;
                    // Passes only after RegisterKeyActivation has stored the disk-bound hash.
                    // RegisterKey stores the plain KeyHash, which matches here only when HDDSerial
                    // returns an empty string.
                    if (regval.ToString() == KeyHashWithHDD(lk))
                        return true;
                

                return false;
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("IsRegisterKeyActivated() failed", ex, ErrorLevel.Exception);
                return false;
            }
        }

        /// <summary>
        /// Возвращает серийный номер первого жесткого диска.
        /// </summary>
        /// <returns> Серийный номер.</returns>
        public static string HDDSerial()
        {
            string serial = string.Empty;

            try
            {
                ManagementObjectSearcher searcher =
                new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                // Takes the first drive in WMI enumeration order and stops. If SerialNumber is
                // null, ToString throws, the error is reported, and the empty serial is returned.
                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    //get the hardware serial no.
                    serial = wmi_HD["SerialNumber"].ToString().Trim();
                    break;
                }

            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("HDDSerial() failed", ex, ErrorLevel.Exception);
            }

            // Empty when no drive is found or the query fails, which makes KeyHashWithHDD equal to
            // KeyHash.
            return serial;
        }

        /// <summary>
        /// Генерирует хэш по лицензионному ключу
        /// </summary>
        /// <param name="enteredKey">ключ</param>
        /// <returns>хэш</returns>
        public static string KeyHash(string enteredKey)
        {
            HashAlgorithm hash = new MD5CryptoServiceProvider();
            // Dashes are removed, so "AB-CD" and "ABCD" hash the same. A null key throws here, and
            // the callers' try blocks catch it.
            string tempKey = enteredKey.Replace("-", "");
            byte[] tempData = Encoding.UTF8.GetBytes(tempKey);
            byte[] hashData = hash.ComputeHash(tempData, 0, tempData.Length);
            // MD5 yields 16 bytes, so the result is always a 24-character Base64 string.
            string result = Convert.ToBase64String(hashData);
            return result;
        }

        /// <summary>
        /// Генерирует хэш по лицензионному ключу и серийного номера HDD
        /// </summary>
        /// <param name="enteredKey">ключ</param>
        /// <returns>хэш</returns>
        public static string KeyHashWithHDD(string enteredKey)
        {
            HashAlgorithm hash = new MD5CryptoServiceProvider();
            string tempKey = enteredKey.Replace("-", "");
            // Appending the serial ties the hash to this machine's first disk. Moving the stored
            // value to another disk or machine makes IsRegisterKeyActivated fail.
            tempKey = tempKey + HDDSerial();
            byte[] tempData = Encoding.UTF8.GetBytes(tempKey);
            byte[] hashData = hash.ComputeHash(tempData, 0, tempData.Length);
            string result = Convert.ToBase64String(hashData);
            return result;
        }

        /// <summary>
        /// Проверка, введенный ключ является действительным, однако 
        /// не является показателем того , что приложению не требуется активация
        /// </summary>
        /// <param name="enteredKey">ключ</param>
        /// <returns>true, если ключ введен корректно</returns>
        public static bool IsKeyValid(string enteredKey)
        {
            string hash = KeyHash(enteredKey);
            bool result = false;
            // Linear search; the result is true as soon as one stored hash equals the hash of the
            // entered key.
            foreach (string key in Registration.keys)
            {
                if (hash == key)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public static string Encrypt(string str)
        {
            string result = string.Empty;
            des.Key = Registration.key;
            des.IV = Registration.IV;

            ICryptoTransform encryptor = des.CreateEncryptor(des.Key, des.IV);
            using (MemoryStream ms = new MemoryStream())
            {
                // The CryptoStream is disposed before ms.ToArray, which writes the final padded
                // block. Reading the array inside this using block would lose that block.
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    byte[] encBytes = Encoding.UTF8.GetBytes(str);
                    cs.Write(encBytes, 0, encBytes.Length);
                }
                result = Convert.ToBase64String(ms.ToArray());
            }
            return result;
        }

        public static string Decrypt(string str)
        {
            // Throws FormatException for input that is not Base64. Callers such as GetDateInstall
            // catch it.
            byte[] decBytes = Convert.FromBase64String(str);
            string result = string.Empty;

            des.Key = Registration.key;
            des.IV = Registration.IV;
            ICryptoTransform decryptor = des.CreateDecryptor(des.Key, des.IV);

            using (MemoryStream ms = new MemoryStream(decBytes))
            {
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                {
                    // The buffer is sized to the ciphertext length, which is never smaller than
                    // the padded plaintext.
                    byte[] ClearBytes = new byte[decBytes.Length];
                    int bytesRead = cs.Read(ClearBytes, 0, ClearBytes.Length);
                    result = Encoding.UTF8.GetString(ClearBytes, 0, bytesRead);
                }
                ms.Close();
            }
            return result;

        }

        /// <summary>
        /// проверка, сохранена ли отметка о регистрации без активации
        /// </summary>
        /// <returns>true если отметка сохранена</returns>
        public static bool IsWaitActivation()
        {
            object regval = Registry.GetValue(regkey, regvaluenameWithoutActivation, null);
            // Only checks that the value is present; the stored date is not decrypted or checked.
            if (regval == null) return false; else return true;
        }



        /// <summary>
        /// расшифровывает дату из строки с проверкой
        /// </summary>
        /// <param name="cryptedStr">строка</param>
        /// <returns></returns>
        public static DateTime DecryptDate(string cryptedStr)
        {
            // Expects the eight-character yyyyMMdd plaintext written by EncryptDate. Shorter text
            // makes Substring throw.
            string tempStr = Decrypt(cryptedStr);
            string y = tempStr.Substring(0, 4);
            string m = tempStr.Substring(4, 2);
            string d = tempStr.Substring(6, 2);
            string currDate = y + "/" + m + "/" + d;
            // ParseExact with the invariant culture rejects impossible dates such as month 13
            // instead of rolling them over.
            return DateTime.ParseExact(currDate, "yyyy'/'MM'/'dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// шифрует дату в строку
        /// </summary>
        /// <param name="dt">дата для шифрования</param>
        /// <returns></returns>
        public static string EncryptDate(DateTime dt)
        {
            string cryptedDate = string.Empty;
            try
            {
                string y = dt.Year.ToString();
                // Zero-pads month and day, so month 3 and day 7 become "03" and "07". This keeps
                // the fixed offsets that DecryptDate slices at 0, 4 and 6.
                string m = dt.Month < 10 ? "0" + dt.Month : dt.Month.ToString();
                string d = dt.Day < 10 ? "0" + dt.Day : dt.Day.ToString();
                cryptedDate = Registration.Encrypt(y + m + d);
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("ParseDate failed", ex, ErrorLevel.Exception);
            }
            return cryptedDate;

        }

        /// <summary>
        /// сохраненить лицензионный ключ
        /// </summary>
        /// <param name="enteredKey">лицензионный ключ</param>
        public static void RegisterKey(string enteredKey)
        {

            try
            {
                Registry.SetValue(regkey, "LicenseKey", enteredKey);
                // Stores the hash without the disk serial and then sets the without-activation
                // mark. IsWaitActivation becomes true, while IsRegisterKeyActivated stays false
                // until RegisterKeyActivation runs.
                Registry.SetValue(regkey, "LicenseKeyValue", KeyHash(enteredKey));
                RegisterWithoutActivation();
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("RegisterKey() failed", ex, ErrorLevel.Exception);
            }
        }

        /// <summary>
        /// возращает зарегистрированную лицензию
        /// </summary>
        /// <returns></returns>
        public static string LicenseKey()
        {
            string lk = string.Empty;
            object regval = Registry.GetValue(regkey, "LicenseKey", null);
            // Returns an empty string rather than null when no key has been saved.
            if (regval != null) return regval.ToString();
            else return lk;
        }

        /// <summary>
        /// регистрация ключа с привязкой к HDD
        /// </summary>
        /// <param name="enteredKey">лицензионный ключ</param>
        public static void RegisterKeyActivation(string enteredKey)
        {
            try
            {
                Registry.SetValue(regkey, "LicenseKey", enteredKey);
                // Overwrites LicenseKeyValue with the disk-bound hash that IsRegisterKeyActivated
                // expects. The without-activation mark is left as it was.
                Registry.SetValue(regkey, "LicenseKeyValue", KeyHashWithHDD(enteredKey));
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("RegisterKeyActivation() failed", ex, ErrorLevel.Exception);
            }

        }
        /// <summary>
        /// регистрация в системе с "вечным статусом"
        /// </summary>
        public static void RegisterWithoutActivation()
        {
            try
            {
                object regval = Registry.GetValue(regkey, regvaluenameWithoutActivation, null);
                if (regval == null)
                {
                    // Like the trial mark, this is set once and never refreshed. GetDateInstall
                    // therefore reports the first registration date.
                    Registry.SetValue(regkey, regvaluenameWithoutActivation, EncryptDate(DateTime.Now));
                }
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("RegisterWithoutActivation() failed", ex, ErrorLevel.Exception);
            }
        }

        /// <summary>
        /// очищает строку от случайных символов
        /// </summary>
        /// <param name="value">исходная строка</param>
        /// <param name="isNum">число или нет</param>
        /// <returns></returns>
        static string ParseHelper(string value, bool isNum)
        {
            string result = string.Empty;
            try
            {
                // Maps digits 0 through 9 to letters a through j, and back again.
                string chars = "abcdefghij";
                if (isNum)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        // Numeric direction: each digit picks the letter at that position, so "01"
                        // becomes "ab". A non-digit makes int.Parse throw; the partial result
                        // built so far is returned.
                        result += chars[int.Parse(value[i].ToString())];
                    }
                }
                else
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        // Letter direction: each character appends its index, so "ab" becomes
                        // "01". A character outside a-j appends "-1".
                        result += chars.IndexOf(value[i]);

                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("ParseHelper failed", ex, ErrorLevel.Exception);
            }
            return result;
        }

        /// <summary>
        /// конвертация строки в дату
        /// </summary>
        /// <param name="dt">исходная строка</param>
        /// <returns></returns>
        public static DateTime ParseString(string dt)
        {
            try
            {
                // Reads a four-letter year at offset 0, a month at offset 5 and a day at offset 8,
                // so each part is expected to be preceded by a one-character separator.
                int y = int.Parse(ParseHelper(dt.Substring(0, 4), false));
                int m = int.Parse(ParseHelper(dt.Substring(5, 2), false));
                int d = int.Parse(ParseHelper(dt.Substring(8, 2), false));
                return new DateTime(y, m, d);
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("ParseHelper failed", ex, ErrorLevel.Exception);
                // Any parse or range failure falls back to the current date.
                return DateTime.Now;
            }
        }


        /// <summary>
        /// дата первого запуска программы
        /// </summary>
        /// <returns></returns>
        public static DateTime GetDateInstall()
        {
            try
            {
                // The without-activation mark takes priority over the trial mark, so after
                // RegisterKey the install date is that registration date.
                object regval = Registry.GetValue(regkey, regvaluenameWithoutActivation, null);
                if (regval == null)
                {
                    regval = Registry.GetValue(regkey, regvaluenameTrial, null);
                    if (regval == null)
                    {
                        ServiceTools.WriteToWebService("GetDateInstall, object is null", ErrorLevel.Exception);
                        // Neither mark found: one month before now is returned, after reporting
                        // the missing value.
                        return DateTime.Now.AddMonths(-1);
                    }
                }
                return DecryptDate(regval.ToString());
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("GetDateInstall failed", ex, ErrorLevel.Exception);
                // Reading, decrypting or parsing a stored value failed: the current date is
                // returned.
                return DateTime.Now;
            }

        }
    }
}
