// Starts one stand-in device (see Device.cs) from the command line, e.g.
//   mono DeviceStub.exe --ip 127.0.0.2 --type PFN-2055 --fw V1.1 --di "0F 00" --nic pfn1
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;

namespace DeviceStub
{
    static class Program
    {
        static byte[] Bytes(string s, char sep, NumberStyles style)
        {
            return s.Split(sep).Select(x => byte.Parse(x, style)).ToArray();
        }

        static short[] Shorts(string s)
        {
            return s.Split(',').Select(short.Parse).ToArray();
        }

        static void Main(string[] args)
        {
            var d = new Device();
            string nic = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--ip": d.Ip = IPAddress.Parse(v).GetAddressBytes(); break;
                    case "--mask": d.Mask = IPAddress.Parse(v).GetAddressBytes(); break;
                    case "--gateway": d.Gateway = IPAddress.Parse(v).GetAddressBytes(); break;
                    case "--mac": d.Mac = Bytes(v, ':', NumberStyles.HexNumber); break;
                    case "--name": d.Name = v; break;
                    case "--type": d.Type = v; break;
                    case "--fw": d.Firmware = v; break;
                    case "--plc": d.PlcOnline = v == "1"; break;
                    case "--di": d.DI = Bytes(v, ' ', NumberStyles.HexNumber); break;
                    case "--nic": nic = v; break;
                    case "--cjc": d.Cjc = short.Parse(v); break;
                    case "--ai": d.Readings = Shorts(v); break;
                    case "--faults": d.Faults = Bytes(v, ',', NumberStyles.Integer); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }
            d.Start(nic);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
