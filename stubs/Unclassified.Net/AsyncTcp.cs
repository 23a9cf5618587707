// Stands in for the Unclassified.Net async TCP classes (AsyncTcpListener, AsyncTcpClient, AsyncTcpEventArgs and the
// client's ByteBuffer), which no registry serves. Written from WcTcpServer (Unclassified.Net), their only caller: a listener that
// accepts clients on a port and keeps them in Clients while they run, and a client that reads into a byte buffer,
// reports each read to ReceivedCallback and sends byte segments.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Unclassified.Net
{
    public class AsyncTcpEventArgs : EventArgs
    {
        public AsyncTcpEventArgs(string message, Exception exception)
        {
            Message = message;
            Exception = exception;
        }

        public string Message { get; }
        public Exception Exception { get; }
    }

    /// <summary>Accepts TCP clients on Port and runs ClientConnectedCallback for each; the running clients are in
    /// Clients until their task ends. The stand-in listens on this machine only (127.0.0.1) unless IPAddress is set.</summary>
    public class AsyncTcpListener
    {
        private TcpListener listener;

        public IPAddress IPAddress { get; set; } = IPAddress.Loopback;
        public int Port { get; set; }
        public Func<TcpClient, Task> ClientConnectedCallback { get; set; }
        public ConcurrentDictionary<TcpClient, bool> Clients { get; } = new ConcurrentDictionary<TcpClient, bool>();
        public event EventHandler<AsyncTcpEventArgs> Message;

        public async Task RunAsync()
        {
            listener = new TcpListener(IPAddress, Port);
            listener.Start();
            Message?.Invoke(this, new AsyncTcpEventArgs("Waiting for connections on port " + Port, null));
            try
            {
                while (true)
                {
                    var tcpClient = await listener.AcceptTcpClientAsync();
                    _ = RunClientAsync(tcpClient);
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException || ex is InvalidOperationException)
            {
                // Stop() closed the listener.
            }
        }

        private async Task RunClientAsync(TcpClient tcpClient)
        {
            Clients[tcpClient] = true;
            Message?.Invoke(this, new AsyncTcpEventArgs("Client connected: " + tcpClient.Client.RemoteEndPoint, null));
            try
            {
                if (ClientConnectedCallback != null)
                    await ClientConnectedCallback(tcpClient);
            }
            catch (Exception ex)
            {
                Message?.Invoke(this, new AsyncTcpEventArgs(ex.Message, ex));
            }
            finally
            {
                Clients.TryRemove(tcpClient, out _);
                tcpClient.Close();
            }
        }

        /// <summary>Stops accepting; with closeClients the connected clients are closed too.</summary>
        public void Stop(bool closeClients)
        {
            listener?.Stop();
            if (closeClients)
                foreach (var client in Clients.Keys)
                    client.Close();
        }
    }

    /// <summary>A connected client (ServerTcpClient, the server's side of a connection): RunAsync calls
    /// ConnectedCallback, then reads until the connection closes, appending to ByteBuffer and calling
    /// ReceivedCallback with the number of bytes read.</summary>
    public class AsyncTcpClient
    {
        public TcpClient ServerTcpClient { get; set; }
        public Func<AsyncTcpClient, bool, Task> ConnectedCallback { get; set; }
        public Func<AsyncTcpClient, int, Task> ReceivedCallback { get; set; }
        public ByteBuffer ByteBuffer { get; } = new ByteBuffer();

        public async Task RunAsync()
        {
            var tcpClient = ServerTcpClient;
            var stream = tcpClient.GetStream();
            if (ConnectedCallback != null)
                await ConnectedCallback(this, false);
            var buffer = new byte[10240];
            try
            {
                int read;
                while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    ByteBuffer.Enqueue(buffer, read);
                    if (ReceivedCallback != null)
                        await ReceivedCallback(this, read);
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is ObjectDisposedException)
            {
                // Disconnect() or the peer closed the connection.
            }
        }

        public async Task Send(ArraySegment<byte> data, CancellationToken cancellationToken)
        {
            await ServerTcpClient.GetStream().WriteAsync(data.Array, data.Offset, data.Count, cancellationToken);
        }

        public void Disconnect() => ServerTcpClient?.Close();
    }

    /// <summary>The received bytes not yet taken, first in first out.</summary>
    public class ByteBuffer
    {
        private readonly List<byte> bytes = new List<byte>();

        public int Count { get { lock (bytes) return bytes.Count; } }

        public void Enqueue(byte[] data, int count)
        {
            lock (bytes) bytes.AddRange(data.Take(count));
        }

        public byte[] Dequeue(int count)
        {
            lock (bytes)
            {
                count = Math.Min(count, bytes.Count);
                var result = bytes.GetRange(0, count).ToArray();
                bytes.RemoveRange(0, count);
                return result;
            }
        }
    }
}
