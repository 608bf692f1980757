using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using StandInServer;
using Xunit;

// The program keeps its state in statics (Settingx, Form1.Instance, Globals): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminYourTube.Tests
{
    /// <summary>
    /// Starts the stand-in server once on a free loopback port and points the program at it: its own
    /// proxy setting (Settings > Proxy, custom) and, for code on the system proxy, the default proxy.
    /// The settings file goes to a fresh folder.
    /// </summary>
    public static class StandIn
    {
        static Server server;

        public static string Home { get; private set; }

        public static Server Server
        {
            get
            {
                if (server == null)
                {
                    Home = Path.Combine(Path.GetTempPath(), "ayt-tests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Home);
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
                    server = Server.Start(0);
                    Settingx.Instance.UseSystemProxy = false;
                    Settingx.Instance.ProxyAddress = "127.0.0.1";
                    Settingx.Instance.ProxyPort = server.Port.ToString();
                    Settingx.Instance.DownloadFolder = Path.Combine(Home, "downloads");
                    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
                }
                return server;
            }
        }

        /// <summary>Pumps the window messages until the condition holds (or the time is up).</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
