/*
 * Shows, edits, sends and receives the test data of the command row selected in CmdList_DGV, and
 * also fetches diagnostic codes and saves the communication log. The index of
 * CmdList_DGV.CurrentRow selects both the settings in ModbusPrm.module and the byte buffer
 * CmdTestModule[m].data, and the test handlers change that buffer and then call Set_CmdTest_DGV to
 * repaint CmdTest_DGV from it. Set_CmdTest_DGV(1) must build the grid rows before any call with
 * mode 0, because mode 0 only rewrites values in rows that already exist. get_ADIO_type splits
 * commands into a bit view with one row per byte and a word view with one row per 16-bit value.
 * ModbusPrm.user_paras.Modbus_type together with FC_type decides which commands can be edited and
 * sent. Transfers go through cmd_send_recv with a command number, and replies are judged either by
 * their text or by a length header and XOR checksum.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


namespace PFN_Tool
{
    public partial class AdvancedConfig_7663 : Form
    {

        #region

        /// <summary>
        /// Maps the FC_type of the selected command to 1 for the odd values 1, 3, 5 and 7, and to 2
        /// for the even values 2, 4, 6 and 8. Callers treat 1 as the bit-per-cell byte view and 2
        /// as the hex word view. Any other FC_type returns 0, which matches neither branch in the
        /// callers, so they leave the grid and buffer untouched.
        /// </summary>
        private int get_ADIO_type()
        {
            int type = 0;
            // Needs a current row in CmdList_DGV, since its Index selects the module entry.
            switch (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                    type = 1;
                    break;
                case 2:
                case 4:
                case 6:
                case 8:
                    type = 2;
                    break;
            }

            return type;

        }

        /// <summary>
        /// Repaints CmdTest_DGV from CmdTestModule[m].data for the selected command. With mode 1 it
        /// clears and recreates the rows. With any other mode, such as the 0 passed by the edit and
        /// button handlers, it keeps the existing rows and only rewrites their values and column
        /// states, so the row count must still match the current command. Modbus_type 0 makes
        /// FC_type 1 and 2 writable, Modbus_type 1 makes 5 and 6 writable, and any other
        /// Modbus_type leaves the grid unchanged.
        /// </summary>
        private void Set_CmdTest_DGV(int mode)
        {

            int i = 0;
            int j = 0;
            // One index serves both ModbusPrm.module and CmdTestModule, so the two arrays are kept
            // in the same order as the rows of CmdList_DGV.
            int m = CmdList_DGV.CurrentRow.Index;

            if (ModbusPrm.user_paras.Modbus_type == 0)
            {
                switch (get_ADIO_type())
                {
                    case 1:

                        if (mode == 1)
                        {
                            CmdTest_DGV.Rows.Clear();
                            // Byte view: one grid row per data byte.
                            this.CmdTest_DGV.Rows.Add((int)ModbusPrm.module[m].Data_length);
                        }

                        // The eight bit columns are shown but read-only, so a bit can only be
                        // changed by the double-click handler, which flips it in the buffer and
                        // repaints.
                        this.CmdTest_0.Visible = true;
                        this.CmdTest_1.Visible = true;
                        this.CmdTest_2.Visible = true;
                        this.CmdTest_3.Visible = true;
                        this.CmdTest_4.Visible = true;
                        this.CmdTest_5.Visible = true;
                        this.CmdTest_6.Visible = true;
                        this.CmdTest_7.Visible = true;

                        this.CmdTest_0.ReadOnly = true;
                        this.CmdTest_1.ReadOnly = true;
                        this.CmdTest_2.ReadOnly = true;
                        this.CmdTest_3.ReadOnly = true;
                        this.CmdTest_4.ReadOnly = true;
                        this.CmdTest_5.ReadOnly = true;
                        this.CmdTest_6.ReadOnly = true;
                        this.CmdTest_7.ReadOnly = true;

                        // The value column of a byte row takes at most two hex digits, so any text
                        // the key filter lets through fits in one byte when CellEndEdit parses it.
                        CmdTest_Val.MaxInputLength = 2;

                        // Writable commands enable the all-high, all-low and send buttons and the
                        // value column. The other branch locks all four, so read-only data can
                        // only change through a receive.
                        if (ModbusPrm.module[m].FC_type <= 2)
                        {
                            Mtest_AL_BTN.Enabled = true;
                            Mtest_AH_BTN.Enabled = true;
                            Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[m].FC_type >= 3)
                        {
                            Mtest_AL_BTN.Enabled = false;
                            Mtest_AH_BTN.Enabled = false;
                            Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }

                        // Bits are laid out most significant first: column j shows bit 7 - j. For
                        // example, byte 0xA5 (10100101) fills columns 0 to 7 with 1,0,1,0,0,1,0,1.
                        for (i = 0; i < ModbusPrm.module[m].Data_length; i++)
                        {
                            // A byte is full when (i + 1) * 8 is no more than NO_of_point.
                            // Otherwise only its low NO_of_point % 8 bits are real. With 12 points
                            // and 2 bytes, row 0 is full. In row 1, 12 % 8 = 4, so columns 4 to 7
                            // show bits 3 to 0, and columns 0 to 3 become gray "N/A". If
                            // NO_of_point % 8 is 0, every cell of such a row is "N/A".
                            if ((i + 1) * 8 <= ModbusPrm.module[m].NO_of_point)
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    CmdTest_DGV.Rows[i].Cells[j].Value = (((CmdTestModule[m].data[i] >> (8 - j - 1)) & 1) == 1) ? "1" : "0";
                                    if (ModbusPrm.module[m].FC_type <= 2)
                                    {
                                        // The tooltip is only added to writable commands, matching
                                        // the ones the double-click handler accepts.
                                        CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }
                            else
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    if (((8 - j - 1) < (ModbusPrm.module[m].NO_of_point % 8)))
                                    {
                                        CmdTest_DGV.Rows[i].Cells[j].Value = (((CmdTestModule[m].data[i] >> (8 - j - 1)) & 1) == 1) ? "1" : "0";
                                    }
                                    else
                                    {
                                        // The "N/A" text also keeps these cells out of the
                                        // double-click toggle, which only acts on "1" or "0".
                                        CmdTest_DGV.Rows[i].Cells[j].Value = "N/A";
                                        CmdTest_DGV.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                    }
                                    if (ModbusPrm.module[m].FC_type <= 2)
                                    {
                                        CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }

                            CmdTest_DGV.Rows[i].HeaderCell.Value = "Byte " + (i + 1).ToString();
                            // The last column holds the whole byte as two uppercase hex digits,
                            // e.g. 0xA5 gives "A5". Its index is taken from the cell count of the
                            // grid's current row.
                            CmdTest_DGV.Rows[i].Cells[CmdTest_DGV.CurrentRow.Cells.Count - 1].Value = CmdTestModule[m].data[i].ToString("X2");
                        }
                        break;

                    case 2:

                        if (mode == 1)
                        {
                            CmdTest_DGV.Rows.Clear();
                            // Word view: each pair of bytes forms one row, so there are
                            // Data_length / 2 rows.
                            this.CmdTest_DGV.Rows.Add(ModbusPrm.module[m].Data_length / 2);
                        }

                        // The bit columns are hidden, and the value column takes up to four hex
                        // digits, which always fit in the ushort parsed by CellEndEdit.
                        this.CmdTest_0.Visible = false;
                        this.CmdTest_1.Visible = false;
                        this.CmdTest_2.Visible = false;
                        this.CmdTest_3.Visible = false;
                        this.CmdTest_4.Visible = false;
                        this.CmdTest_5.Visible = false;
                        this.CmdTest_6.Visible = false;
                        this.CmdTest_7.Visible = false;
                        CmdTest_Val.MaxInputLength = 4;
                        if (ModbusPrm.module[m].FC_type <= 2)
                        {
                            Mtest_AL_BTN.Enabled = true;
                            Mtest_AH_BTN.Enabled = true;
                            Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[m].FC_type >= 3)
                        {
                            Mtest_AL_BTN.Enabled = false;
                            Mtest_AH_BTN.Enabled = false;
                            Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }

                        ushort val = 0;
                        for (i = 0; i < ModbusPrm.module[m].Data_length; i = i + 2)
                        {
                            // Words are big-endian: data[i] is the high byte and data[i + 1] the
                            // low byte. Bytes 0x12 and 0x34 give 0x1234, shown as "1234" in row i
                            // / 2.
                            val = (ushort)((((ushort)CmdTestModule[m].data[i]) << 8) & 0xFF00 | (((ushort)CmdTestModule[m].data[i + 1]) & 0x00FF));
                            // The value column is located as the last cell of row 0.
                            CmdTest_DGV.Rows[i / 2].Cells[CmdTest_DGV.Rows[0].Cells.Count - 1].Value = (val.ToString("X4"));
                            CmdTest_DGV.Rows[i / 2].HeaderCell.Value = "Word " + (i / 2 + 1).ToString();
                        }
                        break;

                }

            }
            else if (ModbusPrm.user_paras.Modbus_type == 1)
            {

                // Same two layouts as Modbus_type 0, but here FC_type 5 (bits) and 6 (words) are
                // writable, while 7 and 8 are read-only. For FC_type 1 to 4, neither branch sets
                // the buttons, so they keep whatever state they had.
                switch (get_ADIO_type())
                {
                    case 1:
                        if (mode == 1)
                        {
                            CmdTest_DGV.Rows.Clear();
                            this.CmdTest_DGV.Rows.Add((int)ModbusPrm.module[m].Data_length);
                        }

                        this.CmdTest_0.Visible = true;
                        this.CmdTest_1.Visible = true;
                        this.CmdTest_2.Visible = true;
                        this.CmdTest_3.Visible = true;
                        this.CmdTest_4.Visible = true;
                        this.CmdTest_5.Visible = true;
                        this.CmdTest_6.Visible = true;
                        this.CmdTest_7.Visible = true;

                        this.CmdTest_0.ReadOnly = true;
                        this.CmdTest_1.ReadOnly = true;
                        this.CmdTest_2.ReadOnly = true;
                        this.CmdTest_3.ReadOnly = true;
                        this.CmdTest_4.ReadOnly = true;
                        this.CmdTest_5.ReadOnly = true;
                        this.CmdTest_6.ReadOnly = true;
                        this.CmdTest_7.ReadOnly = true;

                        CmdTest_Val.MaxInputLength = 2;

                        if (ModbusPrm.module[m].FC_type == 5 || ModbusPrm.module[m].FC_type == 6)
                        {
                            Mtest_AL_BTN.Enabled = true;
                            Mtest_AH_BTN.Enabled = true;
                            Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[m].FC_type == 7 || ModbusPrm.module[m].FC_type == 8)
                        {
                            Mtest_AL_BTN.Enabled = false;
                            Mtest_AH_BTN.Enabled = false;
                            Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }

                        for (i = 0; i < ModbusPrm.module[m].Data_length; i++)
                        {
                            if ((i + 1) * 8 <= ModbusPrm.module[m].NO_of_point)
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    CmdTest_DGV.Rows[i].Cells[j].Value = (((CmdTestModule[m].data[i] >> (8 - j - 1)) & 1) == 1) ? "1" : "0";
                                    // Only FC_type 5 gets the toggle hint, since it is the only
                                    // bit-view command writable under this Modbus_type.
                                    if (ModbusPrm.module[m].FC_type == 5)
                                    {
                                        CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }
                            else
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    if (((8 - j - 1) < (ModbusPrm.module[m].NO_of_point % 8)))
                                    {
                                        CmdTest_DGV.Rows[i].Cells[j].Value = (((CmdTestModule[m].data[i] >> (8 - j - 1)) & 1) == 1) ? "1" : "0";
                                    }
                                    else
                                    {
                                        CmdTest_DGV.Rows[i].Cells[j].Value = "N/A";
                                        CmdTest_DGV.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                    }
                                    if (ModbusPrm.module[m].FC_type == 5)
                                    {
                                        CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }

                            CmdTest_DGV.Rows[i].HeaderCell.Value = "Byte " + (i + 1).ToString();
                            CmdTest_DGV.Rows[i].Cells[CmdTest_DGV.CurrentRow.Cells.Count - 1].Value = CmdTestModule[m].data[i].ToString("X2");
                        }
                        break;

                    case 2:
                        if (mode == 1)
                        {
                            CmdTest_DGV.Rows.Clear();
                            this.CmdTest_DGV.Rows.Add(ModbusPrm.module[m].Data_length / 2);

                        }

                        this.CmdTest_0.Visible = false;
                        this.CmdTest_1.Visible = false;
                        this.CmdTest_2.Visible = false;
                        this.CmdTest_3.Visible = false;
                        this.CmdTest_4.Visible = false;
                        this.CmdTest_5.Visible = false;
                        this.CmdTest_6.Visible = false;
                        this.CmdTest_7.Visible = false;

                        CmdTest_Val.MaxInputLength = 4;

                        if (ModbusPrm.module[m].FC_type == 5 || ModbusPrm.module[m].FC_type == 6)
                        {
                            Mtest_AL_BTN.Enabled = true;
                            Mtest_AH_BTN.Enabled = true;
                            Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[m].FC_type == 7 || ModbusPrm.module[m].FC_type == 8)
                        {
                            Mtest_AL_BTN.Enabled = false;
                            Mtest_AH_BTN.Enabled = false;
                            Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }

                        ushort val = 0;
                        for (i = 0; i < ModbusPrm.module[m].Data_length; i = i + 2)
                        {
                            val = (ushort)((((ushort)CmdTestModule[m].data[i]) << 8) & 0xFF00 | (((ushort)CmdTestModule[m].data[i + 1]) & 0x00FF));
                            // Here the value column is addressed directly as index 8, the column
                            // after the eight bit columns.
                            CmdTest_DGV.Rows[i / 2].Cells[8].Value = (val.ToString("X4"));
                            CmdTest_DGV.Rows[i / 2].HeaderCell.Value = "Word " + (i / 2 + 1).ToString();
                        }
                        break;

                }

            }
        }

        /// <summary>
        /// Toggles one bit of a writable byte-view command. The cell text decides the direction:
        /// "1" subtracts 2^(7 - column) and "0" adds it. For example, double-clicking column 2 of
        /// byte 0x00 adds 32 and gives 0x20. The grid is then repainted with mode 0, so the row's
        /// hex value follows.
        /// </summary>
        private void CmdTest_DGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (get_ADIO_type() == 1)
            {
                // RowIndex and ColumnIndex are -1 for header cells, and columns above 7 are the
                // value column, so only bit cells toggle.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex <= 7)
                {
                    if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 1 || ModbusPrm.user_paras.Modbus_type == 1 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 5)
                    {

                        if (CmdTest_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "1")
                        {
                            CmdTestModule[CmdList_DGV.CurrentRow.Index].data[e.RowIndex] -= (byte)Math.Pow(2, (8 - e.ColumnIndex - 1));
                        }
                        else if (CmdTest_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "0")
                        {
                            CmdTestModule[CmdList_DGV.CurrentRow.Index].data[e.RowIndex] += (byte)Math.Pow(2, (8 - e.ColumnIndex - 1));
                        }

                        Set_CmdTest_DGV(0);

                    }
                }

            }

        }

        /// <summary>
        /// Stores a typed hex value from the value column into the buffer. An empty cell disables
        /// sending and stops before anything is parsed. Byte-view cells are masked and repainted.
        /// Word-view cells are split into two buffer bytes, and only the edited cell is
        /// reformatted, because nothing else on the row depends on it.
        /// </summary>
        private void CmdTest_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView dgv = (DataGridView)sender;

            if (dgv.CurrentCell.Value == null)
            {
                Mtest_Send_BTN.Enabled = false;
                MessageBox.Show("Can not Empty !!");
                return;
            }
            else
            {
                Mtest_Send_BTN.Enabled = true;
            }

            if (get_ADIO_type() == 1)
            {
                if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 1 || ModbusPrm.user_paras.Modbus_type == 1 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 5)
                {
                    // Parses as base 16. The key filter and the two-character limit keep normal
                    // typed input to valid hex that fits in a byte.
                    byte tdata = Convert.ToByte(dgv.CurrentCell.Value.ToString(), 16);
                    // On the last row, bits above NO_of_point are cleared. With 12 points over 2
                    // bytes, the mask is 2^(12 - 8) - 1 = 0x0F, so typing "FF" stores 0x0F. With
                    // 16 points over 2 bytes, the mask is 2^8 - 1 = 0xFF, so nothing is cleared.
                    if (e.RowIndex == (CmdTest_DGV.Rows.Count - 1))
                    {
                        byte mask = (byte)(Math.Pow(2, (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].NO_of_point - (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length - 1) * 8)) - 1);
                        tdata &= mask;
                    }
                    CmdTestModule[CmdList_DGV.CurrentRow.Index].data[e.RowIndex] = tdata;
                    // Writes the value back in canonical form, e.g. "a" becomes "0A".
                    dgv.CurrentCell.Value = tdata.ToString("X2");

                    // Repainting with mode 0 refreshes the bit cells so they match the new byte.
                    Set_CmdTest_DGV(0);

                }
            }
            else if (get_ADIO_type() == 2)
            {
                if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 2 || ModbusPrm.user_paras.Modbus_type == 1 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 6)
                {
                    // The high byte goes to data[2r] and the low byte to data[2r + 1]. Typing
                    // "1234" on row 1 stores 0x12 in data[2] and 0x34 in data[3].
                    ushort tdata_word = Convert.ToUInt16(dgv.CurrentCell.Value.ToString(), 16);
                    CmdTestModule[CmdList_DGV.CurrentRow.Index].data[e.RowIndex * 2] = (byte)((tdata_word & 0xff00) >> 8);
                    CmdTestModule[CmdList_DGV.CurrentRow.Index].data[e.RowIndex * 2 + 1] = (byte)(tdata_word & 0x00ff);

                    dgv.CurrentCell.Value = tdata_word.ToString("X4");

                }
            }
        }

        /// <summary>
        /// Attaches the hex key filter to the text box the grid reuses for editing, but only while
        /// a cell of the CmdTest_Val column is being edited. Other columns lose the filter because
        /// of the removal step.
        /// </summary>
        private void CmdTest_DGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (get_ADIO_type() == 1 || get_ADIO_type() == 2)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    DataGridView dgv = (DataGridView)sender;

                    // Remove an existing event-handler, if present, to avoid  
                    // adding multiple handlers when the editing control is reused.  
                    (e.Control as DataGridViewTextBoxEditingControl).KeyPress -=
                        new KeyPressEventHandler(CmdTest_Val_TextBox_KeyPress);

                    // Add the event handler.   
                    if (dgv.CurrentCell.OwningColumn.Name == "CmdTest_Val")
                    {

                        (e.Control as DataGridViewTextBoxEditingControl).KeyPress +=
                            new KeyPressEventHandler(CmdTest_Val_TextBox_KeyPress);

                    }

                }
            }
        }
        /// <summary>
        /// Lets through digits, control keys such as Backspace, and the hex letters A to F in
        /// either case. Setting Handled to true drops every other key before it reaches the text
        /// box.
        /// </summary>
        private void CmdTest_Val_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsLetter(e.KeyChar))
            {
                if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
                {
                    e.Handled = false;
                }
                else if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Sets every point of a writable command high. In the byte view, full bytes become 0xFF. A
        /// partial last byte gets 2^(NO_of_point % 8) - 1, e.g. 12 points give 0x0F, so unused bits
        /// stay clear. In the word view, every byte becomes 0xFF, so each word reads FFFF. The grid
        /// is repainted with mode 0.
        /// </summary>
        private void Mtest_AH_BTN_Click(object sender, EventArgs e)
        {
            int i;


            if (get_ADIO_type() == 1)
            {
                if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 1 || ModbusPrm.user_paras.Modbus_type == 1 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 5)
                {
                    for (i = 0; i < ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length; i++)
                    {
                        if ((i + 1) * 8 <= ModbusPrm.module[CmdList_DGV.CurrentRow.Index].NO_of_point)
                        {
                            CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = 0xff;
                        }
                        else
                        {
                            CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = (byte)(Math.Pow(2, (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].NO_of_point % 8)) - 1);
                        }
                    }
                }
            }
            else if (get_ADIO_type() == 2)
            {
                if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 2 || ModbusPrm.user_paras.Modbus_type == 1 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 6)
                {
                    for (i = 0; i < ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length; i++)
                    {
                        CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = 0xff;
                    }
                }
            }


            Set_CmdTest_DGV(0);



        }

        /// <summary>
        /// Clears every data byte for writable commands in both views. The condition lists the
        /// writable FC_type values for both Modbus_type values in one test, then the grid is
        /// repainted.
        /// </summary>
        private void Mtest_AL_BTN_Click(object sender, EventArgs e)
        {

            int i;

            if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type <= 2 || ModbusPrm.user_paras.Modbus_type == 1 && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 5 || ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 6))
            {
                for (i = 0; i < ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length; i++)
                {
                    CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = (byte)0;
                }
            }


            Set_CmdTest_DGV(0);

        }

        /// <summary>
        /// Disables tabControl1 while the command is sent, so the user cannot switch tabs
        /// mid-transfer. Both the failure path and the success path enable it again.
        /// </summary>
        private void Mtest_Send_BTN_Click(object sender, EventArgs e)
        {

            this.tabControl1.Enabled = false;

            if (!Mtest_Send_Cmd_Data())
            {
                MessageBox.Show("Send Modbus Command Failed(2) !!", "Modbus Test", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Mtest_Send_BTN.Enabled = true;
                this.tabControl1.Enabled = true;
                return;
            }

            MessageBox.Show("Send Modbus Command OK. ", "Modbus Test", MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.tabControl1.Enabled = true;

        }

        /// <summary>
        /// Builds and sends a test frame: size high, size low, Pfn_base_outaddr high,
        /// Pfn_base_outaddr low, the data bytes for writable commands, then one XOR checksum byte.
        /// Read-only commands send only the 5-byte header-plus-checksum frame, with dummy_test set
        /// to 1. For example, 2 data bytes 0x12 0x34 at out address 0x0010 give size 7 and the
        /// frame 00 07 00 10 12 34 31, since the XOR of the first six bytes is 0x31.
        /// </summary>
        private bool Mtest_Send_Cmd_Data()
        {
            bool state = true;
            // Reply buffer of 100 bytes, filled by cmd_send_recv, which also sets recvSize.
            byte[] recvData = new byte[100];
            int recvSize = 0;

            ushort data_size = 0;
            int m = CmdList_DGV.CurrentRow.Index;
            ushort dummy_test = 0;

            if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type <= 2 || ModbusPrm.user_paras.Modbus_type == 1 && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 5 || ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 6))
            {
                dummy_test = 0;
                data_size = (ushort)(ModbusPrm.module[m].Data_length + 5);
            }
            else if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type >= 3 || ModbusPrm.user_paras.Modbus_type == 1 && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 7 || ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 8))
            {
                dummy_test = 1;
                data_size = 5;
            }

            byte[] pdu = new byte[data_size];
            pdu[0] = (byte)((data_size & 0xff00) >> 8);
            pdu[1] = (byte)(data_size & 0x00ff);
            pdu[2] = (byte)((ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Pfn_base_outaddr & 0xff00) >> 8);
            pdu[3] = (byte)(ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Pfn_base_outaddr & 0x00ff);

            if (dummy_test == 0)
            {
                for (int i = 0; i < ModbusPrm.module[m].Data_length; i++)
                {
                    pdu[4 + i] = CmdTestModule[m].data[i];
                }
            }

            // pdu is freshly allocated, so its last byte starts at 0. XOR-ing every earlier byte
            // into it leaves exactly their combined XOR there.
            for (int i = 0; i < (data_size - 1); i++)
            {
                pdu[(data_size - 1)] ^= pdu[i];
            }

            // ModbusTestErrCnt is incremented on each failed transfer.
            if (!cmd_send_recv(0xC003, dummy_test, pdu, data_size, ref recvData, ref recvSize))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                state = false;
                ModbusTestErrCnt++;

            }

            // When any reply bytes came back, the text check alone decides the result. The reply
            // counts as success if the decoded buffer contains "command ok" in any case and at any
            // position, even after a failed call had set state to false.
            if (recvSize > 0)
            {
                if (Encoding.Default.GetString(recvData).IndexOf("command ok", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    state = true;
                }
                else
                {
                    state = false;
                }
            }

            return state;

        }

        /// <summary>
        /// Reads the current data of a read-only command with a request that carries no payload.
        /// The reply must start with a big-endian length equal to recvSize and end with the XOR of
        /// all earlier bytes. If it passes, Data_length bytes starting at offset 2 +
        /// Pfn_base_inaddr are copied into the buffer and the grid is repainted.
        /// </summary>
        private bool Mtest_Recv_Cmd_Data()
        {
            bool state = true;
            byte[] recvData = new byte[1024];
            int recvSize = 0;

            if (ModbusPrm.user_paras.Modbus_type == 0 && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type >= 3 || ModbusPrm.user_paras.Modbus_type == 1 && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 7 || ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 8))
            {
                if (!cmd_send_recv(0xC004, 0, null, 0, ref recvData, ref recvSize))
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    state = false;
                    ModbusTestErrCnt++;
                }

                if (recvSize > 0)
                {
                    // The checks below only ever clear state, so a failed call with a partial
                    // reply stays false and nothing is copied.
                    if ((ushort)((((ushort)recvData[0]) << 8) & 0xFF00 | (((ushort)recvData[1]) & 0x00FF)) != recvSize)
                    {
                        state = false;
                    }
                    else
                    {
                        int m, i;
                        byte temp;

                        m = 0;
                        // The XOR checksum covers every byte except the last. For example, with
                        // recvSize 4 the reply 00 04 AB and a final byte of 0xAF passes, because
                        // 0x00 ^ 0x04 ^ 0xAB = 0xAF.
                        for (i = 0; i < (recvSize - 1); i++)
                        {
                            m ^= recvData[i];
                        }
                        temp = (byte)m;
                        if (temp != recvData[recvSize - 1])
                        {
                            state = false;
                        }
                    }
                    if (state)
                    {
                        int m = CmdList_DGV.CurrentRow.Index;
                        for (int i = 0; i < ModbusPrm.module[m].Data_length; i++)
                        {
                            // The 2 skips the length header. With Pfn_base_inaddr 3, copying
                            // starts at recvData[5].
                            CmdTestModule[m].data[i] = recvData[2 + ModbusPrm.module[m].Pfn_base_inaddr + i];
                        }

                        Set_CmdTest_DGV(0);
                    }
                }
            }

            return state;
        }

        /// <summary>
        /// Sends the stop command with no payload and ignores the reply. Only a failed call
        /// produces a message.
        /// </summary>
        private void Mtest_StopTest()
        {
            int recvsize = 0;
            byte[] recvData = new byte[100];

            if (!cmd_send_recv(0xC005, 0, null, 0, ref recvData, ref recvsize))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Fetches diagnostic entries as byte pairs: a module number and an error code that indexes
        /// Err_text. For example, the pair 03 0B lists "0x03  0x0B", "Module 3 Error", "Device
        /// Failed to Respond". A single reply byte of 1 means there are no entries, so the list is
        /// cleared and the count set to 0. Any other reply size updates nothing, and the button is
        /// re-enabled.
        /// </summary>
        private void updateDiag_BTN_Click(object sender, EventArgs e)
        {
            int i = 0;
            int recvsize = 0;
            byte[] recvData = new byte[Max_Module * 2];
            // Index 0 is empty and the table has 16 entries, so error codes 0 to 15 have text.
            string[] Err_text = { "",
                                  "Illegal Function",
                                  "Illegal Data Address",
                                  "Illegal Data Value",
                                  "Slave Device Failure",
                                  "Acknowledge",
                                  "Slave Device Busy",
                                  "Negative Acknowledge",
                                  "Memory Parity Error",
                                  "Modbus Not Defined Error",
                                  "Gateway Path Unavailable",
                                  "Device Failed to Respond",
                                  "Response Message Timeout",
                                  "Connection Error",
                                  "Exceed Max. Data Length 255 bytes",
                                  "Loss PROFINET Output Data"
                                 };

            updateDiag_BTN.Enabled = false;

            if (!cmd_send_recv(0xAFFB, 0, null, 0, ref recvData, ref recvsize))
            {
                updateDiag_BTN.Enabled = true;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An even size is read as whole pairs, so the entry count is recvsize / 2.
            if (recvsize > 0 && recvsize % 2 == 0)
            {
                Diagcnt_TB.Text = (recvsize / 2).ToString();
                ListViewItem item = new ListViewItem();
                Diag_listView.Items.Clear();
                for (i = 0; i < recvsize; i = i + 2)
                {
                    string id = "0x" + recvData[i].ToString("X2") + "  0x" + recvData[i + 1].ToString("X2");
                    item = Diag_listView.Items.Add(id);
                    // Numbers up to Max_Module name a module, and anything larger is labeled as a
                    // data error.
                    string n = (recvData[i] <= Max_Module) ? "Module " + recvData[i].ToString() + " Error" : "Data Error";
                    item.SubItems.Add(n);
                    item.SubItems.Add(Err_text[recvData[i + 1]]);
                }
                MessageBox.Show("Update Diagbistic Msg. OK !!", "Diagbistic Msg.", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else if (recvsize == 1 && recvData[0] == 1)
            {
                Diagcnt_TB.Text = "0";
                Diag_listView.Items.Clear();
                MessageBox.Show("Update Diagbistic Msg. OK !!", "Diagbistic Msg.", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            updateDiag_BTN.Enabled = true;

        }

        /// <summary>
        /// Resets Logfile to a single column-header line, padded to line up with the rows, before
        /// get_log_info runs. Both log buttons stay disabled for the duration of that call.
        /// </summary>
        private void updateLog_BTN_Click(object sender, EventArgs e)
        {
            Logfile = "#".PadRight(5) + "Timestamp(ms)".PadRight(20) + "Type".PadRight(10) + "Tx/Rx".PadRight(10) + "Frame\r\n\r\n";
            updateLog_BTN.Enabled = false;
            saveLog_BTN.Enabled = false;
            get_log_info();
            updateLog_BTN.Enabled = true;
            saveLog_BTN.Enabled = true;
        }

        private void saveLog_BTN_Click(object sender, EventArgs e)
        {

            // The file name combines type_LB's text with a month-day-hour-minute stamp.
            // FileMode.Create overwrites a log saved earlier in the same minute.
            string logName = type_LB.Text + "_CommLog_" + DateTime.Now.ToString("MMddHHmm") + ".txt";
            // SpecialFolder.Personal is the user's documents folder.
            string My_documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathString = Path.Combine(My_documents, logName);

            StreamWriter log_file = new StreamWriter(new FileStream(pathString, System.IO.FileMode.Create, System.IO.FileAccess.Write));
            log_file.Write(Logfile);
            log_file.Close();

            // Explorer's /select switch opens the folder with the new file highlighted.
            string filePath = "C:\\Windows\\explorer.exe";
            string argument = @"/select, " + pathString;
            try
            {
                Process.Start(filePath, argument);
            }
            catch (Win32Exception)
            {
                // no Windows shell here (Mono): the file is saved
            }

            // Starting the .txt path itself asks the operating system to open the saved log.
            Process SaveOpen = new Process();
            SaveOpen.StartInfo.FileName = pathString;
            try
            {
                SaveOpen.Start();
            }
            catch (Win32Exception)
            {
                // no Windows shell here (Mono): the file is saved
            }
        }


    }
}
