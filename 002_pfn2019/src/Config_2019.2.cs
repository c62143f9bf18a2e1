/*
 * Runs a settings and test form for a ten-channel module reached through cmd_send_recv. It lists
 * the settings held in Paras, reads live channel values and diagnostics, and sends a test
 * configuration built from TestParas. Values are read by the manual update button, or by
 * timer1_Tick while the auto-update box is checked. Each reading pass refreshes diagnostics first,
 * which colour the channel boxes and fill Diag_listView, and then decodes the ten values with
 * Paras.Byteorder and Paras.DataFormat. The TEST_ control handlers write their own TestParas field
 * as soon as the user changes it, and TEST_BTN_Click packs those fields into a length-prefixed,
 * XOR-checked 44-byte frame. have_error, plc_status and STOP_AI_AUTO_UPDATE are shared flags that
 * let the timer stop polling after an error.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace pfn2019
{
    public partial class Config_2019 : Form
    {

        /// <summary>
        /// Rebuilds Info_listView as name and value rows. First come the link state from
        /// plc_status, then the module, byte order, data format and filter strings from Paras, then
        /// the two global switches, then three rows for each of channels 0 to 9 (enable, type name,
        /// CJC offset). For every flag, only 0x00 reads as Disable and any other value reads as
        /// Enable. The type name is looked up as AI_type[Paras.AI_GetMode[i]], so each stored mode
        /// must be a valid index into AI_type or the lookup fails.
        /// </summary>
        void ShowListview()
        {
            // The initial item is only a placeholder. Each Items.Add below returns the row it
            // created, and mov then points at that row so SubItems.Add fills its value column.
            ListViewItem mov = new ListViewItem();

            // Clearing first means a repeated call replaces the rows instead of appending a second
            // full set.
            Info_listView.Items.Clear();

            mov = Info_listView.Items.Add("PROFINET Connection");
            // timer1_Tick clears plc_status when have_error is set, so after an error this row
            // reads OFFLINE the next time the list is rebuilt.
            if (plc_status)
            {
                mov.SubItems.Add("ONLINE");
            }
            else
            {
                mov.SubItems.Add("OFFLINE");
            }
            mov = Info_listView.Items.Add("Module Selected");
            mov.SubItems.Add(Paras.str_module);

            mov = Info_listView.Items.Add("Byte Order");
            mov.SubItems.Add(Paras.strByteorder);

            mov = Info_listView.Items.Add("Data Format");
            mov.SubItems.Add(Paras.strDataFormat);

            mov = Info_listView.Items.Add("Filter Selection");
            mov.SubItems.Add(Paras.strFilter);

            mov = Info_listView.Items.Add("CJC Enable(TC)");
            // The check is against zero only, so a flag held as a shifted bit such as 0x08 still
            // shows Enable.
            if (Paras.EN_CJC == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }

            mov = Info_listView.Items.Add("Wire Detection(TC)");
            if (Paras.EN_WIRE == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }


            mov = Info_listView.Items.Add("CH-0 Channel");
            if (Paras.CH_Enabled[0] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-0 TypeCode");
            // The stored mode byte is used directly as an index into AI_type to turn the channel's
            // type code into a display name.
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[0]]);
            mov = Info_listView.Items.Add("CH-0 CJC Offset(TC)(Unit: 0.1°C)");
            // The offset is shown as its raw stored number, and the row label carries the unit, so
            // a stored 25 reads as 2.5 °C.
            mov.SubItems.Add(Paras.CJC_Offset[0].ToString());


            mov = Info_listView.Items.Add("CH-1 Channel");
            if (Paras.CH_Enabled[1] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-1 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[1]]);
            mov = Info_listView.Items.Add("CH-1 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[1].ToString());


            mov = Info_listView.Items.Add("CH-2 Channel");
            if (Paras.CH_Enabled[2] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-2 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[2]]);
            mov = Info_listView.Items.Add("CH-2 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[2].ToString());


            mov = Info_listView.Items.Add("CH-3 Channel");
            if (Paras.CH_Enabled[3] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-3 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[3]]);
            mov = Info_listView.Items.Add("CH-3 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[3].ToString());


            mov = Info_listView.Items.Add("CH-4 Channel");
            if (Paras.CH_Enabled[4] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-4 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[4]]);
            mov = Info_listView.Items.Add("CH-4 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[4].ToString());

            mov = Info_listView.Items.Add("CH-5 Channel");
            if (Paras.CH_Enabled[5] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-5 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[5]]);
            mov = Info_listView.Items.Add("CH-5 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[5].ToString());

            mov = Info_listView.Items.Add("CH-6 Channel");
            if (Paras.CH_Enabled[6] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-6 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[6]]);
            mov = Info_listView.Items.Add("CH-6 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[6].ToString());

            mov = Info_listView.Items.Add("CH-7 Channel");
            if (Paras.CH_Enabled[7] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-7 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[7]]);
            mov = Info_listView.Items.Add("CH-7 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[7].ToString());


            mov = Info_listView.Items.Add("CH-8 Channel");
            if (Paras.CH_Enabled[8] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-8 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[8]]);
            mov = Info_listView.Items.Add("CH-8 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[8].ToString());


            mov = Info_listView.Items.Add("CH-9 Channel");
            if (Paras.CH_Enabled[9] == 0x00)
            {
                mov.SubItems.Add("Disable");
            }
            else
            {
                mov.SubItems.Add("Enable");
            }
            mov = Info_listView.Items.Add("CH-9 TypeCode");
            mov.SubItems.Add(AI_type[Paras.AI_GetMode[9]]);
            mov = Info_listView.Items.Add("CH-9 CJC Offset(TC)(Unit: 0.1°C)");
            mov.SubItems.Add(Paras.CJC_Offset[9].ToString());


        }


        /// <summary>
        /// Reads live values in two requests. 0xB001 returns the CJC temperature as 2 bytes, and
        /// 0xB002 returns ten 16-bit channel readings as 20 bytes. A reply of any other length
        /// leaves the matching text boxes as they were. If either request fails, auto-update is
        /// unchecked, the button is enabled and the method returns early. timer1_Tick also calls
        /// this method with null arguments, which it does not use.
        /// </summary>
        private void updateAI_BTN_Click(object sender, EventArgs e)
        {
            // cmd_send_recv fills len with the reply length, and len is checked before buf is
            // decoded. buf is reused for both requests, so the second reply replaces the first.
            int len = 0;
            byte[] buf = new byte[128];
            Int16[] val = new Int16[10];


            // A manual read greys the button out until the end of this method. With auto-update
            // on, the button is already disabled and stays that way.
            if (AI_update_CHKB.Checked == false)
            {
                updateAI_BTN.Enabled = false;
            }

            // Unchecking auto-update here stops timer1_Tick from polling again, because it only
            // calls this method while the box is checked. The box is unchecked before the message
            // box opens, so ticks handled while that message is up do not start another read.
            if (!cmd_send_recv(0xB001, 0x00, null, 0, ref buf, ref len))
            {
                AI_update_CHKB.Checked = false;
                updateAI_BTN.Enabled = true;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            // The CJC reading is a signed 16-bit value, high byte first, in tenths of a degree.
            // Bytes 0x00 0xFA give 250, shown as "25", and bytes 0x00 0xFD give 253, shown as
            // "25.3"; the "0.#" format drops a zero tenth.
            if (len == 2)
            {
                val[0] = ((short)((short)((buf[0] << 8) & 0xFF00) | (short)(buf[1] & 0xFF)));
                CJC_TB.Text = string.Format("{0:0.#}", val[0] / 10f);
            }


            // This request reuses buf and len, so the checks below see only the 0xB002 reply.
            if (!cmd_send_recv(0xB002, 0x00, null, 0, ref buf, ref len))
            {
                AI_update_CHKB.Checked = false;
                updateAI_BTN.Enabled = true;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Twenty bytes is ten channels of two bytes each; any other length skips both the
            // diagnostic refresh and the value update.
            if (len == 20)
            {
                // Diagnostics are refreshed before the values are written, so each channel box
                // gets its White or Red background from the same pass as its new number.
                updateDiag_BTN_Click(null, null);

                for (int i = 0; i < 10; i++)
                {

                    // The byte order follows Paras.Byteorder, not the TestParas value being
                    // edited. Byteorder 0x00 means low byte first, so bytes 0x34 0x12 give 0x1234
                    // (4660). Any other value reads high byte first, so the same bytes give 0x3412
                    // (13330).
                    if (Paras.Byteorder == 0x00)
                    {
                        val[i] = ((short)((short)((buf[i * 2 + 1] << 8) & 0xFF00) | (short)(buf[i * 2 + 0] & 0xFF)));
                    }
                    else
                    {
                        val[i] = ((short)((short)((buf[i * 2 + 0] << 8) & 0xFF00) | (short)(buf[i * 2 + 1] & 0xFF)));
                    }
                }

                // DataFormat 0x00 shows signed decimal. Any other value shows the raw 16-bit
                // pattern in hex.
                if (Paras.DataFormat == 0x00)
                {
                    CH0_TB.Text = val[0].ToString();
                    CH1_TB.Text = val[1].ToString();
                    CH2_TB.Text = val[2].ToString();
                    CH3_TB.Text = val[3].ToString();
                    CH4_TB.Text = val[4].ToString();
                    CH5_TB.Text = val[5].ToString();
                    CH6_TB.Text = val[6].ToString();
                    CH7_TB.Text = val[7].ToString();
                    CH8_TB.Text = val[8].ToString();
                    CH9_TB.Text = val[9].ToString();
                }
                else
                {
                    // "X4" on a short prints the 16-bit two's-complement pattern, so 4660 appears
                    // as 1234 and -1 appears as FFFF.
                    CH0_TB.Text = val[0].ToString("X4");
                    CH1_TB.Text = val[1].ToString("X4");
                    CH2_TB.Text = val[2].ToString("X4");
                    CH3_TB.Text = val[3].ToString("X4");
                    CH4_TB.Text = val[4].ToString("X4");
                    CH5_TB.Text = val[5].ToString("X4");
                    CH6_TB.Text = val[6].ToString("X4");
                    CH7_TB.Text = val[7].ToString("X4");
                    CH8_TB.Text = val[8].ToString("X4");
                    CH9_TB.Text = val[9].ToString("X4");
                }
            }

            // The button is enabled again only after a manual read. While auto-update is checked,
            // AI_update_CHKB_CheckedChanged controls its state.
            if (AI_update_CHKB.Checked == false)
            {
                updateAI_BTN.Enabled = true;
            }
        }


        /// <summary>
        /// Keeps the manual button usable only while automatic polling is off: checking the box
        /// disables the button, and unchecking it enables the button again.
        /// </summary>
        private void AI_update_CHKB_CheckedChanged(object sender, EventArgs e)
        {
            updateAI_BTN.Enabled = !AI_update_CHKB.Checked;
        }

        /// <summary>
        /// Requests the diagnostic block with 0xAFFB and expects 12 bytes: byte 0 is an error
        /// count, byte 1 a module error flag, and bytes 2 to 11 one status code for each of
        /// channels 0 to 9. Codes 1 to 7 colour the channel box red and add a row naming the
        /// problem, code 0 sets the box white, and any other code leaves colour and list unchanged.
        /// updateAI_BTN_Click also calls this method with null arguments, which it does not use.
        /// </summary>
        private void updateDiag_BTN_Click(object sender, EventArgs e)
        {
            int len = 0;
            byte[] buf = new byte[128];
            // The button stays disabled for the exchange and is enabled again on both the failure
            // return and the normal end.
            updateDiag_BTN.Enabled = false;


            if (!cmd_send_recv(0xAFFB, 0x00, null, 0, ref buf, ref len))
            {
                updateDiag_BTN.Enabled = true;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With any other reply length, the list is not cleared and the channel colours keep
            // their previous state.
            if (len == 12)
            {
                // The count byte is shown as a plain number; the channel rows below are not
                // checked against it.
                Diagcnt_TB.Text = buf[0].ToString();
                ListViewItem mov = new ListViewItem();
                Diag_listView.Items.Clear();

                // Per-channel codes are examined only when the count is nonzero. A zero count
                // paints all ten boxes white without reading bytes 1 to 11.
                if (buf[0] > 0)
                {
                    // Any nonzero module byte adds a single module row; its exact value is not
                    // decoded further.
                    if (buf[1] > 0)
                    {

                        mov = Diag_listView.Items.Add("Module Err");
                        mov.SubItems.Add("Module Selected Error");
                    }

                    // Channel i's code is at buf[i + 2], and the row key is i in decimal. For
                    // example, channel 3 with code 0x07 adds the row "3" with "Wire Break".
                    for (int i = 0; i < 10; i++)
                    {
                        switch (buf[i + 2])
                        {
                            // Code 0 clears red left from an earlier pass but adds no row.
                            case 0x00:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.White;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.White;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.White;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.White;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.White;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.White;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.White;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.White;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.White;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.White;
                                }

                                break;
                            case 0x01:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                // Each error case adds one row made of the channel number and a
                                // message. Cases 0x02 to 0x07 repeat this pattern with their own
                                // text.
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Voltage Over Range");
                                break;
                            case 0x02:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Voltage Under Range");
                                break;
                            case 0x03:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Current Over Range");
                                break;
                            case 0x04:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Current Under Range");
                                break;
                            case 0x05:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Temperature Over Range");
                                break;
                            case 0x06:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Temperature Under Range");
                                break;
                            case 0x07:
                                if (i == 0)
                                {
                                    CH0_TB.BackColor = Color.Red;
                                }
                                else if (i == 1)
                                {
                                    CH1_TB.BackColor = Color.Red;
                                }
                                else if (i == 2)
                                {
                                    CH2_TB.BackColor = Color.Red;
                                }
                                else if (i == 3)
                                {
                                    CH3_TB.BackColor = Color.Red;
                                }
                                else if (i == 4)
                                {
                                    CH4_TB.BackColor = Color.Red;
                                }
                                else if (i == 5)
                                {
                                    CH5_TB.BackColor = Color.Red;
                                }
                                else if (i == 6)
                                {
                                    CH6_TB.BackColor = Color.Red;
                                }
                                else if (i == 7)
                                {
                                    CH7_TB.BackColor = Color.Red;
                                }
                                else if (i == 8)
                                {
                                    CH8_TB.BackColor = Color.Red;
                                }
                                else if (i == 9)
                                {
                                    CH9_TB.BackColor = Color.Red;
                                }
                                mov = Diag_listView.Items.Add(i.ToString());
                                mov.SubItems.Add("Wire Break");
                                break;
                            // Codes above 0x07 leave the box colour from the previous update and
                            // add no row.
                            default:
                                break;
                        }
                    }

                }
                else if (buf[0] == 0)
                {
                    // buf[0] is a byte, so this branch covers every case the first one did not; it
                    // resets all ten boxes without looking at the channel codes.
                    CH0_TB.BackColor = Color.White;
                    CH1_TB.BackColor = Color.White;
                    CH2_TB.BackColor = Color.White;
                    CH3_TB.BackColor = Color.White;
                    CH4_TB.BackColor = Color.White;
                    CH5_TB.BackColor = Color.White;
                    CH6_TB.BackColor = Color.White;
                    CH7_TB.BackColor = Color.White;
                    CH8_TB.BackColor = Color.White;
                    CH9_TB.BackColor = Color.White;

                }


            }

            // This line is reached after a 12-byte reply and after a reply of any other length
            // alike.
            updateDiag_BTN.Enabled = true;
        }

        /// <summary>
        /// Each tick first checks have_error. When it is set, the handler marks the link offline,
        /// unchecks auto-update and sets STOP_AI_AUTO_UPDATE. This handler sets that flag but does
        /// not clear it or have_error, so the same steps repeat on every later tick, and polling
        /// resumes only if other code resets them.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // This runs before the polling check, so a tick that sees the error does not also
            // start a read.
            if (have_error == true)
            {
                plc_status = false;
                AI_update_CHKB.Checked = false;

                //flag to stop ai diag update
                STOP_AI_AUTO_UPDATE = true;
            }

            // Both conditions must hold: the box may be checked again by the user, but no read
            // happens while STOP_AI_AUTO_UPDATE stays true.
            if ((STOP_AI_AUTO_UPDATE == false) && (AI_update_CHKB.Checked))
            {
                updateAI_BTN_Click(null, null);
            }

        }

        /// <summary>
        /// Rebuilds all ten TestParas.CH_Enabled entries from the ten checkboxes every time, as 1
        /// for checked and 0 for unchecked, so the result is the same whichever box raised the
        /// event. TEST_BTN_Click sends these bytes unchanged as the first byte of each channel
        /// block.
        /// </summary>
        private void TEST_CH_EN_CKB_CheckedChanged(object sender, EventArgs e)
        {
            if (TEST_CH0_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[0] = 1;
            }
            else
            {
                TestParas.CH_Enabled[0] = 0;
            }
            if (TEST_CH1_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[1] = 1;
            }
            else
            {
                TestParas.CH_Enabled[1] = 0;
            }
            if (TEST_CH2_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[2] = 1;
            }
            else
            {
                TestParas.CH_Enabled[2] = 0;
            }
            if (TEST_CH3_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[3] = 1;
            }
            else
            {
                TestParas.CH_Enabled[3] = 0;
            }
            if (TEST_CH4_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[4] = 1;
            }
            else
            {
                TestParas.CH_Enabled[4] = 0;
            }
            if (TEST_CH5_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[5] = 1;
            }
            else
            {
                TestParas.CH_Enabled[5] = 0;
            }
            if (TEST_CH6_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[6] = 1;
            }
            else
            {
                TestParas.CH_Enabled[6] = 0;
            }
            if (TEST_CH7_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[7] = 1;
            }
            else
            {
                TestParas.CH_Enabled[7] = 0;
            }
            if (TEST_CH8_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[8] = 1;
            }
            else
            {
                TestParas.CH_Enabled[8] = 0;
            }
            if (TEST_CH9_EN_CKB.Checked)
            {
                TestParas.CH_Enabled[9] = 1;
            }
            else
            {
                TestParas.CH_Enabled[9] = 0;
            }
        }

        /// <summary>
        /// Copies every channel's combo SelectedIndex into TestParas.AI_GetMode. The position of an
        /// item in each list is therefore the mode byte that TEST_BTN_Click sends for that channel.
        /// </summary>
        private void TEST_CH_TYPE_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TestParas.AI_GetMode[0] = (byte)TEST_CH0_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[1] = (byte)TEST_CH1_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[2] = (byte)TEST_CH2_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[3] = (byte)TEST_CH3_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[4] = (byte)TEST_CH4_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[5] = (byte)TEST_CH5_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[6] = (byte)TEST_CH6_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[7] = (byte)TEST_CH7_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[8] = (byte)TEST_CH8_TYPE_CB.SelectedIndex;
            TestParas.AI_GetMode[9] = (byte)TEST_CH9_TYPE_CB.SelectedIndex;
        }

        /// <summary>
        /// Out-of-range text is reset to 0. The KeyPress filter admits only digits, and pasted text
        /// that is not a number within int counts as out of range too.
        /// </summary>
        private void TEST_CH_OFFSET_TB_TextChanged(object sender, EventArgs e)
        {
            int Lowerrange = 0;
            int Higherrange = 0xFFFF;
            int offset;

            // An empty box is accepted without a message, so the user can clear it while typing;
            // the copy below counts it as 0.
            if (TEST_CH0_OFFSET_TB.Text != "")
            {
                // The check allows 0..65535, which matches the two bytes the offset is sent in.
                // The offsets are then copied into TestParas.CJC_Offset below.
                if (!int.TryParse(TEST_CH0_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    // Setting Text raises TextChanged again; the new text "0" is in range, so the
                    // repeated check passes without a second message.
                    TEST_CH0_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }

            if (TEST_CH1_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH1_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH1_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }
            if (TEST_CH2_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH2_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH2_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }

            if (TEST_CH3_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH3_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH3_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }
            if (TEST_CH4_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH4_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH4_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }
            if (TEST_CH5_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH5_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH5_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }
            if (TEST_CH6_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH6_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH6_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }

            if (TEST_CH7_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH7_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH7_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }
            if (TEST_CH8_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH8_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH8_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }
            if (TEST_CH9_OFFSET_TB.Text != "")
            {
                if (!int.TryParse(TEST_CH9_OFFSET_TB.Text, out offset) || (offset < Lowerrange) || (offset > Higherrange))
                {
                    TEST_CH9_OFFSET_TB.Text = Lowerrange.ToString();
                    MessageBox.Show("Range: " + Lowerrange.ToString() + "~" + Higherrange.ToString());
                }
            }

            // The boxes are listed in channel order, so offset_tb[i] feeds CJC_Offset[i].
            TextBox[] offset_tb = { TEST_CH0_OFFSET_TB, TEST_CH1_OFFSET_TB, TEST_CH2_OFFSET_TB, TEST_CH3_OFFSET_TB, TEST_CH4_OFFSET_TB,
                                    TEST_CH5_OFFSET_TB, TEST_CH6_OFFSET_TB, TEST_CH7_OFFSET_TB, TEST_CH8_OFFSET_TB, TEST_CH9_OFFSET_TB };
            for (int i = 0; i < 10; i++)
            {
                // By this point every box is empty or holds an in-range number, so int.Parse never
                // sees text that TryParse rejected. Values above 32767 do not fit a short. In C#'s
                // default unchecked context the cast keeps the low 16 bits, so 40000 is stored as
                // -25536 and is still sent as bytes 0x9C 0x40.
                TestParas.CJC_Offset[i] = (short)(offset_tb[i].Text == "" ? 0 : int.Parse(offset_tb[i].Text));
            }
        }

        /// <summary>
        /// Lets digits and control keys such as Backspace through and swallows every other typed
        /// character. char.IsDigit also accepts non-ASCII decimal digits, which int.TryParse does
        /// not parse, so the TextChanged check resets such input to 0.
        /// </summary>
        private void TEST_CH_OFFSET_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false ; // this will allow the Key
            }
            else
            {
                e.Handled = true ;// this will stop the Key
            }

        }

        /// <summary>
        /// The byte order takes bit 0 of the configuration byte straight from the combo index, so
        /// index 1 gives 0x01.
        /// </summary>
        private void TEST_BYTEORDER_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TestParas.Byteorder = (byte)TEST_BYTEORDER_CB.SelectedIndex;  
        }

        /// <summary>
        /// The data format is shifted into bit 1, so index 1 gives 0x02. TEST_BTN_Click ORs all
        /// these fields into one byte, so each field must stay in its own bit position to be read
        /// back apart.
        /// </summary>
        private void TEST_DATAFORMAT_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TestParas.DataFormat = (byte)(TEST_DATAFORMAT_CB.SelectedIndex << 1);

        }

        /// <summary>
        /// The filter index is shifted left by two, so index 1 gives 0x04.
        /// </summary>
        private void TEST_FILTER_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TestParas.Filter = (byte)(TEST_FILTER_CB.SelectedIndex << 2);
        }

        /// <summary>
        /// CJC enable is shifted into bit 3, so index 1 gives 0x08.
        /// </summary>
        private void TEST_CJC_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TestParas.EN_CJC = (byte)(TEST_CJC_CB.SelectedIndex << 3);
        }

        /// <summary>
        /// Wire detection is shifted into bit 4, so index 1 gives 0x10.
        /// </summary>
        private void TEST_WIRE_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            TestParas.EN_WIRE = (byte)(TEST_WIRE_CB.SelectedIndex << 4);
        }

        /// <summary>
        /// Builds a 44-byte frame from TestParas and sends it with command 0xC001. The frame is two
        /// length bytes, one configuration byte, ten 4-byte channel blocks and a final XOR byte.
        /// Mode_LB is hidden first and shown again only when the reply text contains "command ok",
        /// so after a failed or unrecognised reply it stays hidden.
        /// </summary>
        private void TEST_BTN_Click(object sender, EventArgs e)
        {
            bool success = false;
            byte[] buf = new byte[100];
            int len = 0;

            Mode_LB.Visible = false;

            // 2 length bytes, 1 configuration byte, 10 × 4 channel bytes and 1 checksum byte make
            // 44.
            ushort send_len = 44;
            byte[] send_buf = new byte[send_len];
            int index;

            // The length is written high byte first, so 44 gives 0x00 0x2C. It counts the whole
            // frame, including these two bytes and the checksum.
            send_buf[0] = (byte)((send_len & 0xFF00) >> 8);
            send_buf[1] = (byte)((send_len & 0x00FF));

            index = 2;
            byte val = 0x00;
            // With byte order, format, CJC and wire at index 1 and the filter at index 0, the
            // fields OR to 0x01 | 0x02 | 0x08 | 0x10 = 0x1B.
            val = (byte)(TestParas.Byteorder | TestParas.DataFormat | TestParas.Filter | TestParas.EN_CJC | TestParas.EN_WIRE);
            send_buf[index] = val;

            for (int i = 0; i < 10; i++)
            {

                byte en_ch, mode;
                byte offset_high, offset_low;

                en_ch = TestParas.CH_Enabled[i];
                mode = TestParas.AI_GetMode[i];
                // The offset is sent high byte first, so 300 (0x012C) gives 0x01 then 0x2C.
                offset_high = (byte)((TestParas.CJC_Offset[i] & 0xFF00) >> 8);
                offset_low = (byte)(TestParas.CJC_Offset[i] & 0x00FF);

                // Blocks start right after the configuration byte, at 3 + 4i. Channel 0 fills
                // bytes 3 to 6 and channel 9 fills bytes 39 to 42, leaving byte 43 for the
                // checksum.
                index = 1 + i * 4 + 2;
                send_buf[index] = en_ch;
                send_buf[index + 1] = mode;
                send_buf[index + 2] = offset_high;
                send_buf[index + 3] = offset_low;
            }

            // The checksum byte starts at zero because a new array is zero-filled, then takes the
            // XOR of bytes 0 to 42. XORing all 44 bytes therefore yields 0, and any byte changed
            // after this loop would break that.
            for (int i = 0; i < (send_len - 1); i++)
            {
                send_buf[(send_len - 1)] ^= send_buf[i]; //calculate xor
            }

            // A failed exchange shows the error but does not return; the reply check below still
            // decides whether Mode_LB is shown.
            if (!cmd_send_recv(0xC001, 0x00, send_buf, send_len, ref buf, ref len))
            {
                success = false;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            // len > 0 only means some reply came back; success depends on the text match below.
            if (len > 0)
            {
                // The whole 100-byte buf is decoded with the system default encoding, not just the
                // first len bytes. The match ignores letter case, so "Command OK" also counts.
                if (System.Text.Encoding.Default.GetString(buf).IndexOf("command ok", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            // Mode_LB becomes visible only on a confirmed reply; every other path leaves it hidden
            // from the start of this method.
            if (success == true)
            {
                Mode_LB.Visible = true;
            }

        }

        /// <summary>
        /// The components container is disposed only when disposing is true, that is, on an
        /// explicit Dispose and not during finalization. The base Form then releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
