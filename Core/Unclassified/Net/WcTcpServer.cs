/*
 * Wraps an AsyncTcpListener so that each accepted connection gets an AsyncTcpClient, which sends a
 * greeting once connected and passes every received chunk to the OnReceivedMessage subscribers. A
 * subscriber can set a response, which is reported through OnSendMessage and then sent back, and
 * it can ask for the connection to be closed. Log messages from the listener are forwarded as
 * OnTcpMessage. StartServer has to run first, because StopServer and SendMessageToAllClients do
 * nothing while the listener is null.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;


namespace Unclassified.Net
{
    public class WcTcpServer
    {
        private AsyncTcpListener server;
        private string host;
        private int port;

        public event EventHandler<WcTcpEventArgs> OnReceivedMessage = null;
        public event EventHandler<WcTcpEventArgs> OnSendMessage = null;
        public event EventHandler<AsyncTcpEventArgs> OnTcpMessage;

      
        /// <summary>
        /// All subscribers share one args object, so the Response and CloseTcp read back are
        /// whatever the last handler to set them left. With no subscribers, both keep the args
        /// object's initial values.
        /// </summary>
        private void InvokeReceivedMessage(byte[] bytes, out WcTcpMessage response, out bool closeTcp)
        {
            var evArgs = new WcTcpEventArgs(bytes);
            OnReceivedMessage?.Invoke(this, evArgs);
            response = evArgs.Response;
            closeTcp = evArgs.CloseTcp;
        }


        private void InvokeSendMessage(byte[] bytes)
        {
            OnSendMessage?.Invoke(this, new WcTcpEventArgs(bytes));
        }


        private void InvokeTcpMessage(string message)
        {
            OnTcpMessage?.Invoke(this, new AsyncTcpEventArgs(message, null));
        }


        public WcTcpServer(string host, int port)
        {
            this.port = port;
            this.host = host;
        }


        public void StartServer()
        {
#pragma warning disable CA1416 // validate platform compatibility
            // If host is null or empty, ipAddress stays null and the listener keeps its own
            // default address. Otherwise only the first resolved address is used.
            IPAddress ipAddress = null;
            if (!string.IsNullOrEmpty(host))
            {
                var entry = Dns.GetHostEntry(host);

                if (entry != null)
                {
                    ipAddress = entry.AddressList[0];
                }
            }
#pragma warning restore CA1416 // validate platform compatibility

            server = new AsyncTcpListener
            {
                Port = port,
                ClientConnectedCallback = tcpClient =>
                {
                    var serverClient = new AsyncTcpClient
                    {
                        ServerTcpClient = tcpClient,
                        ConnectedCallback = async (serverClient, isReconnected) =>
                        {
                            await SendGreetingMessage(tcpClient, serverClient);
                        },
                        ReceivedCallback = async (serverClient, count) =>
                        {
                            await ProcessIncomingMessage(serverClient, count);
                        },
                    };

                    return serverClient.RunAsync();
                },
            };
            if (ipAddress != null)
                server.IPAddress = ipAddress;
            server.Message += (s, a) => InvokeTcpMessage(a.Message); ;

            // The returned task is not awaited, so StartServer returns while the listener keeps
            // running in the background.
            server.RunAsync();
        }


        public void StopServer()
        {
            server?.Stop(true);
        }


        /// <summary>
        /// As an async void method, it cannot be awaited by callers, and they cannot observe its
        /// write errors.
        /// </summary>
        public async void SendMessageToAllClients(WcTcpMessage tcpMessage)
        {
            var bytes = tcpMessage.ToArray();
            var data = new ArraySegment<byte>(bytes);

            if (server?.Clients == null)
                return;

            // Writes go straight to each TcpClient's stream without raising OnSendMessage. Clients
            // whose socket reports not connected are skipped.
            foreach (TcpClient client in server.Clients.Keys)
            {
                if (client.Client.Connected)
                {
                    var stream = client.GetStream();
                    await stream.WriteAsync(data.Array, data.Offset, data.Count);
                }
            }
        }


        private async Task ProcessIncomingMessage(AsyncTcpClient serverClient, int count)
        {
            // Takes exactly the count bytes just reported as received, so each received chunk is
            // handled as one message.
            var readBytes = serverClient.ByteBuffer.Dequeue(count);

            InvokeReceivedMessage(readBytes, out var response, out var closeTcp);
            readBytes = await SendTcpMessage(serverClient, response);

            // The response is sent before disconnecting, which lets a handler reply and close in
            // one step.
            if (closeTcp)
                serverClient.Disconnect();
        }


        private async Task<byte[]> SendTcpMessage(AsyncTcpClient serverClient, WcTcpMessage response)
        {
            // A null response sends nothing and returns null.
            if (response is not null)
            {
                var bytes = response.ToArray();
                var data = new ArraySegment<byte>(bytes, 0, bytes.Length);

                InvokeSendMessage(bytes);
                await serverClient.Send(data, default);

                return bytes;
            }

            return null;
        }


        private async Task SendGreetingMessage(TcpClient tcpClient, AsyncTcpClient serverClient)
        {
            await Task.Delay(50);

            var bytes = Encoding.UTF8.GetBytes($"{tcpClient.Client.RemoteEndPoint} is now connected to Server.");
            var data = new ArraySegment<byte>(bytes, 0, bytes.Length);

            InvokeSendMessage(bytes);
            await serverClient.Send(data, default);
        }
    }
}
