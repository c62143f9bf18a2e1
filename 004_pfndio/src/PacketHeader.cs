using System;
using System.Runtime.InteropServices;

namespace pfndio
{
    /// <summary>
    /// The 8-byte header of every request and reply: type, index and payload size, each sent
    /// big-endian on the wire (cmd_send_recv swaps the bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PacketHeader
    {
        public UInt16 Type;
        public UInt16 Index;
        public int Size;
    }
}
