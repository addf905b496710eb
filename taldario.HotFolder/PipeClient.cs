/*
 * Sends one request over a local named pipe. It connects, requires a first line starting with
 * "HELLO" in any case, writes the message as one line, and succeeds only if the reply line equals
 * "OK" ignoring case. The default timeout is 10000 ms.
 */
using System;
using System.IO;
using System.IO.Pipes;

namespace taldario.HotFolder
{
    public class PipeClient
    {
        private readonly string _pipeName;

        public PipeClient(string pipeName)
        {
            _pipeName = pipeName;
            Timeout = 10000;
        }

        public int Timeout { get; set; }

        public bool SendMessage(string message)
        {
            return SendMessage(message, Timeout);
        }

        /// <summary>
        /// The timeout only limits Connect. Disposed-object, invalid-operation and timeout
        /// exceptions are caught and give false.
        /// </summary>
        public bool SendMessage(string message, int timeout)
        {
            string answer = "";

            try
            {
                using (var pipeClient = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut))
                using (var sw = new StreamWriter(pipeClient))
                using (var sr = new StreamReader(pipeClient))
                {
                    pipeClient.Connect(timeout);

                    // AutoFlush sends the line right away, before the reply is read.
                    sw.AutoFlush = true;

                    var helloText = sr.ReadLine();
                    if (helloText == null || !helloText.StartsWith("HELLO", StringComparison.OrdinalIgnoreCase))
                        return false;

                    sw.WriteLine(message);
                    answer = sr.ReadLine();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (TimeoutException)
            {
            }

            // answer is null when the server closes without replying, and stays "" after a caught
            // exception; both cases return false.
            if (answer != null)
                return answer.Equals("OK", StringComparison.OrdinalIgnoreCase);
            return false;
        }
    }
}
