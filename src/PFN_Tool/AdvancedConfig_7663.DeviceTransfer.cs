/*
 * Moves the Modbus configuration held in ModbusPrm between this form and the device through
 * cmd_send_recv. The upload button checks the entered numbers and stops any running Modbus test.
 * On the first tab it asks for confirmation and, in Modbus_type 0, sends the safe values for four
 * module groups. It then builds and sends the whole settings frame, in device mode (0) or test
 * mode (1) according to the tab. Load_Dev_Settings and Load_SafeValue read the same frames back
 * into ModbusPrm. Every frame starts with a two-byte big-endian total length and ends with a
 * one-byte XOR of all bytes before it.
 */
using System;
using System.Windows.Forms;

namespace PFN_Tool
{
	public partial class AdvancedConfig_7663 : System.Windows.Forms.Form
	{
		//Sdev_BTN
		private void Sdev_BTN_Click (object sender, System.EventArgs e) {
			// Byte fields accept 0 to 255 and UInt16 fields 0 to 65535, so a slave ID of "300"
			// fails here as surely as an empty box.
			if (!Byte.TryParse(MPrmSlaveID_TB.Text, out _) || !UInt16.TryParse(MPrmPolling_TB.Text, out _) || !UInt16.TryParse(MPrmTimeout_TB.Text, out _) || !Byte.TryParse(MPrmConnnum_TB.Text, out _)) {
				return;		// a setting left empty or not a number: nothing is saved
			}
			// The flag is cleared here and is only set again below, after a successful test-mode
			// upload.
			if (StartModbusTest == true) {
				StartModbusTest = false;
				Mtest_StopTest();
			}

			// Only the device tab (index 0) asks, because only a mode 0 upload resets the device;
			// answering No returns before the tab control is disabled, so the form stays usable.
			if ((tabControl1.SelectedIndex==0) && MessageBox.Show (type_LB.Text+" will be reset. Do you really want to continues ?",
                                                    "Question",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question) == DialogResult.No) return;

			// The tab control stays disabled while commands run; the early return in the
			// safe-value loop and the last line of this method both enable it again.
			tabControl1.Enabled = false;

			// Set_Settings runs before any frame is built, and Send_Dev_Settings calls it once
			// more.
			Set_Settings ();
			//safe_value upload
			if ((tabControl1.SelectedIndex==0) && (ModbusPrm.user_paras.Modbus_type==0)) {
				// Modes 0 to 3 each send one group of modules (FC_type 1; 3 or 5; 2; 4 or 6), and
				// the first failing mode stops the upload before the settings frame is sent.
				for (int i=0; i<4; i++) {
					if (Send_SafeValue(i) == false) {
						tabControl1.Enabled = true;
						return;
					}
				}

			}
			//ModeBusCfg
			int mode=0;

			// The mode follows the selected tab; any tab index other than 0 or 1 leaves mode at 0.
			if (tabControl1.SelectedIndex==0) {
				mode = 0;
			} else if (tabControl1.SelectedIndex==1) {
				Mtest_StopTest();
				mode = 1;
			}

			// The mode is passed as the command parameter of the settings frame, so the same frame
			// layout serves both device and test uploads.
			if (Send_Dev_Settings(mode) == true) {
				if (mode == 0) {
					// The restart flag is set before Close() runs.
					IsDeviceRestart=true;
					MessageBox.Show("Upload settings OK. "+type_LB.Text+" will be reset and this form will be closed. ",
						"Modbus Settings",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					Close();
				} if (mode == 1) {
					MessageBox.Show("Upload Modbus Test settings OK. ");
					// After a test-mode upload the send button is enabled and the test flag set,
					// so the test can start from this form.
					Mtest_Send_BTN.Enabled = true;
					StartModbusTest = true;
				}
			} else {
				MessageBox.Show("Upload settings Failed !!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			tabControl1.Enabled = true;
		}

		/// <summary>
		/// Maps a module's FC_type to the index used by Set_Data_length. Types 1 and 2 pick index 6
		/// or 7 when the module has more than one point or Multiple_Write is 1, otherwise 4 or 5;
		/// e.g. FC_type 1 with NO_of_point 1 and Multiple_Write 0 gives 4. Types 3 and 7 give 0, 5
		/// gives 1, 4 and 8 give 2, 6 gives 3, and any other type gives 0.
		/// </summary>
		private byte Set_FC_Index(int idx) {
			byte tmp=0;
			switch(ModbusPrm.module[idx].FC_type) {
					case 1:
						if ((ModbusPrm.module[idx].NO_of_point>1) || (ModbusPrm.module[idx].Multiple_Write==1)) {
							tmp = 6;
						} else {
							tmp = 4;
						} break;
					case 2:
						if ((ModbusPrm.module[idx].NO_of_point>1) || (ModbusPrm.module[idx].Multiple_Write==1)) {
							tmp = 7;
						} else {
							tmp = 5;
						} break;
					case 3:
						tmp = 0;break;
					case 4:
						tmp = 2;break;
					case 5:
						tmp = 1;break;
					case 6:
						tmp = 3;break;
					case 7:
						tmp = 0;break;
					case 8:
						tmp = 2;break;
			}
			return tmp;
		}

		/// <summary>
		/// Reads FC_idx, so FC_idx must be set first. Bit-sized indices round the point count up to
		/// whole bytes (10 points: (10+7)/8 = 2 bytes); word-sized indices take two bytes per point
		/// (10 points: 20 bytes). In Modbus_type 1 only indices 0 to 3 yield a length, and any
		/// other index or Modbus_type gives 0.
		/// </summary>
		private ushort Set_Data_length (int idx) {
			ushort len=0;

			if (ModbusPrm.user_paras.Modbus_type==0) {
				switch (ModbusPrm.module[idx].FC_idx) {
					case 0:
					case 1:
					case 4:
					case 6:
						len = (ushort)((ModbusPrm.module[idx].NO_of_point+7)/8);break;
					case 2:
					case 3:
					case 5:
					case 7:
						len = (ushort)(ModbusPrm.module[idx].NO_of_point*2);break;
				}
			} else if (ModbusPrm.user_paras.Modbus_type==1) {
				switch (ModbusPrm.module[idx].FC_idx) {
					case 0:
					case 1:
						len = (ushort)((ModbusPrm.module[idx].NO_of_point+7)/8);break;
					case 2:
					case 3:
						len = (ushort)(ModbusPrm.module[idx].NO_of_point*2);break;
				}		
			}

			return len;
		}

		//load all information from device
		private int Load_Dev_Settings() {

			int run=1;
			int rlen=0;
			string str="";
			// Largest possible reply: 2 length bytes, an 8-byte header, 8 bytes per client entry,
			// 9 bytes per module and 1 checksum byte.
			int data_len=(ushort)(Max_Module*9+8+1+2+Max_Client*8);
			byte[] rbuf=new byte[data_len];
			int offset=0;
			
			//recived message
			//GET_ALL_SETTING
			if (cmd_send_recv(0xC002, 0, null, 0, ref rbuf, ref rlen)==false) {
				MessageBox.Show("Please close this form and wait a moment and try again !!","Commonication Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			if (rlen > 0) {
				// The reply is first searched as text for the device's error strings; only a reply
				// with none of them is parsed as binary.
				str=System.Text.Encoding.Default.GetString(rbuf);
				if (str.IndexOf("unsupported command",StringComparison.InvariantCultureIgnoreCase)!=-1){
					run=0;
					MessageBox.Show("Have an unsupported command (Download Settings) !!","Warning",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				} else if (str.IndexOf("command failed",StringComparison.InvariantCultureIgnoreCase)!=-1){ 
					run=0;
					MessageBox.Show("Command failed(1) (Download Settings) !!","Warning",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				} else if (str.IndexOf("SFS empty",StringComparison.InvariantCultureIgnoreCase)!=-1){ 
					// The return value is 1 when settings were read, 0 on any failure and 2 when
					// the device holds no settings.
					run=2;
					MessageBox.Show("Do not find any settings in device!!","Warning",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				} else {
					//Check length
					if (((rbuf[offset] & 0xFF) << 8 |(rbuf[offset+1] & 0xFF))!=rlen) {
						// Reached when the big-endian length in the first two bytes differs from
						// rlen, e.g. bytes 0x00 0x2A declare 42 bytes.
						run=0;
					    MessageBox.Show("Command failed(2) (Download Settings) !!","Warning",
						          MessageBoxButtons.OK,
						          MessageBoxIcon.Warning);
					} else { //Check CRC
						// XOR of every byte except the last, length bytes included, must equal the
						// last byte; e.g. frame 00 04 05 01 gives 00^04^05 = 01 and passes.
						int GetCRC=0;
						for (int i=0;i<rlen-1;i++){
							GetCRC=GetCRC^rbuf[i];
						}
						if (GetCRC!=rbuf[rlen-1]) {
							run=0;
					        MessageBox.Show("Command failed(3) (Download Settings) !!","Warning",
						          MessageBoxButtons.OK,
						          MessageBoxIcon.Warning);
						}
					}
				}

				if (run==1) {
					//check fw version
					string fw=fw_ver_LB.Text;
					// If the label holds any 'v', its first character is dropped, so "v1.2"
					// becomes "1.2".
					if (fw_ver_LB.Text.IndexOf("v",StringComparison.OrdinalIgnoreCase)>=0) {
					    fw=fw_ver_LB.Text.Substring(1);
					}
					string[] str1=fw.Split(new char[]{'.'});
					// Major times ten plus minor, so "1.2" gives 12; Convert.ToInt32 throws if
					// either part is not a number or the text has no dot.
					int fw_ver=Convert.ToInt32(str1[0])*10+Convert.ToInt32(str1[1]);
					//port info
					offset=0+2;

					// Header byte 3 packs bit 0 Modbus_type, bit 2 Stop_mode, bit 3 Byte_Order,
					// bits 4-5 Output_mode and bits 6-7 the client count minus one; e.g. 0xC5
					// gives type 1, stop mode 1, byte order 0, output mode 0 and 4 connections.
					ModbusPrm.user_paras.Modbus_type=(byte)(rbuf[offset+1] & 0x01);
					ModbusPrm.user_paras.Stop_mode=(byte)((rbuf[offset+1] & 0x04)>>2);
					ModbusPrm.user_paras.Byte_Order=(byte)((rbuf[offset+1] & 0x08)>>3);
					ModbusPrm.user_paras.Output_mode=(byte)((rbuf[offset+1] & 0x30)>>4);
					ModbusPrm.user_paras.TCP_Connect_Num=(byte)(((rbuf[offset+1] & 0xC0)>>6)+1);
					ModbusPrm.user_paras.Modbus_Device_ID=rbuf[offset+2];

					// Two-byte values arrive high byte first.
					ModbusPrm.user_paras.Polling_interval_time=(ushort)((rbuf[offset+3]<<8 & 0xFF00) | rbuf[offset+4] & 0xFF);
					ModbusPrm.user_paras.Timeout_value=(ushort)((rbuf[offset+5]<<8 & 0xFF00) | rbuf[offset+6] & 0xFF);
					ModbusPrm.user_paras.total_module_cnt=rbuf[offset+7];
					// Modbus_type 1 frames carry no client entries, so the count is zeroed and
					// module entries start right after the header.
					if (ModbusPrm.user_paras.Modbus_type==1) {
						ModbusPrm.user_paras.TCP_Connect_Num=0;
					}

					if (ModbusPrm.user_paras.Modbus_type==0) {
						for (int i=0;i<ModbusPrm.user_paras.TCP_Connect_Num;i++) {
							if (fw_ver>=12) {
								// Client entry i starts at 10 + i*8, or 10 + i*6 below firmware 12
								// where the port is not sent; e.g. i = 1 on firmware 12 starts at
								// 18.
								offset=8+i*8+2;
							} else {
								offset=8+i*6+2;
							}
							ModbusPrm.ip[i].addr[0]=rbuf[offset];
							ModbusPrm.ip[i].addr[1]=rbuf[offset+1];
							ModbusPrm.ip[i].addr[2]=rbuf[offset+2];
							ModbusPrm.ip[i].addr[3]=rbuf[offset+3];
							ModbusPrm.ip[i].reconntime=(ushort)((rbuf[offset+4]<<8 & 0xFF00) | rbuf[offset+5] & 0xFF);
							if (fw_ver>=12) {
								ModbusPrm.ip[i].port=(ushort)((rbuf[offset+6]<<8 & 0xFF00) | rbuf[offset+7] & 0xFF);
							}
						}
					}

					for(int i=0;i<ModbusPrm.user_paras.total_module_cnt;i++) {
						if (fw_ver>=12) {
							// Module i starts after the header and all client entries; e.g. 2
							// clients on firmware 12 put module 0 at 10 + 16 = 26 and module 1 at
							// 35.
							offset=8+ModbusPrm.user_paras.TCP_Connect_Num*8+i*9+2;
						} else {
							offset=8+ModbusPrm.user_paras.TCP_Connect_Num*6+i*9+2;
						}

						if (ModbusPrm.user_paras.Modbus_type==0) {
							ModbusPrm.module[i].FC_type=rbuf[offset];
							ModbusPrm.module[i].Device_ID=rbuf[offset+1];
							ModbusPrm.module[i].Start_addr=(ushort)((rbuf[offset+2]<<8 & 0xFF00) | rbuf[offset+3] & 0xFF);
							ModbusPrm.module[i].NO_of_point=(ushort)((rbuf[offset+4]<<8 & 0xFF00) | rbuf[offset+5] & 0xFF);

							// Bytes 6-7 hold a single base address, stored as the output base for
							// FC_type up to 2 and as the input base otherwise.
							if (ModbusPrm.module[i].FC_type <= 2) {
							 ModbusPrm.module[i].Pfn_base_outaddr=(ushort)((rbuf[offset+6]<<8 & 0xFF00) | rbuf[offset+7] & 0xFF);
							} else if (ModbusPrm.module[i].FC_type >= 3) {
							 ModbusPrm.module[i].Pfn_base_inaddr=(ushort)((rbuf[offset+6]<<8 & 0xFF00) | rbuf[offset+7] & 0xFF);
							}
							// Byte 8 packs bit 0 Multiple_Write, bit 1 Change_word_order and bits
							// 2-4 TCP_Idx.
							ModbusPrm.module[i].Multiple_Write=(byte)((int)(rbuf[offset+8]) & 0x01);
							ModbusPrm.module[i].Change_word_order=(byte)(((int)(rbuf[offset+8])>>1) & 0x01);
							ModbusPrm.module[i].TCP_Idx=(byte)(((int)(rbuf[offset+8])>>2) & 0x07);

							// FC_idx has to be assigned before Data_length, which reads it.
							ModbusPrm.module[i].FC_idx=Set_FC_Index(i);
							ModbusPrm.module[i].Data_length=Set_Data_length(i);
						} else if (ModbusPrm.user_paras.Modbus_type==1) {
							// In Modbus_type 1 bytes 2-3 are ignored and Start_addr is forced to
							// 0, Multiple_Write is forced to 0 and TCP_Idx is not read; only
							// FC_type 5-6 (output) and 7-8 (input) set a base address.
							ModbusPrm.module[i].FC_type=rbuf[offset];
							ModbusPrm.module[i].Device_ID=rbuf[offset+1];
							ModbusPrm.module[i].Start_addr=0;
							ModbusPrm.module[i].NO_of_point=(ushort)((rbuf[offset+4]<<8 & 0xFF00) | rbuf[offset+5] & 0xFF);

							if ((ModbusPrm.module[i].FC_type == 5) ||
				                (ModbusPrm.module[i].FC_type == 6)) {
							 ModbusPrm.module[i].Pfn_base_outaddr=(ushort)((rbuf[offset+6]<<8 & 0xFF00) | rbuf[offset+7] & 0xFF);
							} else if ((ModbusPrm.module[i].FC_type == 7) || 
								       (ModbusPrm.module[i].FC_type == 8)) {
							 ModbusPrm.module[i].Pfn_base_inaddr=(ushort)((rbuf[offset+6]<<8 & 0xFF00) | rbuf[offset+7] & 0xFF);
							}
							ModbusPrm.module[i].Multiple_Write=0;
							ModbusPrm.module[i].Change_word_order=(byte)(((int)(rbuf[offset+8])>>1) & 0x01);

							ModbusPrm.module[i].FC_idx=Set_FC_Index(i);
							ModbusPrm.module[i].Data_length=Set_Data_length(i);
						}
					}
				}
			} else run=0;
			// run is 0 when no reply bytes arrived.
			return run;
		}

		/// <summary>
		/// Reads one safe-value group with 0xC00B, mode choosing the same FC_type groups as
		/// Send_SafeValue. The payload is the safe values of the matching modules laid end to end
		/// in module order, so Data_length must already be set by Load_Dev_Settings.
		/// </summary>
		private bool Load_SafeValue(int mode) {
		bool run=true;
		int idx=0;
		int idx1=0;
		int rlen=0;
		string str="";
		byte[] rbuf=new byte[1027];
		int offset=0;

		//recived message
		//GET_SAFE_VALUE
		if (cmd_send_recv(0xC00B, (ushort)mode, null, 0, ref rbuf, ref rlen)==false) {
			MessageBox.Show("Please close this form and wait a moment and try again !!","Commonication Error",
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
			return false;
		}

		// Unlike Load_Dev_Settings, the reply is parsed without first checking that rlen is above
		// zero.
		str=System.Text.Encoding.Default.GetString(rbuf);
		if (str.IndexOf("unsupported command",StringComparison.InvariantCultureIgnoreCase)!=-1){
			run=false;
			MessageBox.Show("Have an unsupported command (Download Settings) !!","Warning",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		} else if (str.IndexOf("command failed",StringComparison.InvariantCultureIgnoreCase)!=-1){ 
			run=false;
			MessageBox.Show("Command failed(1) (Download Settings) !!","Warning",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		} else {
			//Check length
			if (((rbuf[offset] & 0xFF) << 8 |(rbuf[offset+1] & 0xFF))!=rlen) {
				run=false;
					MessageBox.Show("Command failed(2) (Download Settings) !!","Warning",
						      MessageBoxButtons.OK,
						      MessageBoxIcon.Warning);
			} else { //Check CRC
				int GetCRC=0;
				for (idx=0;idx<rlen-1;idx++){
					GetCRC=GetCRC^rbuf[idx];
				}
				if (GetCRC!=rbuf[rlen-1]) {
					run=false;
						MessageBox.Show("Command failed(3) (Download Settings) !!","Warning",
						          MessageBoxButtons.OK,
						          MessageBoxIcon.Warning);
				}
			}

			if (run==true) {
				// The payload lies between the two length bytes and the checksum, rlen-3 bytes
				// long; e.g. rlen 7 leaves 4 bytes, and offset is still 0 so the first module
				// reads from data[0].
				byte[] data=new byte[rlen-3];
				Array.Copy(rbuf, 2, data, 0, rlen-3);
				// Modules outside the mode's group are skipped without moving offset; each
				// matching module first has its first Max_Length bytes cleared, then takes
				// Data_length bytes.
				for (idx=0;idx<ModbusPrm.user_paras.total_module_cnt;idx++){
					switch(mode) {
					case 0:
						if (ModbusPrm.module[idx].FC_type!=1) continue;
						Array.Clear(ModbusPrm.module[idx].safeval, 0 , Max_Length);
						for(idx1=0;idx1<ModbusPrm.module[idx].Data_length;idx1++) {
							ModbusPrm.module[idx].safeval[idx1]=data[offset+idx1];
						}
						offset=offset+ModbusPrm.module[idx].Data_length;break;
					case 1:
						if ((ModbusPrm.module[idx].FC_type!=3) && 
							(ModbusPrm.module[idx].FC_type!=5)) continue;
						Array.Clear(ModbusPrm.module[idx].safeval, 0 , Max_Length);
						for(idx1=0;idx1<ModbusPrm.module[idx].Data_length;idx1++) {
							ModbusPrm.module[idx].safeval[idx1]=data[offset+idx1];
						}
						offset=offset+ModbusPrm.module[idx].Data_length;break;
					case 2:
						if (ModbusPrm.module[idx].FC_type!=2) continue;
						Array.Clear(ModbusPrm.module[idx].safeval, 0 , Max_Length);
						for(idx1=0;idx1<ModbusPrm.module[idx].Data_length;idx1++) {
							ModbusPrm.module[idx].safeval[idx1]=data[offset+idx1];
						}
						offset=offset+ModbusPrm.module[idx].Data_length;break;
					case 3:
						if ((ModbusPrm.module[idx].FC_type!=4) && 
							(ModbusPrm.module[idx].FC_type!=6)) continue;
						Array.Clear(ModbusPrm.module[idx].safeval, 0 , Max_Length);
						for(idx1=0;idx1<ModbusPrm.module[idx].Data_length;idx1++) {
							ModbusPrm.module[idx].safeval[idx1]=data[offset+idx1];
						}
						offset=offset+ModbusPrm.module[idx].Data_length;break;
					}
				}
			}
		}
		return run;
		}
		//
		private bool Send_Dev_Settings (int mode) {
			bool run=true;
			int idx=0;
			byte[] rbuf=new byte[100];
			int rlen=0;
			string str="";
			string fw=fw_ver_LB.Text;
			if (fw_ver_LB.Text.IndexOf("v",StringComparison.OrdinalIgnoreCase)>=0) {
				fw=fw_ver_LB.Text.Substring(1);
			}
			string[] str1=fw.Split(new char[]{'.'});
			int fw_ver=Convert.ToInt32(str1[0])*10+Convert.ToInt32(str1[1]);

			ushort len=(ushort)(ModbusPrm.user_paras.total_module_cnt*9+8+1+2+
				ModbusPrm.user_paras.TCP_Connect_Num*6);
			if (fw_ver>=12) {
				len=(ushort)(ModbusPrm.user_paras.total_module_cnt*9+8+1+2+
				ModbusPrm.user_paras.TCP_Connect_Num*8);
			}
			byte[] cmd_buf=new byte[len];
			int offset=0;

         Set_Settings();
			//add length 
			cmd_buf[0]=(byte)(((len & 0xFF00) >> 8) & 0xFF);
			cmd_buf[1]=(byte)(len & 0xFF);

			//port info
			offset=0+2;
			// Header byte 2 is always sent as 0.
			cmd_buf[offset]=0;
			// For Modbus_type 1 the count is set to 1 so the packed count-minus-one bits encode 0,
			// and after the header it is set to 0 so no client entries are written.
			if (ModbusPrm.user_paras.Modbus_type==1) {
               ModbusPrm.user_paras.TCP_Connect_Num=1;
			}
			// Bit packing mirrors the decoding in Load_Dev_Settings.
			cmd_buf[offset + 1]=(byte)((ModbusPrm.user_paras.Modbus_type & 0x01) | 
				(byte)((ModbusPrm.user_paras.Stop_mode<<2) & 0x04) |
				(byte)((ModbusPrm.user_paras.Byte_Order<<3) & 0x08) |
				(byte)((ModbusPrm.user_paras.Output_mode<<4) & 0x30) |
				(byte)(((ModbusPrm.user_paras.TCP_Connect_Num-1)<<6) & 0xC0));

			cmd_buf[offset + 2]=ModbusPrm.user_paras.Modbus_Device_ID;

			cmd_buf[offset + 3]=(byte)(((ModbusPrm.user_paras.Polling_interval_time & 0xFF00) >> 8) & 0xFF);
			cmd_buf[offset + 4]=(byte)((int)ModbusPrm.user_paras.Polling_interval_time & 0xFF);
			
			cmd_buf[offset + 5]=(byte)(((ModbusPrm.user_paras.Timeout_value & 0xFF00) >> 8) & 0xFF);
			cmd_buf[offset + 6]=(byte)((int)ModbusPrm.user_paras.Timeout_value & 0xFF);

			cmd_buf[offset + 7]=(byte)(ModbusPrm.user_paras.total_module_cnt);

			if (ModbusPrm.user_paras.Modbus_type==1) {
               ModbusPrm.user_paras.TCP_Connect_Num=0;
			}
			//ip & port
            for (int i=0;i<ModbusPrm.user_paras.TCP_Connect_Num;i++) {
				if (fw_ver>=12) {
				offset=8+i*8+2;
				} else {
				offset=8+i*6+2;
				}
				cmd_buf[offset]=ModbusPrm.ip[i].addr[0];
				cmd_buf[offset+1]=ModbusPrm.ip[i].addr[1];
				cmd_buf[offset+2]=ModbusPrm.ip[i].addr[2];
				cmd_buf[offset+3]=ModbusPrm.ip[i].addr[3];
				cmd_buf[offset+4]=(byte)(((ModbusPrm.ip[i].reconntime & 0xFF00) >> 8) & 0xFF);
				cmd_buf[offset+5]=(byte)((int)ModbusPrm.ip[i].reconntime & 0xFF);
				if (fw_ver>=12) {
				cmd_buf[offset+6]=(byte)(((ModbusPrm.ip[i].port & 0xFF00) >> 8) & 0xFF);
				cmd_buf[offset+7]=(byte)((int)ModbusPrm.ip[i].port & 0xFF);
				}
			}
			//module
			for(idx=0;idx<ModbusPrm.user_paras.total_module_cnt;idx++) {
				if (fw_ver>=12) {
					offset=8+ModbusPrm.user_paras.TCP_Connect_Num*8+idx*9+2;
				} else {
					offset=8+ModbusPrm.user_paras.TCP_Connect_Num*6+idx*9+2;
				}
				cmd_buf[offset]=ModbusPrm.module[idx].FC_type;
				cmd_buf[offset+1]=ModbusPrm.module[idx].Device_ID;
				cmd_buf[offset+2]=(byte)(((ModbusPrm.module[idx].Start_addr & 0xFF00) >> 8) & 0xFF);
				cmd_buf[offset+3]=(byte)((int)ModbusPrm.module[idx].Start_addr & 0xFF);
				cmd_buf[offset+4]=(byte)(((ModbusPrm.module[idx].NO_of_point & 0xFF00) >> 8) & 0xFF);
				cmd_buf[offset+5]=(byte)((int)ModbusPrm.module[idx].NO_of_point & 0xFF);
				if (ModbusPrm.user_paras.Modbus_type==0) {
				if (ModbusPrm.module[idx].FC_type <= 2) {
				cmd_buf[offset+6]=(byte)(((ModbusPrm.module[idx].Pfn_base_outaddr & 0xFF00) >> 8) & 0xFF);
			    cmd_buf[offset+7]=(byte)((int)ModbusPrm.module[idx].Pfn_base_outaddr & 0xFF);
				} else if (ModbusPrm.module[idx].FC_type >= 3) {
				cmd_buf[offset+6]=(byte)(((ModbusPrm.module[idx].Pfn_base_inaddr & 0xFF00) >> 8) & 0xFF);
			    cmd_buf[offset+7]=(byte)((int)ModbusPrm.module[idx].Pfn_base_inaddr & 0xFF);
				}
			} else if (ModbusPrm.user_paras.Modbus_type==1) {
				if ((ModbusPrm.module[idx].FC_type == 5) ||
			        (ModbusPrm.module[idx].FC_type == 6)) {
				cmd_buf[offset+6]=(byte)(((ModbusPrm.module[idx].Pfn_base_outaddr & 0xFF00) >> 8) & 0xFF);
			    cmd_buf[offset+7]=(byte)((int)ModbusPrm.module[idx].Pfn_base_outaddr & 0xFF);
				} else if ((ModbusPrm.module[idx].FC_type == 7) ||
					       (ModbusPrm.module[idx].FC_type == 8)) {
				cmd_buf[offset+6]=(byte)(((ModbusPrm.module[idx].Pfn_base_inaddr & 0xFF00) >> 8) & 0xFF);
			    cmd_buf[offset+7]=(byte)((int)ModbusPrm.module[idx].Pfn_base_inaddr & 0xFF);
				}
			}
				// Each flag is masked to its field, so TCP_Idx keeps only its low three bits.
				cmd_buf[offset+8]=(byte)((ModbusPrm.module[idx].Multiple_Write & 0x01) | 
					((ModbusPrm.module[idx].Change_word_order<<1) & 0x02) |
					((ModbusPrm.module[idx].TCP_Idx << 2) & 0x1C));
			}

			//CRC
			for(idx=0;idx<len-1;idx++) {
			  // The last byte starts at 0 in the new array, so XOR-ing every earlier byte into it
			  // leaves the checksum that Load_Dev_Settings and the device check.
			  cmd_buf[len-1]=(byte)(cmd_buf[len-1] ^ cmd_buf[idx]);
			}

			//SET_ALL_SETTING
			if (cmd_send_recv(0xC001, (ushort)mode, cmd_buf, len, ref rbuf, ref rlen)==false) {
				run=false;
				MessageBox.Show("Please close this form and wait a moment and try again !!","Commonication Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			// Success needs the reply text to contain "command ok"; an empty reply or any other
			// text returns false even when the transport call succeeded.
			if (rlen > 0) {
				str=System.Text.Encoding.Default.GetString(rbuf);
				if (str.IndexOf("command ok",StringComparison.InvariantCultureIgnoreCase)!=-1){
					run=true;
				} else {
					run=false;
				}
			} else {
				run=false;
			}

			return run;
		}

		/// <summary>
		/// Sends one safe-value group with 0xC00A. When Stop_mode is not 1 no values are gathered
		/// and the frame is just 3 bytes: 00 03 and checksum 03.
		/// </summary>
		private bool Send_SafeValue(int mode) {
			bool run=true;
			int idx=0;
		byte[] rbuf=new byte[100];
		int rlen=0;
		string str="";

		ushort len=0;

		// sbuf_len grows by Data_length for each module in the chosen group, in module order,
		// matching the layout Load_SafeValue reads.
		byte[] sbuf=new byte[1024];
		int sbuf_len=0;
         if (ModbusPrm.user_paras.Stop_mode==1) {
			for(idx=0;idx<ModbusPrm.user_paras.total_module_cnt;idx++){
				switch(mode){
				case 0:
					if (ModbusPrm.module[idx].FC_type!=1) continue;
					for (int i=0;i<ModbusPrm.module[idx].Data_length;i++) {
					sbuf[sbuf_len+i]=ModbusPrm.module[idx].safeval[i];
					}
					sbuf_len=sbuf_len+ModbusPrm.module[idx].Data_length;;break;
				case 1:
					if ((ModbusPrm.module[idx].FC_type!=3) &&
						(ModbusPrm.module[idx].FC_type!=5)) continue;
					for (int i=0;i<ModbusPrm.module[idx].Data_length;i++) {
					sbuf[sbuf_len+i]=ModbusPrm.module[idx].safeval[i];
					}
					sbuf_len=sbuf_len+ModbusPrm.module[idx].Data_length;break;
				case 2:
					if (ModbusPrm.module[idx].FC_type!=2) continue;
					for (int i=0;i<ModbusPrm.module[idx].Data_length;i++) {
					sbuf[sbuf_len+i]=ModbusPrm.module[idx].safeval[i];
					}
					sbuf_len=sbuf_len+ModbusPrm.module[idx].Data_length;break;
				case 3:
					if ((ModbusPrm.module[idx].FC_type!=4) &&
						(ModbusPrm.module[idx].FC_type!=6)) continue;
					for (int i=0;i<ModbusPrm.module[idx].Data_length;i++) {
					sbuf[sbuf_len+i]=ModbusPrm.module[idx].safeval[i];
					}
					sbuf_len=sbuf_len+ModbusPrm.module[idx].Data_length;break;
				}
			}
		} 

		// Payload plus two length bytes plus one checksum byte.
		len=(ushort)(sbuf_len+3);
		byte[] cmd_buf=new byte[len];

		//add length 
		cmd_buf[0]=(byte)(((len & 0xFF00) >> 8) & 0xFF);
		cmd_buf[1]=(byte)(len & 0xFF);

		Array.Copy(sbuf, 0, cmd_buf, 2, sbuf_len);


		//CRC
		for(idx=0;idx<len-1;idx++) {
			cmd_buf[len-1]=(byte)(cmd_buf[len-1] ^ cmd_buf[idx]);
		}

			//SET_SAFE_VALUE
		if (cmd_send_recv(0xC00A, (ushort)mode, cmd_buf, len, ref rbuf, ref rlen)==false) {
				run=false;
				MessageBox.Show("Please close this form and wait a moment and try again !!","Commonication Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
		}

		// Returns true unless the transport failed or the reply names an error; unlike
		// Send_Dev_Settings, no "command ok" text is required.
		str=System.Text.Encoding.Default.GetString(rbuf);
		if (str.IndexOf("unsupported command",StringComparison.InvariantCultureIgnoreCase)!=-1){
				run=false;
				MessageBox.Show("Have an unsupported command (Upload Settings) !!","Warning",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
		} else if (str.IndexOf("command failed",StringComparison.InvariantCultureIgnoreCase)!=-1){ 
				run=false;
				MessageBox.Show("Command failed_"+mode.ToString()+" (Upload Settings) !!","Warning",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
		}

		  return run;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


	}
}
