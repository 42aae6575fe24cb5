// Stand-in for the PROFINET devices (PFN-20xx I/O modules, GW-7662 and GW-7663 gateways) that this machine lacks.
// It answers PROFINET DCP Identify and Set requests on a pcap device and serves each device's command protocol
// over TCP on its IP (127.0.0.0/8 only) at the program's command port, with the devices' state in memory.
// Usage: DeviceStandin.exe PCAP_DEVICE TYPE@IP[/name] ...   e.g. lo PFN-2042@127.0.0.2/dio-1 GW-7662@127.0.0.3
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SharpPcap;
using SharpPcap.LibPcap;

namespace DeviceStandin
{
    public class Standin
    {
        public List<StandinDevice> Devices = new List<StandinDevice>();
        private LibPcapLiveDevice pcap;
        private Dictionary<StandinDevice, TcpListener> listeners = new Dictionary<StandinDevice, TcpListener>();
        private volatile bool running = true;

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: DeviceStandin PCAP_DEVICE TYPE@IP[/name] ...");
                return;
            }
            string[] specs = new string[args.Length - 1];
            Array.Copy(args, 1, specs, 0, specs.Length);
            Standin standin = Start(args[0], specs);
            foreach (StandinDevice device in standin.Devices)
            {
                Console.WriteLine(device.Type + " " + device.Name + " " + new IPAddress(device.Ip) + " " + BitConverter.ToString(device.Mac));
            }
            Console.WriteLine("running; Ctrl+C ends");
            Thread.Sleep(Timeout.Infinite);
        }

        public static Standin Start(string pcap_name, params string[] specs)
        {
            Standin standin = new Standin();
            foreach (string spec in specs)
            {
                string[] type_rest = spec.Split('@');
                string[] ip_name = type_rest[1].Split('/');
                IPAddress ip = IPAddress.Parse(ip_name[0]);
                if (ip.GetAddressBytes()[0] != 127)
                {
                    throw new ArgumentException("the stand-in only takes addresses in 127.0.0.0/8: " + spec);
                }
                StandinDevice device = StandinDevice.Create(type_rest[0]);
                device.Type = type_rest[0];
                device.Name = ip_name.Length > 1 ? ip_name[1] : type_rest[0].ToLower() + "-" + (standin.Devices.Count + 1);
                device.Mac = new byte[] { 0x02, 0x00, 0x5E, 0x10, 0x00, (byte)(standin.Devices.Count + 1) };
                device.Ip = ip.GetAddressBytes();
                device.Mask = new byte[] { 255, 0, 0, 0 };
                device.Gateway = new byte[4];
                standin.Devices.Add(device);
                standin.Listen(device);
            }
            foreach (ILiveDevice live in CaptureDeviceList.New())
            {
                if (live.Name == pcap_name)
                {
                    standin.pcap = (LibPcapLiveDevice)live;
                }
            }
            if (standin.pcap == null)
            {
                throw new ArgumentException("no pcap device " + pcap_name);
            }
            standin.pcap.Open(DeviceModes.Promiscuous, 20);
            standin.pcap.NonBlockingMode = true;
            standin.pcap.Filter = "ether proto 0x8892";
            new Thread(standin.DcpLoop) { IsBackground = true }.Start();
            return standin;
        }

        public void Stop()
        {
            running = false;
            foreach (TcpListener listener in listeners.Values)
            {
                listener.Stop();
            }
            Thread.Sleep(100);
            lock (pcap)
            {
                pcap.Close();
            }
        }

        // ---------------- DCP ----------------
        private void DcpLoop()
        {
            while (running)
            {
                PacketCapture capture;
                try
                {
                    if (pcap.GetNextPacket(out capture) == GetPacketStatus.PacketRead)
                    {
                        DcpRequest(capture.GetPacket().Data);
                    }
                    else
                    {
                        Thread.Sleep(1);
                    }
                }
                catch (Exception)
                {
                    if (running) throw;
                }
            }
        }

        private void DcpRequest(byte[] f)
        {
            if (f.Length < 26 || f[17] != 0)
            {
                return;     // not a request
            }
            int frame_id = (f[14] << 8) | f[15];
            foreach (StandinDevice device in Devices)
            {
                // Every listed device answers each Identify request at once. DCP devices answer
                // only when the request's filter blocks, such as a name of station, match them,
                // and they spread their answers over the request's response delay; this stub
                // ignores both.
                if (frame_id == 0xFEFE && f[16] == 5)
                {
                    List<byte> blocks = new List<byte>();
                    AddBlock(blocks, 2, 1, Encoding.ASCII.GetBytes(device.Type));
                    AddBlock(blocks, 2, 2, Encoding.ASCII.GetBytes(device.Name));
                    AddBlock(blocks, 1, 2, Concat(device.Ip, device.Mask, device.Gateway));
                    AddBlock(blocks, 2, 3, new byte[] { 0x01, 0x2B, 0x00, 0x01 });
                    AddBlock(blocks, 2, 4, new byte[] { 0x01, 0x00 });
                    Answer(f, device, 0xFEFF, blocks);
                }
                else if (frame_id == 0xFEFD && f[16] == 4 && SameMac(f, device.Mac))
                {
                    byte error = DcpSet(device, f);
                    if (error == 0 && f[26] == 1)
                    {
                        listeners[device].Stop();   // the device moves to its new IP
                        Listen(device);
                    }
                    List<byte> blocks = new List<byte> { 5, 4, 0, 3, f[26], f[27], error, 0 };
                    Answer(f, device, 0xFEFD, blocks);
                }
            }
        }

        // Applies the block of a Set request (IP parameter or name of station); the DCP BlockError of the answer.
        private static byte DcpSet(StandinDevice device, byte[] f)
        {
            // Only the first block of the Set request, at offset 26, is read, and the
            // BlockQualifier is ignored, so a change is kept in memory alone. A DCP Set request
            // may carry several blocks, and its qualifier says whether a device keeps the setting
            // permanently.
            int length = (f[28] << 8) | f[29];
            int v = 32;     // value after the BlockQualifier
            if (f[26] == 1 && f[27] == 2 && length == 14 && f.Length >= v + 12)
            {
                device.Ip = Slice(f, v, 4);
                device.Mask = Slice(f, v + 4, 4);
                device.Gateway = Slice(f, v + 8, 4);
                return 0;
            }
            if (f[26] == 2 && f[27] == 2 && length >= 2 && f.Length >= v + length - 2)
            {
                if (length == 2)
                {
                    return 3;   // an empty name of station is not set
                }
                device.Name = Encoding.ASCII.GetString(f, v, length - 2);
                return 0;
            }
            return 2;       // suboption not supported
        }

        private void Answer(byte[] request, StandinDevice device, ushort frame_id, List<byte> blocks)
        {
            List<byte> frame = new List<byte>();
            frame.AddRange(Slice(request, 6, 6));
            frame.AddRange(device.Mac);
            frame.AddRange(new byte[] { 0x88, 0x92, (byte)(frame_id >> 8), (byte)frame_id, request[16], 1 });
            frame.AddRange(Slice(request, 18, 4));
            frame.AddRange(new byte[] { 0, 0, (byte)(blocks.Count >> 8), (byte)blocks.Count });
            frame.AddRange(blocks);
            while (frame.Count < 60)
            {
                frame.Add(0);
            }
            lock (pcap)
            {
                pcap.SendPacket(frame.ToArray());
            }
        }

        private static void AddBlock(List<byte> blocks, byte option, byte suboption, byte[] value)
        {
            int length = value.Length + 2;
            blocks.AddRange(new byte[] { option, suboption, (byte)(length >> 8), (byte)length, 0, 0 });
            blocks.AddRange(value);
            if (length % 2 == 1)
            {
                blocks.Add(0);
            }
        }

        private static bool SameMac(byte[] f, byte[] mac)
        {
            for (int i = 0; i < 6; i++)
            {
                if (f[i] != mac[i]) return false;
            }
            return true;
        }

        public static byte[] Slice(byte[] data, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            List<byte> all = new List<byte>();
            foreach (byte[] part in parts) all.AddRange(part);
            return all.ToArray();
        }

        // ---------------- TCP command protocol ----------------
        private void Listen(StandinDevice device)
        {
            TcpListener listener = new TcpListener(new IPAddress(device.Ip), PFN_Tool.MainForm.CMD_PORT);
            listener.Start();
            listeners[device] = listener;
            new Thread(() =>
            {
                try
                {
                    while (running)
                    {
                        Socket sock = listener.AcceptSocket();
                        new Thread(() => Serve(device, sock)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        private void Serve(StandinDevice device, Socket sock)
        {
            byte[] header = new byte[8];
            try
            {
                while (running && Receive(sock, header))
                {
                    ushort type = (ushort)((header[0] << 8) | header[1]);
                    ushort index = (ushort)((header[2] << 8) | header[3]);
                    byte[] payload = new byte[(header[4] << 24) | (header[5] << 16) | (header[6] << 8) | header[7]];
                    if (!Receive(sock, payload))
                    {
                        break;
                    }
                    byte[] answer;
                    lock (device)
                    {
                        answer = device.Handle(type, index, payload) ?? Encoding.ASCII.GetBytes("unsupported command");
                    }
                    if (!running)
                    {
                        break;
                    }
                    header[4] = (byte)(answer.Length >> 24);
                    header[5] = (byte)(answer.Length >> 16);
                    header[6] = (byte)(answer.Length >> 8);
                    header[7] = (byte)answer.Length;
                    sock.Send(header);
                    sock.Send(answer);
                }
            }
            catch (SocketException) { }
            sock.Close();
        }

        private static bool Receive(Socket sock, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = sock.Receive(buf, got, buf.Length - got, SocketFlags.None);
                if (n == 0) return false;
                got += n;
            }
            return true;
        }
    }
}
