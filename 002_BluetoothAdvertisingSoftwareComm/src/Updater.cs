using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace BluetoothAdvertisingSoftwareCommonLibrary
{
    /// <summary>
    /// Checks the update manifest named by the appSettings key UpdateManifestUrl and launches the
    /// setup it names. The manifest's root holds version, url, info and date elements.
    /// </summary>
    public static class Updater
    {
        /// <summary>
        /// Calls back with the running and the manifest's version when the manifest's is newer.
        /// </summary>
        public static void CheckForUpdate(Action<Version, Version, XDocument> newVersionFound)
        {
            try
            {
                XDocument doc = XDocument.Load(ConfigurationManager.AppSettings["UpdateManifestUrl"]);
                Version newVersion = new Version((string)doc.Root.Element("version"));
                Version appVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
                if (newVersion > appVersion)
                    newVersionFound(appVersion, newVersion, doc);
            }
            catch (Exception ex)
            {
                ServiceTools.WriteToWebService("CheckForUpdate failed", ex, ErrorLevel.warn);
            }
        }

        /// <summary>
        /// Saves the setup that the manifest's url names into the temporary folder and starts it.
        /// </summary>
        public static void LaunchUpdater(XDocument doc)
        {
            if (doc == null || doc.Root == null || String.IsNullOrEmpty((string)doc.Root.Element("url")))
                throw new UpdaterManifestEmptyException();

            Uri url = new Uri((string)doc.Root.Element("url"));
            string file = Path.Combine(ServiceTools.TemporaryDirectoryPath(), Path.GetFileName(url.LocalPath));
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, file);
                }
            }
            catch (Exception ex)
            {
                throw new UpdaterManifestFileCannotBeSavedException(file, doc.ToString(), ex);
            }
            Process.Start(file);
        }
    }

    public class UpdaterManifestEmptyException : Exception
    {
    }

    public class UpdaterManifestFileCannotBeSavedException : Exception
    {
        private string manifest;

        public UpdaterManifestFileCannotBeSavedException(string file, string manifest, Exception innerException)
            : base(file, innerException)
        {
            this.manifest = manifest;
        }

        public string Manifest
        {
            get { return manifest; }
        }
    }
}
