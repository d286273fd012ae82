// Stand-in for 32feet.NET's OBEX Object Push client: a push writes the object into the device
// folder's inbox/ (see Radio.cs for the folder layout).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace InTheHand.Net
{
    /// <summary>OBEX response codes (IrOBEX 1.2); a final response carries the Final bit.</summary>
    [Flags]
    public enum ObexStatusCode : byte
    {
        Continue = 0x10,
        OK = 0x20,
        BadRequest = 0x40,
        Unauthorized = 0x41,
        Forbidden = 0x43,
        NotFound = 0x44,
        NotAcceptable = 0x46,
        RequestTimeout = 0x48,
        Conflict = 0x49,
        NotImplemented = 0x51,
        ServiceUnavailable = 0x53,
        Final = 0x80
    }

    /// <summary>A PUT of one object to obex://ADDRESS/NAME.</summary>
    public class ObexWebRequest : WebRequest
    {
        private readonly Uri uri;
        private byte[] content = new byte[0];

        public ObexWebRequest(Uri requestUri)
        {
            uri = requestUri;
        }

        public override Uri RequestUri
        {
            get { return uri; }
        }

        public void ReadFile(string fileName)
        {
            content = File.ReadAllBytes(fileName);
        }

        public override WebResponse GetResponse()
        {
            // This stub looks the device up in a folder instead of connecting over Bluetooth as
            // 32feet.NET does.
            string device = Radio.InRangeFolder(BluetoothAddress.Parse(uri.Host));
            if (device == null) // the connection attempt timed out
                throw new WebException("Connect failed.", new SocketException(10060), WebExceptionStatus.ConnectFailure, null);

            string refuse = Path.Combine(device, "refuse");
            if (File.Exists(refuse))
            {
                string code = File.ReadAllText(refuse).Trim();
                return new ObexWebResponse((code.Length == 0 ? ObexStatusCode.Forbidden : (ObexStatusCode)Convert.ToByte(code, 16)) | ObexStatusCode.Final);
            }

            string inbox = Path.Combine(device, "inbox");
            Directory.CreateDirectory(inbox);
            File.WriteAllBytes(Path.Combine(inbox, Path.GetFileName(Uri.UnescapeDataString(uri.AbsolutePath))), content);
            return new ObexWebResponse(ObexStatusCode.OK | ObexStatusCode.Final);
        }
    }

    public class ObexWebResponse : WebResponse
    {
        private readonly ObexStatusCode statusCode;

        internal ObexWebResponse(ObexStatusCode statusCode)
        {
            this.statusCode = statusCode;
        }

        public ObexStatusCode StatusCode
        {
            get { return statusCode; }
        }

        public override void Close()
        {
        }
    }
}
