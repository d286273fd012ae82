/*
 * Exercises the shared library's logging, error reporting and update check. Logged and reported
 * texts carry a Guid and are searched for in the log file or in the log service's stored lines.
 * The update tests save a manifest where the UpdateManifestUrl setting points, then count
 * CheckForUpdate callbacks or check which exception LaunchUpdater throws.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Linq;
using BluetoothAdvertisingSoftwareCommonLibrary;
using Xunit;

public class ServiceToolsTests
{
    [Fact]
    public void ALoggedLineLandsInTheLog()
    {
        string line = "Application started at " + Guid.NewGuid();

        ServiceTools.WriteLog(line);

        Assert.Contains(line + Environment.NewLine, File.ReadAllText(Path.Combine(ServiceTools.DocumentsFolderLog(), "log.txt")));
    }

    [Fact]
    public void AnErrorReportReachesTheLogService()
    {
        string text = "report " + Guid.NewGuid();
        // Start returns at once if the service already runs; otherwise it waits up to five seconds
        // for the port to accept a connection.
        LogServiceStandInHost.Start();

        ServiceTools.WriteToWebService(text, new InvalidOperationException("broken"), ErrorLevel.Exception);

        // The expected stored form is the level in brackets, the text, a colon and the exception
        // message. Received polls for up to ten seconds.
        Assert.True(LogServiceStandInHost.Received("WSErrorReport.message=[Exception] " + text + ": broken"));
    }
}

public class UpdaterTests
{
    private static XDocument Manifest(string version, string url)
    {
        return new XDocument(new XElement("update", new XElement("version", version), new XElement("url", url),
            new XElement("info", "http://www.vendor.example/news"), new XElement("date", "2026-12-01")));
    }

    /// <summary>
    /// Returns how many times the callback ran and the versions from its last call. Both versions
    /// are null when it never ran.
    /// </summary>
    private static int CheckAgainst(string version, out Version appVersion, out Version newVersion)
    {
        Manifest(version, "http://www.vendor.example/setup.msi").Save(Path.GetFullPath(ConfigurationManager.AppSettings["UpdateManifestUrl"]));
        int calls = 0;
        Version app = null, found = null;
        Updater.CheckForUpdate(delegate(Version a, Version n, XDocument doc) { calls++; app = a; found = n; });
        appVersion = app;
        newVersion = found;
        return calls;
    }

    [Fact]
    public void ANewerManifestCallsBackWithBothVersions()
    {
        Version app, found;

        Assert.Equal(1, CheckAgainst("999.1.2.3", out app, out found));
        Assert.Equal(new Version(999, 1, 2, 3), found);
        Assert.True(app < found);
    }

    [Fact]
    public void TheSameOrAnOlderManifestDoesNotCallBack()
    {
        Version app, found;
        // The entry assembly can be null under a test host, so the library's own assembly supplies
        // the version. An equal version must not call back.
        Version running = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Updater).Assembly).GetName().Version;

        Assert.Equal(0, CheckAgainst(running.ToString(), out app, out found));
        Assert.Equal(0, CheckAgainst("0.0.0.1", out app, out found));
    }

    [Fact]
    public void AnEmptyManifestCannotLaunch()
    {
        Assert.Throws<UpdaterManifestEmptyException>(() => Updater.LaunchUpdater(new XDocument()));
        Assert.Throws<UpdaterManifestEmptyException>(() => Updater.LaunchUpdater(new XDocument(new XElement("update"))));
    }

    [Fact]
    public void ASetupThatCannotBeSavedThrowsWithItsPathAndManifest()
    {
        // A file URI to a setup that does not exist, so saving it fails and leaves an inner
        // exception.
        XDocument doc = Manifest("999.0", new Uri(Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid() + ".msi")).AbsoluteUri);

        var ex = Assert.Throws<UpdaterManifestFileCannotBeSavedException>(() => Updater.LaunchUpdater(doc));

        Assert.StartsWith(ServiceTools.TemporaryDirectoryPath(), ex.Message);
        Assert.Equal(doc.ToString(), ex.Manifest);
        Assert.NotNull(ex.InnerException);
    }
}
