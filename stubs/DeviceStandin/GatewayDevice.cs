// Part of the device stand-in (see Program.cs): GW-7662 / GW-7663 gateway commands, state in memory.
// Blocks that start with a 2-byte big-endian length end with the XOR of all bytes before it (checked as the forms do).
using System;
using System.Collections.Generic;

namespace DeviceStandin
{
    public class GatewayDevice : StandinDevice
    {
        public const int IMAGE_SIZE = 512;

        public string Firmware = "v1.2";
        public byte RotarySwitch = 0;
        public byte ModuleSelect = 0;
        public Dictionary<int, byte[]> settings = new Dictionary<int, byte[]>();     // C001 by Index (0 settings, 1 test settings)
        public Dictionary<int, byte[]> safe_values = new Dictionary<int, byte[]>();  // C00A by Index (alignment mode 0..3)
        public byte[] test_output = new byte[IMAGE_SIZE];                            // C003; C004 reads it back as the input image
        // Pairs (module, error code), error codes as the forms list them (11 Device Failed to Respond, 12 Response Message Timeout, 13 CRC(LRC) Error).
        public List<byte> diagnostics = new List<byte> { 1, 12 };
        public List<byte> history_diagnostics = new List<byte> { 1, 12, 2, 11, 1, 13 };
        // Communication log: time (4) and an offset (4) that the form adds up into its Timestamp(ms), protocol id | 0x80 for Rx (1),
        // frame length (4), frame; a 2-byte frame is an error record (its first byte an error code).
        public List<byte[]> log_records = new List<byte[]>
        {
            LogRecord(1000, 0, 1, false, new byte[] { 0x01, 0x01, 0x00, 0x00, 0x00, 0x08, 0x3D, 0xCC }),
            LogRecord(1000, 20, 1, true, new byte[] { 0x01, 0x01, 0x01, 0x5A, 0xD1, 0xB3 }),
            LogRecord(1100, 0, 3, false, new byte[] { 0x02, 0x03, 0x00, 0x00, 0x00, 0x01, 0x84, 0x39 }),
            LogRecord(1100, 50, 3, true, new byte[] { 12, 0 }),
        };
        public int log_write_index = -1;    // index of the next record to write; -1: after the last (the log has not wrapped)

        public override byte[] Handle(ushort type, ushort index, byte[] payload)
        {
            switch (type)
            {
                case 0xA002:
                    return Text(Firmware);
                case 0xC001:
                    if (!BlockOK(payload)) return Text("command failed");
                    settings[index] = payload;
                    return Text("command ok");
                case 0xC002:
                    return settings.ContainsKey(0) ? settings[0] : Text("SFS empty");
                case 0xC00A:
                    if (!BlockOK(payload)) return Text("command failed");
                    safe_values[index] = payload;
                    return Text("command ok");
                case 0xC00B:
                    return Block(SafeValues(index));
                case 0xC003:
                    // Index 0: output address (2) and data written to the output image; other Index: no data.
                    if (!BlockOK(payload) || payload.Length < 5) return Text("command failed");
                    int addr = (payload[2] << 8) | payload[3];
                    if (index == 0)
                    {
                        if (addr + payload.Length - 5 > IMAGE_SIZE) return Text("command failed");
                        Array.Copy(payload, 4, test_output, addr, payload.Length - 5);
                    }
                    return Text("command ok");
                case 0xC004:
                    return Block(test_output);
                case 0xC005:
                    return Text("command ok");
                case 0xAFFB:
                    return Pairs(diagnostics);
                case 0xAFFC:
                    return Pairs(history_diagnostics);
                case 0xB001:
                    // record count, index of the next record to write
                    return new byte[] { (byte)log_records.Count, (byte)(log_write_index < 0 ? log_records.Count : log_write_index) };
                case 0xB002:
                    return index < log_records.Count ? log_records[index] : Text("command failed");
                case PFN_Tool.GatewayCommand.CMD_GET_ROTARY_SWITCH:
                    return new byte[] { RotarySwitch };
                case PFN_Tool.GatewayCommand.CMD_GET_MODULE_SELECT:
                    return new byte[] { ModuleSelect };
                case PFN_Tool.GatewayCommand.CMD_GET_PLC_CONNECTION:
                    return new byte[] { PlcConnection };
            }
            return null;
        }

        // Safe value alignment mode (C00A, C00B Index) of a command's FC_type: 0 write coil, 1 read coil or input status,
        // 2 write register, 3 read holding or input register; none (-1) in slave mode.
        private static readonly int[] SAFE_MODE_OF_FC = { -1, 0, 2, 1, 3, 1, 3, -1, -1 };

        // The safe values of an alignment mode: as many bytes as the commands of that mode in the settings need,
        // those uploaded and zeros for the rest (the device keeps a safe value for each of its commands).
        protected byte[] SafeValues(int mode)
        {
            int length = 0;

            if (settings.ContainsKey(0))
            {
                byte[] s = settings[0];
                for (int i = 0, at = CommandsAt(s); i < s[9] && at + 9 <= s.Length; i++, at += 9)
                {
                    int points = (s[at + 4] << 8) | s[at + 5];
                    if (s[at] < SAFE_MODE_OF_FC.Length && SAFE_MODE_OF_FC[s[at]] == mode)
                    {
                        length += s[at] % 2 == 1 ? (points + 7) / 8 : points * 2;
                    }
                }
            }
            byte[] data = new byte[length];
            if (safe_values.ContainsKey(mode))
            {
                Array.Copy(safe_values[mode], 2, data, 0, Math.Min(length, safe_values[mode].Length - 3));
            }
            return data;
        }

        // Where the 9-byte command records start in the settings: after the length (2) and the common part (8).
        protected virtual int CommandsAt(byte[] settings)
        {
            return 10;
        }

        // The diagnostic pairs; the single byte 1 when there are none.
        protected static byte[] Pairs(List<byte> pairs)
        {
            return pairs.Count > 0 ? pairs.ToArray() : new byte[] { 1 };
        }

        public static bool BlockOK(byte[] block)
        {
            byte sum = 0;

            if (block.Length < 3 || ((block[0] << 8) | block[1]) != block.Length) return false;
            for (int i = 0; i < block.Length - 1; i++) sum ^= block[i];
            return sum == block[block.Length - 1];
        }

        public static byte[] Block(byte[] data)
        {
            byte[] block = new byte[data.Length + 3];

            block[0] = (byte)(block.Length >> 8);
            block[1] = (byte)block.Length;
            data.CopyTo(block, 2);
            for (int i = 0; i < block.Length - 1; i++) block[block.Length - 1] ^= block[i];
            return block;
        }

        protected static byte[] LogRecord(uint time, uint offset, byte protocol, bool rx, byte[] frame)
        {
            byte[] record = new byte[13 + frame.Length];

            PutU32(record, 0, time);
            PutU32(record, 4, offset);
            record[8] = (byte)(protocol | (rx ? 0x80 : 0));
            PutU32(record, 9, (uint)frame.Length);
            frame.CopyTo(record, 13);
            return record;
        }

        private static void PutU32(byte[] buf, int at, uint value)
        {
            buf[at] = (byte)(value >> 24);
            buf[at + 1] = (byte)(value >> 16);
            buf[at + 2] = (byte)(value >> 8);
            buf[at + 3] = (byte)value;
        }
    }
}
