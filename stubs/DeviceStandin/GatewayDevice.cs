// Part of the device stand-in (see Program.cs): GW-7662 / GW-7663 gateway commands, state in memory.
using System.Collections.Generic;

namespace DeviceStandin
{
    public class GatewayDevice : StandinDevice
    {
        public string Firmware = "v1.2";
        public byte RotarySwitch = 0;
        public byte ModuleSelect = 0;
        protected Dictionary<int, byte[]> settings = new Dictionary<int, byte[]>();     // C001 by Index
        protected Dictionary<int, byte[]> safe_values = new Dictionary<int, byte[]>();  // C00A by Index
        protected byte[] test_output = new byte[0];

        public override byte[] Handle(ushort type, ushort index, byte[] payload)
        {
            switch (type)
            {
                case 0xA002:
                    return Text(Firmware);
                case 0xC001:
                    settings[index] = payload;
                    return Text("command ok");
                case 0xC002:
                    return settings.ContainsKey(0) ? settings[0] : Text("SFS empty");
                case 0xC00A:
                    safe_values[index] = payload;
                    return Text("command ok");
                case 0xC00B:
                    return safe_values.ContainsKey(index) ? safe_values[index] : Text("SFS empty");
                case 0xC003:
                    test_output = payload;
                    return Text("command ok");
                case 0xC004:
                    return test_output;
                case 0xC005:
                    return Text("command ok");
                case 0xAFFB:
                    return new byte[] { 1 };
                case 0xAFFD:
                    return new byte[] { RotarySwitch };
                case 0xAFFE:
                    return new byte[] { ModuleSelect };
                case 0xAFFF:
                    return new byte[] { PlcConnection };
            }
            return null;
        }
    }
}
