// Part of the device stand-in (see Program.cs): the devices' command handling, state in memory.
using System.Text;

namespace DeviceStandin
{
    public abstract class StandinDevice
    {
        public string Type;
        public string Name;
        public byte[] Mac;
        public byte[] Ip;
        public byte[] Mask;
        public byte[] Gateway;
        public byte PlcConnection = 0;      // 1: a PROFINET controller is connected (ONLINE)

        // The payload that answers one command; null answers "unsupported command".
        public abstract byte[] Handle(ushort type, ushort index, byte[] payload);

        public static StandinDevice Create(string type)
        {
            switch (type)
            {
                case "GW-7662":
                    return new GatewayDevice();
                case "GW-7663":
                    return new Gw7663Device();
                default:
                    return new DioDevice();
            }
        }

        protected static byte[] Text(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }
    }

    // PFN-2042/2051/2052/2053/2055/2060: SFS bytes (power-on DO, safe DO) and the DO image;
    // the DI image reads back the DO image (outputs wired to inputs).
    public class DioDevice : StandinDevice
    {
        public string Firmware = "V1.1";
        public byte[] Sfs = new byte[4];
        public byte[] DoImage = new byte[2];

        public override byte[] Handle(ushort type, ushort index, byte[] payload)
        {
            switch (type)
            {
                case 0xA002:
                    return Text(Firmware);
                case 0xA003:
                    if (payload.Length != 4) return Text("command failed");
                    Sfs = payload;
                    DoImage = new byte[] { Sfs[0], Sfs[1] };    // restarts with the power-on values
                    return new byte[0];
                case 0xA004:
                    return (byte[])Sfs.Clone();
                case 0xA005:
                case 0xA006:
                    return (byte[])DoImage.Clone();
                case 0xA007:
                    if (payload.Length < 1 || payload.Length > 2) return Text("command failed");
                    payload.CopyTo(DoImage, 0);
                    return new byte[0];
                case 0xAFFF:
                    return new byte[] { PlcConnection };
            }
            return null;
        }
    }
}
