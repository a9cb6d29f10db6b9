using System;
using System.Net;
using System.Net.Sockets;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>
    /// The stand-in web server on a free port of this machine, with the program's requests led to
    /// it for one test; Dispose stops it and puts the proxy back.
    /// </summary>
    public class WebServer : IDisposable
    {
        private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
        private readonly StandInServer.Server server;

        public WebServer(string dataFolder)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = new StandInServer.Server(port, dataFolder);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        /// <summary>Stops answering while requests still go to it, as a server that went away.</summary>
        public void Stop()
        {
            server.Dispose();
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = proxy;
            server.Dispose();
        }
    }
}
