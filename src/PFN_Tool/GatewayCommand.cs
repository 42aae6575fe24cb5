/*
 * Sends a command over an already connected TCP socket and reads the answer. The request is an
 * 8-byte header plus the payload: the type is in bytes 0–1, the index in bytes 2–3 and the length
 * in bytes 6–7, all big-endian. The answer is an 8-byte header that echoes the type and holds a
 * 32-bit length in bytes 4–7, followed by that much data. sock_recv supplies the timed reads, and
 * the getters wrap cmd_send_recv: get_byte needs a one-byte answer, and the firmware getter
 * decodes text and shows message boxes on failure.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace PFN_Tool
{
    // Command protocol of the gateway forms (AdvancedConfig_7662, AdvancedConfig_7663):
    // the one of AdvancedConfig_DIO.cmd_send_recv, with the send length given.
    // cmd_send_recv shows no message box: the callers report a failed command themselves.
    public static class GatewayCommand
    {
        public const ushort CMD_GET_ROTARY_SWITCH = 0xAFFD;
        public const ushort CMD_GET_MODULE_SELECT = 0xAFFE;
        public const ushort CMD_GET_PLC_CONNECTION = 0xAFFF;

        public static bool cmd_send_recv(Socket sock, ushort cmd_type, ushort cmd_index, byte[] send_buf, ushort send_len, ref byte[] recv_buf, ref int recv_buf_len)
        {
            // The same 8 bytes are later overwritten by the answer header; bytes 4 and 5 stay zero
            // in the request.
            byte[] header = new byte[8];
            int size;

            recv_buf_len = 0;
            if (send_buf == null)
            {
                send_len = 0;
            }
            header[0] = (byte)(cmd_type >> 8);
            header[1] = (byte)cmd_type;
            header[2] = (byte)(cmd_index >> 8);
            header[3] = (byte)cmd_index;
            header[6] = (byte)(send_len >> 8);
            header[7] = (byte)send_len;
            try
            {
                sock.Send(header);
                if (send_len > 0)
                {
                    sock.Send(send_buf, send_len, SocketFlags.None);
                }
                if (!sock_recv(sock, header, 8, 3000))
                {
                    return false;
                }
                // An answer for another command type fails the call before its data is read.
                if (((header[0] << 8) | header[1]) != cmd_type)
                {
                    return false;
                }
                // Example: bytes 00 00 00 0C give size 12, so 12 more bytes are read.
                size = (header[4] << 24) | (header[5] << 16) | (header[6] << 8) | header[7];
                if (size > 0)
                {
                    byte[] data = new byte[size];
                    if (!sock_recv(sock, data, size, 3000))
                    {
                        return false;
                    }
                    // recv_buf is replaced only when data came; with size 0 the caller's buffer
                    // stays as it was and recv_buf_len stays 0.
                    recv_buf = data;
                    recv_buf_len = size;
                }
            }
            catch (Exception)
            {
                // Any exception from the socket, such as a closed connection, comes back as a
                // plain false.
                return false;
            }
            return true;
        }

        private static bool sock_recv(Socket sock, byte[] buf, int len, int timeout)
        {
            int ret_len = 0;
            int expire_time = Environment.TickCount + timeout;

            while (ret_len < len)
            {
                // The deadline is fixed before the loop, so the 3000 ms cover the whole read, not
                // each chunk.
                if (Environment.TickCount > expire_time)
                {
                    return false;
                }
                if (sock.Available > 0)
                {
                    ret_len += sock.Receive(buf, ret_len, len - ret_len, SocketFlags.None);
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
            return true;
        }

        // The firmware version text of the device (A002), as the DIO form reads it; "N/A" when there is none.
        public static string Get_Firmware_Version(Socket sock)
        {
            byte[] recv_buf = new byte[128];
            int recv_len = 0;
            string text;

            if (cmd_send_recv(sock, 0xA002, 0, null, 0, ref recv_buf, ref recv_len) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "N/A";
            }
            // On success recv_buf is the exact-length data array, so no unused buffer bytes are
            // decoded; Encoding.Default turns them into text.
            text = (recv_len > 0) ? System.Text.Encoding.Default.GetString(recv_buf) : "N/A";
            // The device may answer with error text instead of a version; these checks turn it
            // into "N/A" with a warning.
            if (text.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Have an unsupported command (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "N/A";
            }
            if (text.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Command failed (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "N/A";
            }
            return text;
        }

        // One byte answer of a device command; 255 when the device does not answer it.
        private static byte get_byte(Socket sock, ushort cmd_type)
        {
            byte[] recv_buf = new byte[1];
            int recv_len = 0;

            if (!cmd_send_recv(sock, cmd_type, 0, null, 0, ref recv_buf, ref recv_len) || recv_len != 1)
            {
                // 255 covers both a failed exchange and an answer that is not exactly one byte.
                return 255;
            }
            return recv_buf[0];
        }

        public static byte Get_Rotary_Switch_Value(Socket sock)
        {
            return get_byte(sock, CMD_GET_ROTARY_SWITCH);
        }

        public static byte Get_ModuleSelect(Socket sock)
        {
            return get_byte(sock, CMD_GET_MODULE_SELECT);
        }

        // false when the device does not answer; plc_status is 1 (ONLINE) or 0 (OFFLINE) as the device says.
        public static bool Get_PLC_Connection_Status(Socket sock, ref bool plc_status)
        {
            byte status = get_byte(sock, CMD_GET_PLC_CONNECTION);

            // Any value above 1, including the 255 failure value, gives false and leaves
            // plc_status unchanged.
            if (status > 1)
            {
                return false;
            }
            plc_status = (status == 1);
            return true;
        }
    }
}
