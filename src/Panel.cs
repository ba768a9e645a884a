/*
 * A Windows form that builds the site address from this host's first DNS address, lets the user
 * choose an HTML file whose text becomes the served page, and creates a Server on load that the
 * start button starts. Server code reports back through AddLog.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace Jalnedor
{
    public partial class Panel : Form
    {
        private Server ServerObject = null;
        public string Result = "<h1>Hello World</h1>";
        private string IPv4 = null;
        public string URL = null;

        [Obsolete]
        public Panel()
        {
            InitializeComponent();
            string HostName = Dns.GetHostName();
            Console.WriteLine(HostName);
            IPv4 = Dns.GetHostByName(HostName).AddressList[0].ToString();
            URL = "http://" + IPv4;
            IPv4Link.Text = URL;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // ServerObject is created in Panel_Load, so this relies on Load having run before the
            // click.
            ServerObject.Start();
            StartButton.Text = "Startad!";
            // Disabling the button keeps Start, and so a second Bind on the same port, from
            // running again.
            StartButton.Enabled = false;
        }
        private void Panel_Load(object sender, EventArgs e)
        {
            ServerObject = new Server(this);
        } 
        public void AddLog(string Msg)
        {
            // Invoke runs the append on the form's thread, since socket callbacks call this from
            // other threads.
            this.Invoke(new MethodInvoker(() => ServerLog.Text += Msg + "\r\n"));
        }

        private void SetHTMLFile_Click(object sender, EventArgs e)
        {
            if (OpenHTML.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader reader = new StreamReader(OpenHTML.FileName))
                {
                    // The server reads Result for each request, so later visitors get this file's
                    // text.
                    Result = reader.ReadToEnd();
                }
                AddLog("Bytte fil till: " + OpenHTML.FileName + ".");
            }
        }

        private void IPv4Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Console.WriteLine(URL);
            System.Diagnostics.Process.Start(URL);
        }
    }
}
