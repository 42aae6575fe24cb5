// Part of the device stand-in (see Program.cs): the GW-7663, a Modbus TCP to PROFINET gateway.
// Its settings (C001 Index 0, C002) hold one 8-byte record per Modbus TCP server (IP, reconnect time, port;
// firmware v1.2 on) between the common part and the 9-byte command records.
namespace DeviceStandin
{
    public class Gw7663Device : GatewayDevice
    {
        public override byte[] Handle(ushort type, ushort index, byte[] payload)
        {
            if (type == 0xC001 && index == 0 && !SettingsLayout(payload))
            {
                return Text("command failed");
            }
            return base.Handle(type, index, payload);
        }

        // length (2), common part (8: ..., flags, ID, polling, timeout, command count), servers, commands, XOR
        private bool SettingsLayout(byte[] p)
        {
            if (p.Length < 11 || ((p[0] << 8) | p[1]) != p.Length)
            {
                return false;
            }
            return p.Length == CommandsAt(p) + p[9] * 9 + 1;
        }

        // The server records stand before the commands: one for each connection of a Modbus TCP client (1..4), none for a server.
        protected override int CommandsAt(byte[] p)
        {
            return 10 + ((p[3] & 0x01) == 0 ? ((p[3] >> 6) & 0x03) + 1 : 0) * 8;
        }
    }
}
