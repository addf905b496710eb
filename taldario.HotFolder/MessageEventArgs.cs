/*
 * Event payload that carries one read-only message string.
 */
using System;

namespace taldario.HotFolder
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
