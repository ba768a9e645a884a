/*
 * Tests that drive one running panel as a user would: they press its private buttons, visit the
 * page it serves over TCP port 80, and read its log box. StartedPanel builds, shows and starts the
 * panel before any test runs, and xUnit hands that same instance to every PanelTests test, so all
 * tests share one server and its state. Each test that changes shared state, such as the served
 * file or PATH, puts it back in a finally block.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms crashes now and then when windows are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnedor.Tests
{
    /// <summary>
    /// The one panel of the test run, shown and started as a user would: the listening socket on
    /// port 80 is never closed, so a second panel could not start.
    /// </summary>
    public class StartedPanel
    {
        public Panel Panel;

        [Obsolete]
        public StartedPanel()
        {
            // Showing the window and clicking Start in the fixture means every test finds the
            // server already listening.
            Panel = new Panel();
            Panel.Show();
            Get<Button>(Panel, "StartButton").PerformClick();
        }

        /// <summary>
        /// Reads a private instance field by its exact name; GetField returns null for a wrong
        /// name, so GetValue then throws NullReferenceException.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    public class PanelTests : IClassFixture<StartedPanel>
    {
        private Panel Panel;

        /// <summary>
        /// The fixture is built once for the class, so each test gets the same started panel.
        /// </summary>
        public PanelTests(StartedPanel started)
        {
            Panel = started.Panel;
        }

        private string Log()
        {
            return StartedPanel.Get<TextBox>(Panel, "ServerLog").Text;
        }

        private static string Visit()
        {
            // Sends one GET and reads until the server closes the connection; the tests compare
            // the result with the bare page, so no HTTP headers are expected.
            using (TcpClient client = new TcpClient("127.0.0.1", 80))
            using (MemoryStream page = new MemoryStream())
            {
                // CopyTo only ends at end of stream, so a server that kept the connection open
                // makes this read fail after 5000 ms instead of hanging.
                client.ReceiveTimeout = 5000;
                NetworkStream stream = client.GetStream();
                byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: localhost\r\n\r\n");
                stream.Write(request, 0, request.Length);
                stream.CopyTo(page);
                return Encoding.UTF8.GetString(page.ToArray());
            }
        }

        /// <summary>
        /// Clicks "Välj fil" and, once its dialog is open, accepts or cancels it.
        /// </summary>
        private void ChooseFile(string path, bool accept)
        {
            OpenFileDialog dialog = StartedPanel.Get<OpenFileDialog>(Panel, "OpenHTML");
            dialog.FileName = path;
            // PerformClick on the button blocks while the modal dialog runs, so this timer,
            // started beforehand, fires inside the dialog's message loop 500 ms later and presses
            // its button.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                // Mono keeps the dialog's window in the private "form" field of CommonDialog.
                Form form = (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                (accept ? form.AcceptButton : form.CancelButton).PerformClick();
            };
            timer.Start();
            StartedPanel.Get<Button>(Panel, "SetHTMLFile").PerformClick();
        }

        [Fact]
        [Obsolete]
        public void StartOpensTheWindowWithTheHostsFirstAddress()
        {
            // The panel's URL is expected to use the first address the host name resolves to.
            string address = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
            Assert.True(Panel.Visible);
            Assert.Equal("http://" + address, Panel.URL);
            Assert.Equal(Panel.URL, StartedPanel.Get<LinkLabel>(Panel, "IPv4Link").Text);
        }

        [Fact]
        public void StartaServesThePageToEveryVisitor()
        {
            Button start = StartedPanel.Get<Button>(Panel, "StartButton");
            Assert.Equal("Startad!", start.Text);
            Assert.False(start.Enabled);
            Assert.Contains("Sidan är uppe på: " + Panel.URL, Log());
            Assert.Equal("<h1>Hello World</h1>", Visit());
            // A second visit checks that the server goes on serving after the first connection
            // closes.
            Assert.Equal("<h1>Hello World</h1>", Visit());
        }

        [Fact]
        public void StartaReleasesEveryVisitorAndGoesOnAfterAReset()
        {
            // Each open socket holds one of this process's file descriptors.
            int handles = Directory.GetFiles("/proc/self/fd").Length;
            // Ten rounds of one full visit and one reset connection; the descriptor count must
            // come back within 5 of its starting value.
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(Panel.Result, Visit());
                using (Socket visitor = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    visitor.Connect("127.0.0.1", 80);
                    // Closing with a zero linger, once the server has accepted, resets the connection.
                    visitor.LingerState = new LingerOption(true, 0);
                    // The pause gives the server time to accept before the close, so the reset
                    // reaches an accepted socket.
                    Thread.Sleep(100);
                }
            }
            // Waits at most 50 × 100 ms = 5 s for the server to let go of its sockets.
            for (int i = 0; i < 50 && Directory.GetFiles("/proc/self/fd").Length >= handles + 5; i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(Directory.GetFiles("/proc/self/fd").Length < handles + 5);
        }

        [Fact]
        public void ValjFilServesTheChosenFileAndCancelChangesNothing()
        {
            // Saved so the finally block restores the page for the other tests sharing this panel.
            string original = Panel.Result;
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<p>Hej då</p>", new UTF8Encoding(false));
            try
            {
                string log = Log();
                ChooseFile(path, false);
                Assert.Equal(original, Visit());
                // A cancelled dialog must neither change the page nor add a log line.
                Assert.Equal(log, Log());

                ChooseFile(path, true);
                Assert.Equal("<p>Hej då</p>", Visit());
                Assert.EndsWith("Bytte fil till: " + path + ".\r\n", Log());
            }
            finally
            {
                Panel.Result = original;
                File.Delete(path);
            }
        }

        [Fact]
        public void LinkHandsTheUrlToTheSystem()
        {
            // Mono runs the URL as a program looked up on PATH, so a script there stands in for
            // the browser.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string record = Path.Combine(dir, "opened");
            string browser = Path.Combine(dir, Panel.URL.Replace("//", "/"));
            Directory.CreateDirectory(Path.GetDirectoryName(browser));
            File.WriteAllText(browser, "#!/bin/sh\ntouch '" + record + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting dir first on PATH makes the lookup find the script before anything else.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                LinkLabel link = StartedPanel.Get<LinkLabel>(Panel, "IPv4Link");
                // Invoking OnLinkClicked directly raises the event a click on the first link would
                // raise.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // The script runs as a separate process, so the test polls up to 5 s for its
                // record file.
                for (int i = 0; i < 50 && !File.Exists(record); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(record));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
