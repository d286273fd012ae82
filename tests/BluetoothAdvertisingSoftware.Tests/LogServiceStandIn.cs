using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Runs the log-service stand-in once for the test run, at the address the test config names.
/// </summary>
public static class LogServiceStandInHost
{
    private static string file;

    /// <summary>Starts the stand-in unless it runs, and waits until it listens.</summary>
    public static void Start()
    {
        lock (typeof(LogServiceStandInHost))
        {
            if (file != null)
                return;
            file = Path.GetTempFileName();
            Thread server = new Thread(delegate() { LogServiceStandIn.Program.Main(new string[] { "127.0.0.1:18731", file }); });
            server.IsBackground = true;
            server.Start();
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 18731).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }

    /// <summary>Waits up to ten seconds for a stored line that contains the text.</summary>
    public static bool Received(string text)
    {
        for (int i = 0; i < 100; i++)
        {
            if (File.ReadAllText(file).Contains(text))
                return true;
            Thread.Sleep(100);
        }
        return false;
    }
}
