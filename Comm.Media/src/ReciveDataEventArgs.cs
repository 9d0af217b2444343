using System;

namespace Comm.Media
{
    /// <summary>
    /// The bytes that a medium sent or received.
    /// </summary>
    public class ReciveDataEventArgs : EventArgs
    {
        public ReciveDataEventArgs(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }
}
