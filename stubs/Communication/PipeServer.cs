// Stand-in for the maker's taldario.Communication library: a named-pipe server that greets each
// client with HELLO, reads one line from it and answers OK, until it is stopped.
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace taldario.Communication
{
    public class PipeServer
    {
        private readonly string _pipeName;
        private Thread _thread;
        private volatile bool _shutdown;

        /// <param name="pipeName">the pipe clients connect to</param>
        /// <param name="mutexName">the name this server is known by (kept for the callers)</param>
        public PipeServer(string pipeName, string mutexName)
        {
            _pipeName = pipeName;
            MutexName = mutexName;
        }

        public string MutexName { get; }

        /// <summary>True when a server answers on this pipe name with its greeting.</summary>
        public bool IsServerRunning()
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut))
                {
                    client.Connect(200);
                    var hello = new StreamReader(client).ReadLine();
                    return hello != null && hello.StartsWith("HELLO", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (TimeoutException) { return false; }
            catch (IOException) { return false; }
            catch (InvalidOperationException) { return false; }
        }

        public void Start()
        {
            _shutdown = false;
            _thread = new Thread(Serve) { IsBackground = true, Name = "PipeServer " + _pipeName };
            _thread.Start();
        }

        private void Serve()
        {
            while (!_shutdown)
            {
                // Each client is answered on its own thread, and the next server instance listens
                // at once, so the pipe name never lacks a listener while the server runs.
                var server = new NamedPipeServerStream(_pipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
                try
                {
                    server.WaitForConnection();
                }
                catch (IOException)
                {
                    server.Dispose();
                    continue;
                }
                if (_shutdown)
                {
                    server.Dispose();
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(server));
            }
        }

        private void Answer(NamedPipeServerStream server)
        {
            using (server)
            {
                try
                {
                    var writer = new StreamWriter(server) { AutoFlush = true };
                    var reader = new StreamReader(server);
                    writer.WriteLine("HELLO " + MutexName);
                    if (reader.ReadLine() == null)
                        return;
                    writer.WriteLine("OK");
                }
                catch (IOException)
                {
                    // a client that left early
                }
            }
        }

        /// <summary>From now on the server takes no more messages.</summary>
        public void PrepareShutdown()
        {
            _shutdown = true;
        }

        /// <summary>Ends the server: a last connection wakes its waiting thread.</summary>
        public void Stop()
        {
            _shutdown = true;
            if (_thread == null)
                return;
            try
            {
                using (var client = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut))
                    client.Connect(200);
            }
            catch (Exception) { }
            _thread.Join(1000);
            _thread = null;
        }
    }
}
