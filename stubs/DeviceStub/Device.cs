// Stand-in for the PROFINET I/O modules (PFN-2042/2051/2052/2053/2055/2060 and PFN-2019), which are
// hardware. It answers the tools' TCP protocol on port 51100 and DCP Identify/Set on a network card,
// always from its own state; it is not the modules' firmware.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SharpPcap;
using SharpPcap.LibPcap;

namespace DeviceStub
{
    public class Device
    {
        public const int Port = 51100;

        public string Type = "PFN-2055";
        public string Firmware = "V1.1";
        public string Name = "pfn-device";
        public byte[] Ip = { 127, 0, 0, 2 };
        public byte[] Mask = { 255, 0, 0, 0 };
        public byte[] Gateway = { 0, 0, 0, 0 };
        public byte[] Mac = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01 };
        public bool PlcOnline;
        public int Connections;
        public byte[] DI = new byte[2];
        public byte[] DO = new byte[2];
        public byte[] Stored = new byte[4];

        // PFN-2019: option bits (0 byte order, 1 data format, 2 filter, 3 CJC, 4 wire detection),
        // the ten channel records (enable, type, offset) and what the module measures.
        public byte Module = 1;
        public byte Options;
        public byte[] Enabled = new byte[10];
        public byte[] Modes = new byte[10];
        public short[] Offsets = new short[10];
        public short Cjc = 250;
        public short[] Readings = new short[10];
        public byte ModuleError;
        public byte[] Faults = new byte[10];

        public readonly object Lock = new object();
        TcpListener listener;
        LibPcapLiveDevice nic;

        static readonly byte[] DcpMulticast = { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 };

        public void Start(string nicName)
        {
            Listen();
            if (nicName == null) return;
            nic = LibPcapLiveDeviceList.Instance.First(d => d.Name == nicName);
            nic.OnPacketArrival += (s, e) => OnDcp(e.GetPacket().Data);
            nic.Open(DeviceModes.Promiscuous, 10);
            nic.Filter = "ether proto 0x8892";
            nic.StartCapture();
        }

        public void Stop()
        {
            listener.Stop();
            if (nic != null) { nic.StopCapture(); nic.Close(); }
        }

        void Listen()
        {
            var l = new TcpListener(new IPAddress(Ip), Port);
            l.Start();
            listener = l;
            new Thread(() => Accept(l)) { IsBackground = true }.Start();
            Log("listening on " + new IPAddress(Ip) + ":" + Port);
        }

        void Accept(TcpListener l)
        {
            try
            {
                while (true)
                {
                    var c = l.AcceptTcpClient();
                    Interlocked.Increment(ref Connections);
                    Log("connection from " + c.Client.RemoteEndPoint);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        static bool ReadFull(NetworkStream s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
            {
                n = s.Read(buf, got, buf.Length - got);
                if (n == 0) return false;
            }
            return true;
        }

        void Serve(TcpClient c)
        {
            using (c)
            using (var s = c.GetStream())
            {
                try
                {
                    var head = new byte[8];
                    while (ReadFull(s, head))
                    {
                        int type = head[0] << 8 | head[1], index = head[2] << 8 | head[3];
                        var body = new byte[head[4] << 24 | head[5] << 16 | head[6] << 8 | head[7]];
                        if (!ReadFull(s, body)) return;
                        byte[] reply;
                        lock (Lock) reply = Handle(type, index, body);
                        var outp = new byte[8 + reply.Length];
                        Array.Copy(head, outp, 4);
                        outp[4] = (byte)(reply.Length >> 24); outp[5] = (byte)(reply.Length >> 16);
                        outp[6] = (byte)(reply.Length >> 8); outp[7] = (byte)reply.Length;
                        reply.CopyTo(outp, 8);
                        s.Write(outp, 0, outp.Length);
                    }
                }
                catch (Exception) { }
            }
        }

        static byte[] Text(string s) { return Encoding.ASCII.GetBytes(s); }

        bool IsAI { get { return Type == "PFN-2019"; } }

        /// <summary>One command against the device state; the caller holds Lock.</summary>
        public byte[] Handle(int type, int index, byte[] body)
        {
            switch (type)
            {
                case 0xA001: return Text(Type);
                case 0xA002: return index == 5 ? Text(Firmware) : Text("command failed");
                case 0xAFFF: return new[] { (byte)(PlcOnline ? 1 : 0) };
                case 0xA004:
                    if (!IsAI) return (byte[])Stored.Clone();
                    var p = new List<byte> { Module, Options };
                    for (int i = 0; i < 10; i++)
                        p.AddRange(new[] { Enabled[i], Modes[i], (byte)(Offsets[i] >> 8), (byte)Offsets[i] });
                    return p.ToArray();
                case 0xA003:
                    if (IsAI || body.Length != 4) return Text("command failed");
                    Stored = body;
                    Log("stored values " + Hex(Stored) + ", resetting");
                    return new byte[0];
                case 0xA005: return IsAI ? Text("unsupported command") : (byte[])DI.Clone();
                case 0xA006: return IsAI ? Text("unsupported command") : (byte[])DO.Clone();
                case 0xA007:
                    if (IsAI || body.Length < 1 || body.Length > 2) return Text("command failed");
                    body.CopyTo(DO, 0);
                    Log("DO " + Hex(DO));
                    return new byte[0];
            }
            if (!IsAI) return Text("unsupported command");
            switch (type)
            {
                case 0xB001: return new[] { (byte)(Cjc >> 8), (byte)Cjc };
                case 0xB002:
                    var v = new byte[20];
                    for (int i = 0; i < 10; i++)
                    {
                        byte hi = (byte)(Readings[i] >> 8), lo = (byte)Readings[i];
                        bool big = (Options & 0x01) != 0;
                        v[i * 2] = big ? hi : lo;
                        v[i * 2 + 1] = big ? lo : hi;
                    }
                    return v;
                case 0xAFFB:
                    var d = new byte[12];
                    d[0] = (byte)(Faults.Count(f => f != 0) + (ModuleError != 0 ? 1 : 0));
                    d[1] = ModuleError;
                    Faults.CopyTo(d, 2);
                    return d;
                case 0xC001:
                    byte x = 0;
                    for (int i = 0; i < body.Length - 1; i++) x ^= body[i];
                    if (body.Length != 44 || (body[0] << 8 | body[1]) != 44 || x != body[43]) return Text("command failed");
                    Options = body[2];
                    for (int i = 0; i < 10; i++)
                    {
                        Enabled[i] = body[3 + i * 4];
                        Modes[i] = body[4 + i * 4];
                        Offsets[i] = (short)(body[5 + i * 4] << 8 | body[6 + i * 4]);
                    }
                    Log("test mode: options " + Options.ToString("X2") + ", channels " + Hex(body.Skip(3).Take(40).ToArray()));
                    return Text("command ok");
            }
            return Text("unsupported command");
        }

        // DCP: Identify All is answered with type, name and IP blocks; a Set addressed to this MAC
        // changes the name or IP (the TCP listener moves to the new IP) and is answered with results.
        void OnDcp(byte[] f)
        {
            if (f.Length < 26 || f[12] != 0x88 || f[13] != 0x92 || f[17] != 0) return;
            int frameId = f[14] << 8 | f[15], service = f[16];
            bool toMe = f.Take(6).SequenceEqual(Mac), toAll = f.Take(6).SequenceEqual(DcpMulticast);
            var blocks = new List<byte>();
            lock (Lock)
            {
                // The request's blocks are never read, so any Identify sent to the multicast
                // address gets this answer; a real PROFINET device answers an Identify that
                // carries filter blocks, such as a NameOfStation, only when they match it.
                if (frameId == 0xFEFE && service == 5 && toAll)
                {
                    Block(blocks, 2, 1, Text(Type), true);
                    Block(blocks, 2, 2, Text(Name), true);
                    Block(blocks, 1, 2, Ip.Concat(Mask).Concat(Gateway).ToArray(), true);
                    frameId = 0xFEFF;
                }
                else if (frameId == 0xFEFD && service == 4 && toMe)
                {
                    int end = Math.Min(f.Length, 26 + (f[24] << 8 | f[25]));
                    for (int at = 26; at + 4 <= end; )
                    {
                        int opt = f[at], sub = f[at + 1], len = f[at + 2] << 8 | f[at + 3];
                        // The data skips the 2-byte BlockQualifier, so a Set is applied the same
                        // way whether it asks for a permanent or a temporary change, whereas a
                        // real device treats the two differently.
                        var data = f.Skip(at + 6).Take(len - 2).ToArray();
                        byte error = SetBlock(opt, sub, data);
                        Block(blocks, 5, 4, new byte[] { (byte)opt, (byte)sub, error }, false);
                        at += 4 + len + (len & 1);
                    }
                }
                else return;
            }
            // The reply is sent at once, whereas a real device answering a multicast Identify
            // waits a delay within the span given by the request's ResponseDelay field.
            var r = new List<byte>();
            r.AddRange(f.Skip(6).Take(6));
            r.AddRange(Mac);
            r.AddRange(new byte[] { 0x88, 0x92, (byte)(frameId >> 8), (byte)frameId, (byte)service, 1 });
            r.AddRange(f.Skip(18).Take(4));
            r.AddRange(new byte[] { 0, 0, (byte)(blocks.Count >> 8), (byte)blocks.Count });
            r.AddRange(blocks);
            while (r.Count < 60) r.Add(0);
            nic.SendPacket(r.ToArray());
        }

        byte SetBlock(int opt, int sub, byte[] data)
        {
            if (opt == 2 && sub == 2)
            {
                Name = Encoding.ASCII.GetString(data);
                Log("name " + Name);
                return 0;
            }
            if (opt == 1 && sub == 2 && data.Length == 12)
            {
                Mask = data.Skip(4).Take(4).ToArray();
                Gateway = data.Skip(8).Take(4).ToArray();
                if (!data.Take(4).SequenceEqual(Ip))
                {
                    Ip = data.Take(4).ToArray();
                    listener.Stop();
                    Listen();
                }
                Log("network " + new IPAddress(Ip) + " " + new IPAddress(Mask) + " " + new IPAddress(Gateway));
                return 0;
            }
            return 1;
        }

        // A reply block: option, suboption, length, BlockInfo (none in a Set result), data, pad.
        static void Block(List<byte> to, int opt, int sub, byte[] data, bool info)
        {
            int len = data.Length + (info ? 2 : 0);
            to.AddRange(new byte[] { (byte)opt, (byte)sub, (byte)(len >> 8), (byte)len });
            if (info) to.AddRange(new byte[] { 0, 0 });
            to.AddRange(data);
            if ((len & 1) != 0) to.Add(0);
        }

        static string Hex(byte[] b) { return BitConverter.ToString(b).Replace("-", " "); }

        void Log(string s) { Console.WriteLine(Name + " (" + Type + "): " + s); }
    }
}
