using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix;

namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    /// <summary>
    /// The program's folders, its log file, links and error reports to the log service.
    /// </summary>
    public static class ServiceTools
    {
        private const string ProgramFolder = "Bluetooth Advertising Software";
        private static object lockerLog = new object();

        /// <summary>
        /// Appends the line to the log file in DocumentsFolderLog().
        /// </summary>
        public static void WriteLog(string text)
        {
            lock (lockerLog)
            {
                File.AppendAllText(Path.Combine(DocumentsFolderLog(), "log.txt"), text + Environment.NewLine);
            }
        }

        public static void WriteToWebService(string message, ErrorLevel level)
        {
            SendErrorReport("[" + level + "] " + message, ProgramFolder, String.Empty);
        }

        public static void WriteToWebService(string message, Exception ex, ErrorLevel level)
        {
            SendErrorReport("[" + level + "] " + message + ": " + ex.Message, ex.Source, ex.StackTrace);
        }

        /// <summary>
        /// Sends the report to the log service's WSErrorReport in the background, at the client
        /// endpoint that the program's config file gives for the contract; every failure is dropped.
        /// </summary>
        private static void SendErrorReport(string message, string source, string stackTrace)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                try
                {
                    using (ChannelFactory<LogServiceSoap> factory = new ChannelFactory<LogServiceSoap>("*"))
                    {
                        WSErrorReportRequest request = new WSErrorReportRequest();
                        request.Body = new WSErrorReportRequestBody();
                        request.Body.message = message;
                        request.Body.source = source;
                        request.Body.stackTrace = stackTrace;
                        factory.CreateChannel().WSErrorReport(request);
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// The program's per-user application-data folder.
        /// </summary>
        public static string DataDirectoryPath()
        {
            return Folder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramFolder));
        }

        public static string TemporaryDirectoryPath()
        {
            return Folder(Path.Combine(Path.GetTempPath(), ProgramFolder));
        }

        public static string DocumentsFolderBluetoothAdvertisingSoftware()
        {
            return Folder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ProgramFolder));
        }

        public static string DocumentsFolderLog()
        {
            return Folder(Path.Combine(DocumentsFolderBluetoothAdvertisingSoftware(), "Log"));
        }

        /// <summary>
        /// The advertising examples' folder; unlike the others it is not created.
        /// </summary>
        public static string AdvertisingFolder()
        {
            return Path.Combine(DocumentsFolderBluetoothAdvertisingSoftware(), "Advertising");
        }

        public static bool IsAdvertisingFolder()
        {
            return Directory.Exists(AdvertisingFolder());
        }

        /// <summary>
        /// Opens a link, file or folder with the system's handler.
        /// </summary>
        public static void OpenLink(string link)
        {
            try
            {
                Process.Start(link);
            }
            catch (Exception ex)
            {
                WriteToWebService("OpenLink failed: " + link, ex, ErrorLevel.warn);
            }
        }

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
