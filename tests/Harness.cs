/*
 * Runs the program's forms inside the test process and drives them as a user would. The
 * constructor gives every test a fresh server folder, saved settings that point at it and a
 * cleared browser log. It also starts a timer that answers message boxes from the queue that
 * Answer fills and records each box's text in Messages. Helpers click buttons and read non-public
 * fields by reflection, poll conditions while pumping window messages, and check servers by
 * process name and port. Dispose kills the servers and deletes the folder, and tests run one at a
 * time because they share static settings, process names, ports and the browser log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BridaTia;
using Newtonsoft.Json;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BridaTia.Tests
{
    // Runs the program's forms as BridaTia.exe in its build folder, with a server folder of the test's own
    // saved in server.txt, reads and answers its message boxes, and stops the servers it started.
    public abstract class Harness : IDisposable
    {
        /// <summary>
        /// Resolved within the running Mono process; RunFrom uses it to replace the command-line
        /// arguments the runtime reports.
        /// </summary>
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        protected static readonly string BinDir = Path.GetDirectoryName(new Uri(typeof(Harness).Assembly.CodeBase).LocalPath);
        protected static readonly string BrowserLog = Path.GetFullPath(Path.Combine(BinDir, "../../../../stubs/browser/chrome.exe.log"));
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder, created in
        /// the constructor and deleted in Dispose.
        /// </summary>
        protected readonly string ServerDir = Path.Combine(Path.GetTempPath(), "bridatia-" + Guid.NewGuid().ToString("N"));
        protected readonly List<string> Messages = new List<string>();
        protected Action<Form> OnDialog;
        /// <summary>
        /// Emptied one item per message box; once it is empty, boxes are answered OK.
        /// </summary>
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// The timer ticks every 50 ms while a box may still be open, so without this set a form
        /// would be answered more than once.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, that is
        /// inside a modal box's loop or during WaitFor's DoEvents.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Read once before any test runs and restored by each constructor, so a value that one
        /// test changes does not carry into the next.
        /// </summary>
        static readonly string syncServer = _public_variables.DESKTOP_SSYNCH_SERVER;

        static Harness()
        {
            RunFrom(BinDir);
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(BrowserLog) + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        protected Harness()
        {
            Directory.CreateDirectory(ServerDir);
            // From here on the log holds only the addresses this test causes.
            File.Delete(BrowserLog);
            _public_variables.DEVELOPMENT_STATUS = false;
            _public_variables.DESKTOP_SSYNCH_SERVER = syncServer;
            _public_variables.APPLICATION_SERVER_DIR = ServerDir;
            // Only the server folder is set, base64-encoded as the settings store it.
            SaveSettings(new _public_functions._dbAuth { applicationpath = _public_functions.base64Encode(ServerDir) });
            timer.Tick += AnswerOpenBoxes;
            timer.Start();
        }

        // Application.ExecutablePath is the first command-line argument under Mono
        protected static void RunFrom(string folder) => mono_runtime_set_main_args(1, new[] { Path.Combine(folder, "BridaTia.exe") });

        protected static string SettingsFile => Path.Combine(_public_functions.directoryLocal(), "server.txt");

        private protected static void SaveSettings(_public_functions._dbAuth settings)
        {
            File.WriteAllText(SettingsFile, _public_functions.base64Encode(JsonConvert.SerializeObject(settings)));
            // Reloads so the program's static settings match the file just written.
            _public_functions.getServersParams();
        }

        // the answers, in order, to the message boxes that the next steps show
        protected void Answer(params DialogResult[] results)
        {
            // Example: Answer(No, No) answers the next two boxes No, and a third box then gets OK.
            foreach (DialogResult result in results) answers.Enqueue(result);
        }

        void AnswerOpenBoxes(object sender, EventArgs e)
        {
            // The list is copied first because answering a box closes it, which changes OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || answered.Contains(form)) continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(form);
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // that value.
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
                else if (form.Modal && OnDialog != null)
                {
                    answered.Add(form);
                    OnDialog(form);
                }
            }
        }

        protected static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        protected static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        // a handler the designer wires to an event that a test can't raise as a user does (a timer's tick)
        protected static void Raise(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });

        protected static formSetting ShowSettings()
        {
            formSetting form = new formSetting();
            form.Show();
            return form;
        }

        // what a user does after "install pre-configured server" here: unpack the bundle, give the scripts their run bits
        protected void InstallBundle()
        {
            _public_functions.extractFile(Path.Combine(BinDir, "xampp_pre_config.zip"), ServerDir);
            // WaitForExit ensures the run bits are set before a test tries to start a server with
            // these scripts.
            Process.Start("chmod", "+x " + ServerDir + "/apache_start.bat " + ServerDir + "/mysql_start.bat").WaitForExit();
        }

        // the addresses the browser stand-in recorded, once it has recorded as many as expected
        protected static string[] BrowserAddresses(int expected = 1)
        {
            // Polls for up to 10 seconds. With expected 0 the check passes as soon as the file
            // exists; if the file never appears, the full wait runs and an empty array is
            // returned.
            WaitFor(() => File.Exists(BrowserLog) && File.ReadAllLines(BrowserLog).Length >= expected, 10);
            return File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog) : new string[0];
        }

        protected static bool Running(string processName) => Process.GetProcessesByName(processName).Length > 0;

        protected static bool Answers(int port)
        {
            using (TcpClient client = new TcpClient())
            {
                try { client.Connect("localhost", port); return true; }
                catch (SocketException) { return false; }
            }
        }

        protected static bool WaitFor(Func<bool> condition, int seconds = 60)
        {
            // Checks about every 200 ms until the deadline and then once more, so a condition that
            // becomes true during the last sleep still counts.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                Application.DoEvents();
                if (condition()) return true;
            }
            return condition();
        }

        public void Dispose()
        {
            // Undoes any RunFrom a test made.
            RunFrom(BinDir);
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            foreach (string name in new[] { "httpd", "mysqld", "snodeserver" })
                foreach (Process process in Process.GetProcessesByName(name)) process.Kill();
            // Waits up to 20 seconds so the folder is deleted only after its servers are gone.
            WaitFor(() => !Running("httpd") && !Running("mysqld") && !Running("snodeserver"), 20);
            Directory.Delete(ServerDir, true);
        }
    }
}
