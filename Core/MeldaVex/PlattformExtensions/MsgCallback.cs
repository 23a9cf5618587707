using System;
using System.Text;
using System.IO.Pipes;
using System.Windows.Forms;

namespace MeldaVex.PlattformExtensions
{
    // Stellt bei jedem Pipe Receive das PipeMessage Event bereit zur Übergabe des empfangenen Parameters.
    public class PipeServer : IDisposable
    {
        /// <summary>
        /// Raised on the thread that completes the pipe wait, not on the UI thread.
        /// </summary>
        public event DelegateMessage PipeMessage;

        private string pipeName;
        private NamedPipeServerStream pipeServer;

        // Listen darf nur eine Pipe mit gleichem pName aufmachen
        // Es dürfen auch Pipes mit verschiedenen pName aufgemacht werden
        // Erkennung einer Doppelten Anwendung nur bei Pipe mit gleichem pName möglich!!
        public bool Listen(string pName)
        {
            try
            {
                // Creating the server throws when an instance with this name already exists (one
                // instance allowed). False then indicates that another application is listening.
                pipeName = pName;
                CreatePipeServerStream(pName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        // Erstellt bei pName die aktuelle PipeServerStream und stellt sie auf Empfangsbereitschaft ein
        private void CreatePipeServerStream(string pName)
        {
            // Single inbound byte-mode instance. Asynchronous, so waiting for a client never
            // blocks the caller.
            pipeServer = new NamedPipeServerStream(pName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);
        }

        private void WaitForConnectionCallBack(IAsyncResult iar)
        {
            try
            {
                var pipeServer = (NamedPipeServerStream)iar.AsyncState;
                // Each connection carries one message. This instance is disposed before a new one
                // is created for the next client, since only one instance may exist. Any exception
                // skips the re-creation and stops listening.
                using (pipeServer)
                {
                    // Wurde PipeServerStream disposed, dann PipeName löschen und Connection-Schleife verlassen
                   	if (pipeName == "")
                    {
                        return;
                    }

                    pipeServer.EndWaitForConnection(iar);

                    // Only one read of up to 255 bytes per connection; the bytes read are the message.
                    byte[] receiveBuffer = new byte[255];      
                    int count = pipeServer.Read(receiveBuffer, 0, 255);
                    string reply = Encoding.UTF8.GetString(receiveBuffer, 0, count);

                    if (PipeMessage != null)
                    {
                        PipeMessage(reply);
                    }
                }

                // Next connection wie init
                CreatePipeServerStream(pipeName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Implementaion of IDisposable pattern for this class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~PipeServer()
        {
            // Releases nothing, because disposing is false here. The pipe is only closed through
            // Dispose.
            Dispose(false);
        }

        // Schließe PipeServerStream und gebe frei-/überschreibbar
        protected virtual void Dispose(bool disposing)
        {
            // Dispose reentrancy impossible since all disposable member access is guarded by NULL tests
            if (disposing && pipeServer != null)
            {
                // Cleared before closing so the pending callback, which completes when the stream
                // closes, returns instead of creating a new pipe.
                pipeName = "";

                pipeServer.Close();
                pipeServer.Dispose();
                pipeServer = null;
            }
        }
    }

    public class PipeClient : IDisposable
    {
        private NamedPipeClientStream pipeStream;

        /// <summary>
        /// Implementaion of IDisposable pattern for this class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Send(string sendStr, string pipeName, int timeOut = 1000)
        {
            try
            {
                // Every Send opens a new connection and replaces the stored stream. Connect waits
                // up to timeOut milliseconds for a server. Failures, including no server, are
                // ignored.
                pipeStream = new NamedPipeClientStream(".", pipeName, PipeDirection.Out, PipeOptions.Asynchronous);
                pipeStream.Connect(timeOut);

                var encoding = new UTF8Encoding();
                byte[] sendByte = encoding.GetBytes(sendStr);

                // Send returns before the write completes. AsyncSend then flushes and disposes
                // this stream.
                pipeStream.BeginWrite(sendByte, 0, sendByte.Length, AsyncSend, pipeStream);
            }
            catch { }
        }

        private void AsyncSend(IAsyncResult iar)
        {
            try
            {
                var pipeStream = (NamedPipeClientStream)iar.AsyncState;
                pipeStream.EndWrite(iar);
                pipeStream.Flush();
                pipeStream.Close();
                pipeStream.Dispose();
            }
            catch { }
        }

        ~PipeClient()
        {
            Dispose(false);
        }

        // Schließe PipeClientStream und gebe frei-/überschreibbar
        protected virtual void Dispose(bool disposing)
        {
            // Dispose reentrancy impossible since all disposable member access is guarded by NULL tests
            if (disposing && pipeStream != null)
            {
                // AsyncSend may have closed the stream already; a closed pipe cannot be flushed.
                if (pipeStream.IsConnected)
                    pipeStream.Flush();
                pipeStream.Close();
                pipeStream.Dispose();
                pipeStream = null;
            }
        }
    }

    public delegate void DelegateMessage(string reply);
}
