// Stand-in for the NamedPipeWrapper package, which NuGet here doesn't serve: typed messages, written with
// BinaryFormatter, over System.IO.Pipes streams.
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace NamedPipeWrapper
{
    /// <summary>
    /// One end of a connected pipe: writes TWrite messages, reads TRead messages.
    /// </summary>
    public class NamedPipeConnection<TRead, TWrite>
    {
        readonly PipeStream stream;

        internal NamedPipeConnection(PipeStream stream)
        {
            this.stream = stream;
        }

        public void PushMessage(TWrite message)
        {
            lock (stream)
            {
                new BinaryFormatter().Serialize(stream, message);
                stream.Flush();
            }
        }

        internal void Close()
        {
            stream.Dispose();
        }

        /// <summary>
        /// Hands on each message read; ends quietly when the pipe closes or a handler throws.
        /// </summary>
        internal void Read(Action<NamedPipeConnection<TRead, TWrite>, TRead> onMessage)
        {
            try
            {
                while (true)
                {
                    onMessage(this, (TRead)new BinaryFormatter().Deserialize(stream));
                }
            }
            catch (Exception)
            {
                Close();
            }
        }
    }

    /// <summary>
    /// Connects to a NamedPipeServer on this machine on a thread of its own; a message pushed before the
    /// connection is up goes out as soon as it is.
    /// </summary>
    public class NamedPipeClient<TRead, TWrite>
    {
        readonly string pipeName;
        readonly List<TWrite> pending = new List<TWrite>();
        readonly ManualResetEvent connected = new ManualResetEvent(false);
        NamedPipeConnection<TRead, TWrite> connection;

        public event Action<NamedPipeConnection<TRead, TWrite>, TRead> ServerMessage;

        public NamedPipeClient(string pipeName)
        {
            this.pipeName = pipeName;
        }

        /// <summary>
        /// Returns at once: the add-in passes false and waits with WaitForConnection.
        /// </summary>
        public void Start(bool waitForConnection)
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        void Run()
        {
            var stream = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut);
            stream.Connect();
            lock (pending)
            {
                connection = new NamedPipeConnection<TRead, TWrite>(stream);
                pending.ForEach(connection.PushMessage);
            }
            connected.Set();
            connection.Read((c, message) => ServerMessage(c, message));
        }

        public void WaitForConnection(int milliseconds)
        {
            connected.WaitOne(milliseconds);
        }

        public void PushMessage(TWrite message)
        {
            lock (pending)
            {
                if (connection == null)
                {
                    pending.Add(message);
                }
                else
                {
                    connection.PushMessage(message);
                }
            }
        }

        public void Stop()
        {
            connection?.Close();
        }
    }

    /// <summary>
    /// Serves a named pipe on this machine, client after client, each connection read on a thread of its own.
    /// </summary>
    public class NamedPipeServer<TRead, TWrite>
    {
        readonly string pipeName;

        public event Action<NamedPipeConnection<TRead, TWrite>, TRead> ClientMessage;

        public NamedPipeServer(string pipeName)
        {
            this.pipeName = pipeName;
        }

        public void Start()
        {
            new Thread(Serve).Start();
        }

        void Serve()
        {
            while (true)
            {
                var stream = new NamedPipeServerStream(pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
                stream.WaitForConnection();
                var connection = new NamedPipeConnection<TRead, TWrite>(stream);
                new Thread(() => connection.Read((c, message) => ClientMessage(c, message))) { IsBackground = true }.Start();
            }
        }
    }
}
