global using System;
global using System.Collections.Generic;
global using System.ComponentModel;
global using System.Data;
global using System.IO;
global using System.Linq;
global using System.Reflection;
global using System.Threading;
global using System.Windows.Forms;
global using AdminYourTube.DataTypes;
global using AdminYourTube.Forms;
global using AdminYourTube.UserControls;
global using BrightIdeasSoftware;
global using Google.GData.YouTube;
global using Xunit;
global using static AdminYourTube.Tests.StandIn;
using System.Net;
using StandInServer;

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
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static Server server;

        // No test may hang the run on a modal window nobody answers: one open for over 20 s is cancelled.
        static StandIn()
        {
            new Thread(() =>
            {
                var since = new Dictionary<Form, DateTime>();
                for (;;)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        var open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                        foreach (Form f in since.Keys.Except(open).ToList()) since.Remove(f);
                        foreach (Form f in open)
                            if (!since.ContainsKey(f)) since[f] = DateTime.Now;
                            else if (DateTime.Now - since[f] > TimeSpan.FromSeconds(20)) f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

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
        public static bool WaitFor(Func<bool> condition, int seconds = 60)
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

        /// <summary>A private field, declared on the owner's type or a base type.</summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Any) == null) type = type.BaseType;
            return (T)type.GetField(name, Any).GetValue(owner);
        }

        /// <summary>A private method (the one with as many parameters as args); its exception is thrown as is.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>The main window as Program starts it, once its licence check is done.</summary>
        public static Form1 Start()
        {
            Assert.NotNull(Server);
            var form = new Form1(new string[0]);
            Globals.MainForm = form;
            form.Show();
            Assert.True(WaitFor(() => !Field<BackgroundWorker>(form, "licenseWorker").IsBusy));
            return form;
        }

        /// <summary>Deletes the tabs saved at close, which the next window would reopen.</summary>
        public static void ClearTabs()
        {
            Assert.NotNull(Server);
            Directory.CreateDirectory(Settingx.OpenProjectsPath);
            foreach (string file in Directory.GetFiles(Settingx.OpenProjectsPath)) File.Delete(file);
        }

        public static List<IControl> Tabs(Form1 form)
        {
            return Field<ToolStrip>(form, "TabControl").Items.Cast<ToolStripItem>().Select(i => i.Tag).OfType<IControl>().ToList();
        }

        /// <summary>Closes the tabs first, so the next window reopens no session tabs.</summary>
        public static void Close(Form1 form)
        {
            foreach (IControl tab in Tabs(form))
                form.CloseTab(tab);
            form.Close();
        }

        /// <summary>Takes back what tests add to tubeadmin's account: travelbug's channel, tokyoNight10.</summary>
        public static void RestoreCatalogue()
        {
            User me = Server.Catalogue.FindUser("tubeadmin");
            me.Subscriptions.RemoveAll(s => s.Value == "travelbug");
            me.Favorites.Remove("tokyoNight10");
            me.Playlists.ForEach(p => p.Videos.Remove("tokyoNight10"));
        }

        /// <summary>
        /// Runs the action; each modal window it opens (dialog, message box) is handed to answer once and
        /// then cancelled if still open; what answer throws is thrown after the action. Returns the windows'
        /// titles in order.
        /// </summary>
        public static List<string> WithModals(Action action, Action<Form> answer = null)
        {
            var titles = new List<string>();
            var handled = new HashSet<Form>();
            Exception failed = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                handled.RemoveWhere(f => !f.Visible);
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || !handled.Add(f)) continue;
                    titles.Add(f.Text);
                    timer.Stop();
                    // Mono keeps a reused dialog's last result: it is cleared before the answer.
                    f.DialogResult = DialogResult.None;
                    try { answer?.Invoke(f); }
                    catch (Exception e) { failed = failed ?? e; }
                    if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                    timer.Start();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (failed != null) throw failed;
            return titles;
        }
    }
}
