/*
 * Wraps Bluetooth operations from the InTheHand library: counting radios, powering on the primary
 * radio, discovering and pairing devices, reporting radio details and probing whether a device
 * answers. SendVCard writes a vCard 2.1 file into a new folder under the temporary directory and
 * hands it to SendFile, which pushes it over OBEX and turns the reply status into a typed
 * exception. The one shared state is the client in cli. DiscoverDevices creates it if needed, and
 * SendFile closes and clears it after every attempt, so the next discovery builds a fresh one.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using BluetoothAdvertisingSoftwareCommonLibrary;

namespace BluetoothAdvertisingSoftwareLibrary
{
    public class BluetoothLibrary
    {
        private BluetoothClient cli;

        /// <summary>
        /// Counts every radio the library reports, while the other methods here use only the
        /// primary radio.
        /// </summary>
        public int CountBluetoothRadios()
        {
            return BluetoothRadio.AllRadios.Count();
        }

        /// <summary>
        /// Only a powered-off primary radio is switched. A radio that is already on keeps its
        /// current mode.
        /// </summary>
        public void BluetoothModeConnectable()
        {
            if (BluetoothRadio.PrimaryRadio.Mode == InTheHand.Net.Bluetooth.RadioMode.PowerOff)
                BluetoothRadio.PrimaryRadio.Mode = InTheHand.Net.Bluetooth.RadioMode.Connectable;
        }

        public List<BluetoothDeviceInfo> DiscoverDevices()
        {
            // The client is reused across discoveries until SendFile closes it and sets the field
            // to null.
            if(cli == null) cli = new BluetoothClient();
            // Int32.MaxValue is passed as the device limit, so the count is not capped in
            // practice. The returned devices are copied into a new list.
            return cli.DiscoverDevices(Int32.MaxValue, false, false, false, true).ToList();
        }

        public void EnableObexObjectPush(BluetoothDeviceInfo device)
        {
            device.SetServiceState(BluetoothService.ObexObjectPush, true);
        }

        public void SendVCard(BluetoothAddress address, VCard vcard)
        {
            // Each field value is inserted exactly as the VCard holds it, and every line ends with
            // CRLF.
            String vcardString = "BEGIN:VCARD\r\nVERSION:2.1\r\nN:" + vcard.Name + "\r\nTEL:" + vcard.Phone + "\r\nURL:" + vcard.Website + "\r\nEMAIL:" + vcard.Email + "\r\nEND:VCARD\r\n";
            // A new GUID folder for each call gives every card its own path. This matters because
            // AppendAllText adds to an existing file instead of replacing it, so two cards named
            // "Ann" would otherwise pile into one Ann.vcf.
            String randomDir = Guid.NewGuid().ToString();
            Directory.CreateDirectory(Path.Combine(ServiceTools.TemporaryDirectoryPath(), randomDir));
            String filename = Path.Combine(ServiceTools.TemporaryDirectoryPath(), randomDir, vcard.Name + ".vcf");
            File.AppendAllText(filename, vcardString);
            SendFile(address, filename);
        }

        public void SendFile(BluetoothAddress address, String filename)
        {
            ObexWebResponse response = null;
            try
            {
                Uri uri = new Uri("obex://" + address.ToString() + "/" + Path.GetFileName(filename));
                ObexWebRequest request = new ObexWebRequest(uri);
                request.ReadFile(filename);
                response = (ObexWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                // A timeout is recognised by the socket error that the request's exception carries,
                // whatever the system's language. Every other failure is rethrown as a plain
                // Exception carrying just the message.
                SocketException socketException = ex.InnerException as SocketException;
                if (socketException != null && socketException.SocketErrorCode == SocketError.TimedOut)
                    throw new RequestTimeoutException();
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // This runs after both success and failure. It frees the client that discovery
                // created before the status is checked.
                if (cli != null)
                {
                    cli.Close();
                    cli = null;
                }
            }
                      
            // Receiving no response at all is reported as a plain Exception with no message.
            if (response != null)
            {
                // The status is read before Close so it is still available afterwards. Without its
                // Final bit it is compared whole, since codes share bits (0x53 holds Continue's 0x10,
                // 0x43 BadRequest's 0x40). Continue or OK counts as success, and any code matching
                // none of these throws a plain Exception.
                ObexStatusCode sc = response.StatusCode & ~ObexStatusCode.Final;
                response.Close();
                if (sc == ObexStatusCode.Continue || sc == ObexStatusCode.OK)
                { // Success
                }
                else if (sc == ObexStatusCode.BadRequest)
                {
                    throw new BadRequestException();
                }
                else if (sc == ObexStatusCode.Conflict)
                {
                    throw new ConflictException();
                }
                else if (sc == ObexStatusCode.Forbidden)
                {
                    throw new ForbiddenException();
                }
                else if (sc == ObexStatusCode.NotAcceptable)
                {
                    throw new NotAcceptableException();
                }
                else if (sc == ObexStatusCode.NotFound)
                {
                    throw new NotFoundException();
                }
                else if (sc == ObexStatusCode.NotImplemented)
                {
                    throw new BluetoothAdvertisingSoftwareCommonLibrary.NotImplementedException();
                }
                else if (sc == ObexStatusCode.RequestTimeout)
                {
                    throw new RequestTimeoutException();
                }
                else if (sc == ObexStatusCode.ServiceUnavailable)
                {
                    throw new ServiceUnavailableException();
                }
                else if (sc == ObexStatusCode.Unauthorized)
                {
                    throw new UnauthorizedException();
                }
                else throw new Exception();
            }
            else throw new Exception();
        }

        public bool PairRequest(BluetoothAddress address)
        {
            String pin = "0000";
            return BluetoothSecurity.PairRequest(address, pin);
        }

        /// <summary>
        /// Builds a text report of the primary radio, one CRLF-terminated line per group of
        /// properties, with all the HCI and LMP revision values on a single line.
        /// </summary>
        public string GetRadioInfo()
        {
            BluetoothRadio radio = BluetoothRadio.PrimaryRadio;

            string info = "RADIO MODE: " + radio.Mode.ToString() + "\r\n";
            info += "CLASS OF DEVICE: " + (radio.ClassOfDevice.Device).ToString() + "\r\n";
            info += "HARDWARE STATUS: " + (radio.HardwareStatus).ToString() + "\r\n";
            info += "HCI rev: " + radio.HciRevision.ToString() + "; HCI ver: " + (radio.HciVersion).ToString() + "; LMP subver: " + radio.LmpSubversion.ToString() + "; LMP ver: " + (radio.LmpVersion).ToString() + "\r\n";
            info += "Manufacturer: " + (radio.Manufacturer).ToString() + "\r\n";
            info += "Soft manufacturer: " + (radio.SoftwareManufacturer).ToString() + "\r\n";
            return info;
        }

        /// <summary>
        /// The device counts as in range if the service-record query returns without throwing. Any
        /// exception counts as out of range.
        /// </summary>
        public bool IsDeviceInRange(BluetoothDeviceInfo device)
        {
            bool retval = false;

            Guid serviceClass = new Guid("{622EFDC5-CFEB-4B61-B922-A20C837BC573}");
            try
            {
                // The returned records are discarded, so a reply holding no matching records still
                // yields true.
                device.GetServiceRecords(serviceClass);
                retval = true;
            }
            catch
            {
                retval = false;
            }

            return retval;
        }
    }
}
