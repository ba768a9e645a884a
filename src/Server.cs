/*
 * Serves one fixed text to every TCP connection on port 80. After Start binds and listens, an
 * accept loop re-arms itself after each connection. Each client's first receive triggers one send
 * of the panel's current Result encoded as UTF-8, and the send's completion shuts down and closes
 * the socket. Clients holds the open sockets under a lock, since the callbacks run on pool
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Text;

namespace Jalnedor
{
    class Server
    {
        private Socket ServerSocket = null;
        private int Port = 80;
        private int Backlog = 5;
        private List<Socket> Clients = new List<Socket>();
        private byte[] Buffer = new byte[1024];
        private Panel Context = null;
        public Server(Panel context)
        {
            Context = context;
            ServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        public void Start()
        {
            ServerSocket.Bind(new IPEndPoint(IPAddress.Any, Port));
            ServerSocket.Listen(Backlog);
            Context.AddLog("Sidan är uppe på: " + Context.URL + "! Ge bara bort adressen till dina vänner, det är ju din IP adress!");
            // Accept returns at once and connections are handled in callbacks, so Start does not
            // block the form.
            Accept();
        }

        private void Accept()
        {
            ServerSocket.BeginAccept(new AsyncCallback(AcceptCallback), null);
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            Socket Client = ServerSocket.EndAccept(ar);
            lock (Clients) Clients.Add(Client);
            Client.BeginReceive(Buffer, 0, Buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), Client);
            // Re-arming only after EndAccept keeps exactly one pending accept at a time.
            Accept();
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket Client = (Socket)ar.AsyncState;
            try
            {
                // The received bytes are not parsed; any request gets the whole Result, read anew
                // here so a file chosen after startup is served.
                Client.EndReceive(ar);
                byte[] Data = Encoding.UTF8.GetBytes(Context.Result);
                Client.BeginSend(Data, 0, Data.Length, SocketFlags.None, new AsyncCallback(SendCallback), Client);
            }
            catch (SocketException)
            {
                // A visitor that resets the connection loses only its own page.
                lock (Clients) Clients.Remove(Client);
                Client.Close();
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            Socket Client = (Socket)ar.AsyncState;
            try
            {
                Client.EndSend(ar);
                // Shutting down the send side signals the end of the response to the browser
                // before Close.
                Client.Shutdown(SocketShutdown.Send);
            }
            catch (SocketException)
            {
            }
            // Whether the send worked or failed, the socket is closed and its handle released.
            lock (Clients) Clients.Remove(Client);
            Client.Close();
        }
    }
}
