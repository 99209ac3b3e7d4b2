using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Helpers shared by the tests.
    /// </summary>
    internal static class TestSupport
    {
        // A server that never answers: nothing listens on port 1.
        internal const string DeadServer = "127.0.0.1,1";
        internal const string NoServer = "Data Source=" + DeadServer + ";Initial Catalog=x;User ID=a;Password=b;Connect Timeout=1";

        internal static string DataPath(string programName)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Taltanor/" + programName;
        }

        /// <summary>
        /// Moves the program's configuration folder aside until disposed, then removes what the
        /// test left there and puts the folder back.
        /// </summary>
        internal static IDisposable ConfigSetAside(string programName)
        {
            return new SetAside(DataPath(programName));
        }

        private class SetAside : IDisposable
        {
            private readonly string path;
            private readonly string aside;

            public SetAside(string path)
            {
                this.path = path;
                aside = path + ".aside-" + Guid.NewGuid().ToString("N");
                if (Directory.Exists(path)) Directory.Move(path, aside);
            }

            public void Dispose()
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
                if (Directory.Exists(aside)) Directory.Move(aside, path);
            }
        }

        // An initialized Config.cfg for the server and company given (SQL login u/p, database db).
        internal static void WriteConfig(string programName, string dataSource, int companyId)
        {
            Directory.CreateDirectory(DataPath(programName));
            Taltanor.Startup.Crypto.EncryptToFile(DataPath(programName) + "/Config.cfg",
                "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Configuration><ProgramName>" + programName + "</ProgramName>" +
                "<ProgramVersion>10206</ProgramVersion><Initialized>true</Initialized><DataSource>" + dataSource + "</DataSource>" +
                "<AuthenticationMode>SQL</AuthenticationMode><SQLUser>u</SQLUser><SQLPassword>p</SQLPassword>" +
                "<InitialCatalog>db</InitialCatalog><InitialCatalog2/><CompanyId>" + companyId + "</CompanyId></Configuration>");
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the action and answers every message box it opens (None closes the box), returning
        /// "caption: text" of each; with closeForms a tick that finds no box closes every open form.
        /// </summary>
        internal static List<string> Answering(Action action, DialogResult answer = DialogResult.None, bool closeForms = false)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                bool boxes = false;
                for (int i = open.Count - 1; i >= 0; i--)
                {
                    Form box = open[i];
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        boxes = true;
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(box.Text + ": " + text.GetValue(box));
                        if (answer == DialogResult.None) box.Close();
                        else box.DialogResult = answer;
                    }
                }
                if (closeForms && !boxes) open.ForEach(f => f.Close());
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>
        /// Runs the action on an STA thread, as the program's UI runs, and hands on its exception.
        /// </summary>
        internal static void OnStaThread(Action action)
        {
            // Mono posts every WindowsFormsSynchronizationContext callback (a BackgroundWorker's end)
            // to a control made on the thread that first uses the class; it must be the test thread,
            // which lives on, not this short-lived one.
            RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null) throw new Exception("UI thread failed", failure);
        }

        // A loopback address on a port that nothing listens on.
        internal static string FreeUrl()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Serves a free loopback port until disposed: every request gets the status and the body
        /// made for its number (from 1); with a list given, "query|body" of each request is recorded.
        /// </summary>
        internal static HttpListener Serve(Func<int, string> body, out string url, List<string> requests = null, int status = 200)
        {
            url = FreeUrl();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    for (int n = 1; ; n++)
                    {
                        HttpListenerContext context = listener.GetContext();
                        if (requests != null)
                        {
                            string posted = new StreamReader(context.Request.InputStream).ReadToEnd();
                            lock (requests)
                            {
                                requests.Add(context.Request.Url.Query + "|" + posted);
                            }
                        }
                        byte[] data = Encoding.UTF8.GetBytes(body(n));
                        context.Response.StatusCode = status;
                        context.Response.ContentLength64 = data.Length;
                        context.Response.OutputStream.Write(data, 0, data.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
