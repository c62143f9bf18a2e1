/*
 * Connects over TCP to a digital I/O device, reads its type, its firmware string and four bytes of
 * power-on and safe values, and lets the user edit and write those back, test outputs and watch
 * polled inputs. Every exchange goes through cmd_send_recv, and the getters and click handlers
 * only check and interpret its reply. devtype selects layouts and bit counts, do_data_len sets the
 * bytes per value, and sfs_parameter and tDO_data hold the edited bits. Lamp buttons and hex text
 * boxes stay in step through TextChanged, which parses the text back into those fields and redraws
 * the lamps. Connect reads firmware, then type, then values, before it enables any controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using System.Resources;

using pfndio.Properties;


namespace pfndio
{
    public partial class Config_DIO : Form
    {
        /// <summary>
        /// Opened by CONN_BTN_Click and then switched to non-blocking. sock_send and sock_recv use
        /// it directly, so a command issued while it is null or closed fails through their catch
        /// blocks.
        /// </summary>
        public Socket dev_sock;// socket to the device

        /// <summary>
        /// Window title text. It is rebuilt on connect to include the device type and the firmware
        /// string.
        /// </summary>
        private string FileVersion = "";

        /// <summary>
        /// Address text that CONN_BTN_Click last took from CONNIP_TB. Only that handler uses it.
        /// </summary>
        private string IPaddr = "";

        /// <summary>
        /// Exact reply string of command 0xA001. Every per-type switch compares it with its case
        /// labels, so a reply with any extra character falls to the default branches. An empty
        /// string means no device.
        /// </summary>
        private string devtype = "";
        /// <summary>
        /// Exact reply string of command 0xA002. check_fw_ver compares it with "V1.0".
        /// </summary>
        private string devfw = "";
        /// <summary>
        /// Gates input polling in timer1_Tick. It is set on connect according to type, and
        /// test_DO_BTN_Click clears or restores it around a DO test write.
        /// </summary>
        private bool Get_DI_Start = false;
        /// <summary>
        /// Last value read by Get_PLC_Connection_Status. While it is true, test_DO_BTN_Click
        /// refuses to write outputs. Only a one-byte reply of 0 or 1 changes it.
        /// </summary>
        private bool plc_status = false;

        /// <summary>
        /// Set to true just before the form closes itself after a successful value write. Nothing
        /// in this class sets it back to false.
        /// </summary>
        public bool IsDeviceRestart;

        /// <summary>
        /// Bytes 0 and 1 hold the power-on value (low byte, then high byte), and bytes 2 and 3 hold
        /// the safe value (low, then high). One-byte devices use only bytes 0 and 2. Lamp clicks,
        /// text edits, Get_SFS_Data and set_BTN_Click all write to it.
        /// </summary>
        private byte[] sfs_parameter = new byte[4];

        /// <summary>
        /// Bytes per output value: 1 for the 2055 and 2060 types, 2 for every other type. It sizes
        /// the parse buffers and picks the one-byte or two-byte text format, so it must be set
        /// before any value text is shown.
        /// </summary>
        private byte do_data_len = 2;

        /// <summary>
        /// Output test bits, low byte first. Get_DO_State, the tDO lamp clicks and
        /// test_DO_TB_TextChanged fill it, and test_DO_BTN_Click sends it.
        /// </summary>
        private byte[] tDO_data = new byte[2];

        /// <summary>
        /// Parameterless constructor. It leaves CONNIP_TB at the designer placeholder, so
        /// Config_DIO_Load does not connect on its own.
        /// </summary>
        public Config_DIO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts args[0] into the address box so that Config_DIO_Load connects at once. An empty
        /// array throws IndexOutOfRangeException here.
        /// </summary>
        public Config_DIO(string[] args)
        {
            InitializeComponent();

            CONNIP_TB.Text = args[0];

        }

        /// <summary>
        /// Runs after InitializeComponent. UserInit resets the form, then any address other than
        /// the placeholder triggers an immediate connect with a null sender and null event args.
        /// </summary>
        private void Config_DIO_Load(object sender, EventArgs e)
        {
            UserInit();

            // IndexOf finds the placeholder anywhere in the text. Only text that contains it skips
            // the auto-connect.
            if (CONNIP_TB.Text.IndexOf("192.168.255.255") < 0)
            {
                CONN_BTN_Click(null, null);
            }
        }


        #region User Functions

        /// <summary>
        /// Resets the form to its disconnected state; it is called on load and at the end of every
        /// disconnect. It leaves devfw, plc_status, tDO_data and the lamp images unchanged.
        /// </summary>
        private void UserInit()
        {
            // The version comes from the file version resource of the executing assembly, not from
            // its assembly version.
            FileVersion = "PFN-2000 Configuration v" + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString();

            this.Text = FileVersion;

            test_DO_BTN.Enabled = false;

            // Zeroing the settings and the type first means sfs_parameter_update never shows values
            // or editable boxes left over from a previous device.
            devtype = "";
            for (int i = 0; i < 4; i++)
            {
                sfs_parameter[i] = 0x00;
            }

            // With the empty type this takes the default branch, so both boxes show "N/A" and are
            // disabled. The TextChanged handlers reject "N/A", which leaves the zeroed bytes
            // alone.
            sfs_parameter_update();

            set_BTN.Enabled = false;
        }

        private bool IsIP(string ip)
        {
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// Tests whether a TCP connect to host:port completes within timeOut seconds, then closes
        /// the test client. CONN_BTN_Click calls it with one second before it opens the real
        /// socket. Any failure returns false, including a refused connection that EndConnect
        /// reports.
        /// </summary>
        public bool IsIPConnectable(string host, int port, double timeOut)
        {
            var client = new System.Net.Sockets.TcpClient();

            // Start time for the wait. Because the loop sleeps in 100 ms steps, a 1.0 s limit can
            // stretch to about 1.1 s.
            var timeToTimeout = DateTime.Now;

            try
            {
                // Asynchronously connect to server with non-blocking method
                var result = client.BeginConnect(host, port, null, null);

                // Check connection time out

                while (!result.IsCompleted)
                {
                    if (DateTime.Now > timeToTimeout.AddSeconds(timeOut))
                    {
                        // Thrown only to reach the catch below, which turns it into false.
                        throw new Exception("Connection timeout!");
                    }
                    // Blocks the calling thread, here the UI thread of the click handler, in 100
                    // ms steps.
                    Thread.Sleep(100);
                }

                // End connecting
                client.EndConnect(result);
                client.Close();

                return true;
            }
            catch
            {
                // The test client is closed on timeout or failure as well.
                client.Close();
                return false;
            }
        }

        /// <summary>
        /// Lets through only the characters an IPv4 address needs: the digits 48–57, '.',
        /// backspace, and codes 13 and 127. It swallows anything else by setting Handled.
        /// </summary>
        private void CONNIP_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)13 || e.KeyChar == (char)127 || e.KeyChar == '.')//Back space keyChar=8,category=010
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Full connect sequence: validate the address, test it, open the socket, then read
        /// firmware, type and values in that order and update the title and buttons. On firmware
        /// that passes check_fw_ver it also lays out the I/O tab, reads the DO state and starts
        /// polling. If the firmware, type or value read fails, the socket is closed and the form
        /// stays disconnected.
        /// </summary>
        private void CONN_BTN_Click(object sender, EventArgs e)
        {
            IPaddr = CONNIP_TB.Text;
            // Fixed device port, used for both the connection test and the real connection.
            int port = 51100;

            // Checked first so that IPAddress.Parse below only sees text the regex accepted.
            if (!IsIP(IPaddr))
            {
                MessageBox.Show("IP Address Format Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The whole sequence blocks the UI thread, so the wait cursor is the only feedback
            // while the test and the reads run.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A false test result falls through without a message, and the cursor is reset at
                // the end.
                if (IsIPConnectable(IPaddr, port, 1.0))
                {
                    IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(IPaddr), port);

                    // dev_sock gets a new socket on every attempt.
                    dev_sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    try
                    {
                        dev_sock.Connect(ipep);
                        // After connecting, the socket is non-blocking. sock_recv polls Available
                        // instead of waiting inside Receive, and a Send that cannot complete may
                        // throw into the catch in sock_send.
                        dev_sock.Blocking = false;
                        dev_sock.SendTimeout = 10000;
                        dev_sock.ReceiveTimeout = 10000;

                        // Firmware is read first. Its string later appears in the title and
                        // decides check_fw_ver.
                        if (!Get_Firmware_Version())
                        {
                            dev_sock.Close();
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // devtype and do_data_len must be set before Get_SFS_Data, because
                        // sfs_parameter_update lays out the value boxes by device type, and the
                        // TextChanged handlers it fires read do_data_len bytes to draw the lamps.
                        if (!Get_Device_Type())
                        {
                            dev_sock.Close();
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // For example, "PFN-2055" gives 1 byte per value, so "3C" is a complete
                        // value. Any other type, known or not, gets 2 bytes, so a value needs two
                        // words such as "12 34".
                        do_data_len = (byte)(devtype == "PFN-2055" || devtype == "PFN-2060" ? 1 : 2);

                        // Reads the four value bytes. Through sfs_parameter_update this also fills
                        // the boxes and lamps for the type.
                        if (!Get_SFS_Data())
                        {
                            dev_sock.Close();
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // The return value is ignored; only the plc_status field is used
                        // afterwards.
                        Get_PLC_Connection_Status();

                        // The title becomes the device type, the tool version and the firmware
                        // string.
                        FileVersion = devtype + " Configuration v" + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString() + " | FWver:" + devfw;

                        this.Text = FileVersion;

                        // The three enable flags are all derived from CONN_BTN, so they always
                        // change together.
                        CONN_BTN.Enabled = false;
                        DISCONN_BTN.Enabled = !CONN_BTN.Enabled;
                        CONNIP_TB.Enabled = CONN_BTN.Enabled;

                        // Maps device type to whether inputs are polled. An unknown type stops
                        // here with the buttons still in their connected state.
                        switch (devtype)
                        {
                            case "PFN-2042":
                                Get_DI_Start = false;
                                break;
                            case "PFN-2051":
                                Get_DI_Start = true;
                                break;
                            case "PFN-2052":
                                Get_DI_Start = true;
                                break;
                            case "PFN-2053":
                                Get_DI_Start = true;
                                break;
                            case "PFN-2055":
                                Get_DI_Start = true;
                                break;
                            case "PFN-2060":
                                Get_DI_Start = true;
                                break;
                            default:
                                // devtype appears in the message exactly as received, so any stray
                                // characters in the reply are visible.
                                MessageBox.Show("Unknow device type (" + devtype + ") !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Cursor = Cursors.Default;
                                return;
                        }

                        // Only firmware that passes check_fw_ver gets the I/O tab layout, the DO
                        // read and the poll timer. Older firmware still has the Set and DO-test
                        // buttons enabled below.
                        if (check_fw_ver())
                        {
                            Set_IOtab_Layout();

                            // Read a second time after the layout, which refreshes plc_status
                            // before DO tests become possible.
                            Get_PLC_Connection_Status();
                            Get_DO_State();
                            // The designer sets timer1 to 500 ms. A tick only polls while
                            // Get_DI_Start is set and the I/O tab is selected.
                            timer1.Enabled = true;
                        }
                        else
                        {
                            timer1.Enabled = false;
                            Get_DI_Start = false;
                        }

                        // Enabled here for every known type, even where sfs_parameter_update
                        // disabled it. set_BTN_Click then returns at once for types without value
                        // bytes.
                        set_BTN.Enabled = true;
                        test_DO_BTN.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Connect Failed !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches failures of the connection test or of IPAddress.Parse. The cursor is
                // still reset below.
                MessageBox.Show("Connect Failed !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stops the timer first so that no tick sends a command on a closing socket, then shuts
        /// down and closes dev_sock and resets the form through UserInit. FormClosing also calls
        /// it, including when the form closes itself after a value write.
        /// </summary>
        private void DISCONN_BTN_Click(object sender, EventArgs e)
        {

            try
            {
                timer1.Enabled = false;

                // dev_sock is null before any connect attempt, for example when the form is closed
                // without ever connecting.
                if (dev_sock != null)
                {
                    dev_sock.Shutdown(SocketShutdown.Both);
                    dev_sock.Close();
                }
            }
            catch (Exception ex)
            {
                // If Shutdown throws, the socket is still closed here.
                dev_sock.Close();
            }

            CONN_BTN.Enabled = true;
            DISCONN_BTN.Enabled = !CONN_BTN.Enabled;
            CONNIP_TB.Enabled = CONN_BTN.Enabled;

            set_BTN.Enabled = false;
            test_DO_BTN.Enabled = false;

            // Restores the title, zeroes the value bytes and disables the value editors.
            UserInit();
        }

        /// <summary>
        /// Closing the form always runs the disconnect path, so the timer and socket are stopped
        /// with it.
        /// </summary>
        private void Config_DIO_FormClosing(object sender, FormClosingEventArgs e)
        {
            DISCONN_BTN_Click(null, null);
        }


        /// <summary>
        /// Sends command 0xA001 with no payload and takes the whole reply, decoded with the system
        /// default code page, as the device type. A reply containing "unsupported command" or
        /// "command failed", in any case, shows a warning and returns false. An empty reply returns
        /// false without a message.
        /// </summary>
        private bool Get_Device_Type()
        {
            bool status = false;

            int recv_buf_len = 0;
            // The initial size does not matter: cmd_send_recv replaces the array with one of the
            // exact reply length when a payload arrives.
            byte[] recv_buf = new byte[16];

            if (!cmd_send_recv(0xA001, 0, null, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return status;
            }

            // Zero means the device answered with a header only, which counts as failure.
            if (recv_buf_len > 0)
            {
                string s = Encoding.Default.GetString(recv_buf);

                if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else//Normal
                {
                    // Stored exactly as received, trailing bytes included, so the case labels
                    // elsewhere must match it exactly.
                    devtype = s;

                    status = true;
                }
            }

            return status;
        }
        /// <summary>
        /// Sends 0xA002 and keeps the decoded reply as devfw. It uses the same error-string checks
        /// and the same empty-reply rule as Get_Device_Type.
        /// </summary>
        private bool Get_Firmware_Version()
        {
            bool status = false;

            int recv_buf_len = 0;
            byte[] recv_buf = new byte[2];

            // Index 5 goes into the header's Index field as is; the other commands in this file
            // send 0.
            if (!cmd_send_recv(0xA002, 5, null, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return status;
            }

            if (recv_buf_len > 0)
            {
                string s = Encoding.Default.GetString(recv_buf);

                if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else//Normal
                {
                    devfw = s;

                    status = true;
                }
            }

            return status;
        }
        
        /// <summary>
        /// Sends 0xAFFF and sets plc_status from a one-byte reply: 1 gives true and 0 gives false.
        /// Any other normal, non-empty reply still returns true but leaves plc_status unchanged.
        /// </summary>
        private bool Get_PLC_Connection_Status()
        {
            bool status = false;

            int recv_buf_len = 0;
            byte[] recv_buf = new byte[2];

            if (!cmd_send_recv(0xAFFF, 0, null, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return status;
            }

            if (recv_buf_len > 0)
            {
                string s = Encoding.Default.GetString(recv_buf);

                if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else//Normal
                {
                    // Only a reply of exactly one byte is interpreted; a two-byte reply such as 01
                    // 00 changes nothing.
                    if (recv_buf_len == 1 && recv_buf[0] == 1)
                    {
                        plc_status = true;
                    }
                    else if (recv_buf_len == 1 && recv_buf[0] == 0)
                    {
                        plc_status = false;
                    }

                    status = true;
                }
            }

            return status;
        }
        
        /// <summary>
        /// Sends 0xA004 and copies the first four reply bytes into sfs_parameter. A reply shorter
        /// than four bytes returns false without a message. The copy is followed by
        /// sfs_parameter_update, so the boxes and lamps then show the device's stored values.
        /// </summary>
        private bool Get_SFS_Data()
        {
            bool status = false;

            int recv_buf_len = 0;
            byte[] recv_buf = new byte[128];

            if (!cmd_send_recv(0xA004, 0, null, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return status;
            }

            // The error-string checks only run on replies of four bytes or more, so a shorter
            // error text also gives false without a message.
            if (recv_buf_len >= 4)
            {
                string s = Encoding.Default.GetString(recv_buf);

                if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else//Normal
                {
                    // Bytes after the fourth are ignored.
                    for (int i = 0; i < 4; i++) sfs_parameter[i] = recv_buf[i];

                    sfs_parameter_update();

                    status = true;
                }
            }

            return status;
        }

        /// <summary>
        /// Sends 0xA006 and copies up to two reply bytes into tDO_data, low byte first; if the
        /// reply is shorter, the remaining byte keeps its value. The text shows the high byte
        /// first: a reply of 34 12 with two-byte values gives "12 34".
        /// </summary>
        private bool Get_DO_State()
        {
            bool status = false;

            int recv_buf_len = 0;
            byte[] recv_buf = new byte[128];

            if (!cmd_send_recv(0xA006, 0, null, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return status;
            }

            if (recv_buf_len > 0)
            {
                // The count is bounded by the two bytes of tDO_data, so a longer reply cannot
                // overrun it.
                int copy_len = Math.Min(recv_buf_len, tDO_data.Length);
                for (int i = 0; i < copy_len; i++)
                    tDO_data[i] = recv_buf[i];

                switch (do_data_len)
                {
                    case 1:
                        // Setting the text fires test_DO_TB_TextChanged, which parses it back into
                        // tDO_data and redraws the lamps.
                        test_DO_TB.Text = tDO_data[0].ToString("X2");
                        break;
                    case 2:
                        test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                        break;
                    default:
                        break;
                }

                // Redraws the DO lamps for the number of outputs of the type.
                tdo_pic_update();

                status = true;
            }

            return status;
        }

        /// <summary>
        /// Returns true if the whole text parses as a single base-16 byte. For example, "ff" and
        /// "00" pass, while "100" and "N/A" fail. The thrown exception is the test.
        /// </summary>
        private bool IsHexNumeric(string InputValue)
        {
            bool result = true;

            try
            {
                byte temp = Convert.ToByte(InputValue, 16);
            }
            catch (Exception ex)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Checks that the text holds at most two hex bytes, separated by space, comma or tab. More
        /// than two words fails, but the loop still runs, so with debug_msg both a format message
        /// and a range message can appear. Every word must parse as a byte, and the first bad word
        /// ends the loop.
        /// </summary>
        private bool CheckHexData(string text, bool debug_msg)
        {
            bool status = true;

            char[] delimiterChars = { ' ', ',', '\t' };

            string[] words = text.Split(delimiterChars);

            int words_len = words.Length;

            //check the number of data
            if (words_len > 2)
            {
                if (debug_msg)
                {
                    MessageBox.Show("Data Format Error !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                status = false;
            }

            for (int i = 0; i < words_len; i++)
            {
                //check the type of data
                if (!IsHexNumeric(words[i]))
                {

                    if (debug_msg)
                    {
                        MessageBox.Show("Data " + words[i] + " is not between 00~FF !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    status = false;

                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// Parses the first len words of text into buffer, with the first word as the highest byte.
        /// "12 34" with len 2 gives buffer[1]=0x12 and buffer[0]=0x34. "12 34" with len 1 gives
        /// buffer[0]=0x12, dropping the rest. Fewer words than len returns false. Callers run
        /// CheckHexData first, because Convert.ToByte throws on a bad word.
        /// </summary>
        private bool GetHexData(string text, ref byte[] buffer, byte len, bool debug_msg)
        {
            char[] delimiterChars = { ' ', ',', '\t' };

            string[] words = text.Split(delimiterChars);

            int words_len = words.Length;

            // For example, with two-byte values a single "1A" is too short.
            if(words_len < len)
            {
                if (debug_msg)
                {
                    MessageBox.Show("Data length is too short !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return false;

            }

            if (words_len > len)
            {
                words_len = len;
            }

            for (int i = 0; i < words_len; i++)
            {
                // The index reverses the word order, so text read high to low lands in the
                // low-byte-first layout of sfs_parameter and tDO_data.
                buffer[words_len - i - 1] = Convert.ToByte(words[i], 16);
            }

            return true;
        }

        /// <summary>
        /// Swaps the two bytes of Src into Dst; for example, 0xA001 becomes 0x01A0. cmd_send_recv
        /// applies it in both directions to the header fields.
        /// </summary>
        private void Ushort_Endian_Reverse(ref UInt16 Dst, UInt16 Src)
        {
            Dst = (UInt16)((Src & 0xFF) << 8);
            Dst = (UInt16)(Dst | (UInt16)((Src >> 8) & 0xFF));
        }

        /// <summary>
        /// Reverses the four bytes of Src into Dst; for example, 0x00000004 becomes 0x04000000. The
        /// last term is masked to 0xFF, so sign bits from a negative Src do not spread into Dst.
        /// </summary>
        private void Int_Endian_Reverse(ref int Dst, int Src)
        {
            Dst = (int)(Src & 0xFF) << 24;
            Dst = Dst | (int)((Src >> 8) & 0xFF) << 16;
            Dst = Dst | (int)((Src >> 16) & 0xFF) << 8;
            Dst = Dst | (int)((Src >> 24) & 0xFF);
        }

        /// <summary>
        /// Writes both value boxes to the device with command 0xA003. On an empty reply it closes
        /// the form, because the device resets. Types without value bytes and unknown types return
        /// at once. Both boxes are checked, and the user must confirm, before anything is parsed or
        /// sent.
        /// </summary>
        private void set_BTN_Click(object sender, EventArgs e)
        {
            switch (devtype)
            {
                // Only the 2042, 2055 and 2060 types continue; the others have no settable values.
                case "PFN-2042":

                    break;
                case "PFN-2051":
                    return;
                case "PFN-2052":
                    return;
                case "PFN-2053":
                    return;
                case "PFN-2055":

                    break;
                case "PFN-2060":

                    break;
                default:
                    return;
            }


            // CheckHexData shows its own message on failure, so this only returns. "N/A" fails
            // here.
            if (!CheckHexData(power_value_TB.Text, true))
            {
                return;
            }

            if (!CheckHexData(save_value_TB.Text, true))
            {
                return;
            }

            // Answering No leaves the fields and the device untouched.
            if (MessageBox.Show("The PROFINET device will be reset. Do you really want to continues ?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            byte[] power_value_data;
            byte[] save_value_data;

            // Sized by do_data_len, so GetHexData needs exactly that many words. With two-byte
            // values, a single "12" is rejected as too short.
            power_value_data = new byte[do_data_len];
            save_value_data = new byte[do_data_len];

            if(!GetHexData(power_value_TB.Text, ref power_value_data, do_data_len, true))
            {
                return;
            }

            if(!GetHexData(save_value_TB.Text, ref save_value_data, do_data_len, true))
            {
                return;
            }

            // Always four bytes: power-on at 0..1 and safe at 2..3. With one-byte values, bytes 1
            // and 3 stay zero; for example, power "3C" and safe "05" give 3C 00 05 00.
            byte[] sfs_data = new byte[4];

            for (int i = 0; i < do_data_len; i++)
            {
                sfs_data[i] = power_value_data[i];
            }

            for (int i = 0; i < do_data_len; i++)
            {
                sfs_data[i + 2] = save_value_data[i];
            }

            int recv_buf_len = 0;
            byte[] recv_buf = new byte[128];

            // Index 0 with a four-byte payload, because cmd_send_recv takes the size of 0xA003
            // from send_buf.Length.
            if (!cmd_send_recv(0xA003, 0, sfs_data, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An empty reply signals success; any payload is read as an error text.
            if (recv_buf_len == 0)
            {
                // Copies what was written, so the editors match the device until the form closes.
                for (int i = 0; i < 4; i++) sfs_parameter[i] = sfs_data[i];

                sfs_parameter_update();

                MessageBox.Show("Set command sucess. PROFINET device will be reset and this form will be closed. ", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                IsDeviceRestart = true;

                // Closing runs Config_DIO_FormClosing, which disconnects.
                Close();

                return;
            }
            else
            {
                // A payload that matches neither error text shows nothing, and the form stays
                // open.
                string s = Encoding.Default.GetString(recv_buf);

                if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Set SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Set SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// Fills the two value boxes from sfs_parameter in the format of the type, and enables or
        /// disables them and set_BTN. Setting the text fires the TextChanged handlers, which parse
        /// it back into sfs_parameter and redraw the lamps. This is how the lamps follow whenever
        /// the text actually changes.
        /// </summary>
        private void sfs_parameter_update()
        {
            switch (devtype)
            {
                case "PFN-2042":
                    // High byte first: with 01 in [0] and 80 in [1], the box shows "80 01".
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    power_value_TB.Enabled = true;
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    save_value_TB.Enabled = true;

                    set_BTN.Enabled = true;

                    break;
                case "PFN-2051":
                    power_value_TB.Text = "N/A";
                    power_value_TB.Enabled = false;
                    save_value_TB.Text = "N/A";
                    save_value_TB.Enabled = false;

                    set_BTN.Enabled = false;

                    break;
                case "PFN-2052":
                    power_value_TB.Text = "N/A";
                    power_value_TB.Enabled = false;
                    save_value_TB.Text = "N/A";
                    save_value_TB.Enabled = false;

                    set_BTN.Enabled = false;

                    break;
                case "PFN-2053":
                    power_value_TB.Text = "N/A";
                    power_value_TB.Enabled = false;
                    save_value_TB.Text = "N/A";
                    save_value_TB.Enabled = false;

                    set_BTN.Enabled = false;

                    break;
                case "PFN-2055":
                    // One byte per value; [1] and [3] are not shown.
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    power_value_TB.Enabled = true;
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    save_value_TB.Enabled = true;

                    set_BTN.Enabled = true;
                    
                    break;
                case "PFN-2060":
                    // Bits 6 and 7 are cleared before display, so 0xFF shows as "3F". When the
                    // shown text changes, the TextChanged handler writes that masked byte back
                    // into sfs_parameter.
                    byte pdo_t = (byte)(sfs_parameter[0] & (~0xC0));
                    byte sdo_t = (byte)(sfs_parameter[2] & (~0xC0));
                    
                    power_value_TB.Text = pdo_t.ToString("X2");
                    power_value_TB.Enabled = true;
                    save_value_TB.Text = sdo_t.ToString("X2");
                    save_value_TB.Enabled = true;

                    set_BTN.Enabled = true;

                    break;
                default:
                    power_value_TB.Text = "N/A";
                    power_value_TB.Enabled = false;
                    save_value_TB.Text = "N/A";
                    save_value_TB.Enabled = false;

                    set_BTN.Enabled = false;

                    break;
            }
        }

        /// <summary>
        /// Redraws the power-on lamps from sfs_parameter[0] and [1]: 6 lamps for the 2060 type, 8
        /// for 2055, 16 for 2042, and none for the others. Each lamp it draws is also enabled, so
        /// it can be clicked. Lamps beyond the count are not touched.
        /// </summary>
        private void pdo_pic_update()
        {
            int pdo_num = 0;

            switch (devtype)
            {
                case "PFN-2042":

                    pdo_num = 16;

                    break;
                case "PFN-2051":
                    return;
                case "PFN-2052":
                    return;
                case "PFN-2053":
                    return;
                case "PFN-2055":

                    pdo_num = 8;

                    break;
                case "PFN-2060":

                    pdo_num = 6;

                    break;
                default:
                    return;
            }

            // Bits 0–5 are drawn for every type that reaches this point, which is the smallest
            // output count.
            PDO0_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x01) == 0x01)
            {
                PDO0_BTN.Image = Resources.on_lamp;
            }
            else
            {
                PDO0_BTN.Image = Resources.off_lamp;
            }

            PDO1_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x02) == 0x02)
            {
                PDO1_BTN.Image = Resources.on_lamp;
            }
            else
            {
                PDO1_BTN.Image = Resources.off_lamp;
            }

            PDO2_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x04) == 0x04)
            {
                PDO2_BTN.Image = Resources.on_lamp;
            }
            else
            {
                PDO2_BTN.Image = Resources.off_lamp;
            }

            PDO3_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x08) == 0x08)
            {
                PDO3_BTN.Image = Resources.on_lamp;
            }
            else
            {
                PDO3_BTN.Image = Resources.off_lamp;
            }

            PDO4_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x10) == 0x10)
            {
                PDO4_BTN.Image = Resources.on_lamp;
            }
            else
            {
                PDO4_BTN.Image = Resources.off_lamp;
            }

            PDO5_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x20) == 0x20)
            {
                PDO5_BTN.Image = Resources.on_lamp;
            }
            else
            {
                PDO5_BTN.Image = Resources.off_lamp;
            }

            // Lamps 6 and 7 are drawn only for types with more than six outputs.
            if (pdo_num > 6)
            {
                PDO6_BTN.Enabled = true;
                if ((sfs_parameter[0] & 0x40) == 0x40)
                {
                    PDO6_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO6_BTN.Image = Resources.off_lamp;
                }

                PDO7_BTN.Enabled = true;
                if ((sfs_parameter[0] & 0x80) == 0x80)
                {
                    PDO7_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO7_BTN.Image = Resources.off_lamp;
                }
            }

            // The second byte is drawn only for the 16-output type.
            if (pdo_num > 8)
            {
                PDO8_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x01) == 0x01)
                {
                    PDO8_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO8_BTN.Image = Resources.off_lamp;
                }

                PDO9_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x02) == 0x02)
                {
                    PDO9_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO9_BTN.Image = Resources.off_lamp;
                }

                PDO10_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x04) == 0x04)
                {
                    PDO10_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO10_BTN.Image = Resources.off_lamp;
                }

                PDO11_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x08) == 0x08)
                {
                    PDO11_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO11_BTN.Image = Resources.off_lamp;
                }

                PDO12_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x10) == 0x10)
                {
                    PDO12_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO12_BTN.Image = Resources.off_lamp;
                }

                PDO13_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x20) == 0x20)
                {
                    PDO13_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO13_BTN.Image = Resources.off_lamp;
                }

                PDO14_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x40) == 0x40)
                {
                    PDO14_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO14_BTN.Image = Resources.off_lamp;
                }

                PDO15_BTN.Enabled = true;
                if ((sfs_parameter[1] & 0x80) == 0x80)
                {
                    PDO15_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    PDO15_BTN.Image = Resources.off_lamp;
                }
            }
        }

        /// <summary>
        /// Same scheme as pdo_pic_update, but for the safe value in sfs_parameter[2] and [3] and
        /// the SDO lamps.
        /// </summary>
        private void sdo_pic_update()
        {
            int sdo_num = 0;

            switch (devtype)
            {
                case "PFN-2042":

                    sdo_num = 16;

                    break;
                case "PFN-2051":
                    return;
                case "PFN-2052":
                    return;
                case "PFN-2053":
                    return;
                case "PFN-2055":

                    sdo_num = 8;

                    break;
                case "PFN-2060":

                    sdo_num = 6;

                    break;
                default:
                    return;
            }

            // Bits 0–5 of the safe low byte are drawn for every type that reaches this point.
            SDO0_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x01) == 0x01)
            {
                SDO0_BTN.Image = Resources.on_lamp;
            }
            else
            {
                SDO0_BTN.Image = Resources.off_lamp;
            }

            SDO1_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x02) == 0x02)
            {
                SDO1_BTN.Image = Resources.on_lamp;
            }
            else
            {
                SDO1_BTN.Image = Resources.off_lamp;
            }

            SDO2_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x04) == 0x04)
            {
                SDO2_BTN.Image = Resources.on_lamp;
            }
            else
            {
                SDO2_BTN.Image = Resources.off_lamp;
            }

            SDO3_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x08) == 0x08)
            {
                SDO3_BTN.Image = Resources.on_lamp;
            }
            else
            {
                SDO3_BTN.Image = Resources.off_lamp;
            }

            SDO4_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x10) == 0x10)
            {
                SDO4_BTN.Image = Resources.on_lamp;
            }
            else
            {
                SDO4_BTN.Image = Resources.off_lamp;
            }

            SDO5_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x20) == 0x20)
            {
                SDO5_BTN.Image = Resources.on_lamp;
            }
            else
            {
                SDO5_BTN.Image = Resources.off_lamp;
            }

            // Bits 6 and 7 only for types with more than six outputs.
            if (sdo_num > 6)
            {
                SDO6_BTN.Enabled = true;
                if ((sfs_parameter[2] & 0x40) == 0x40)
                {
                    SDO6_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO6_BTN.Image = Resources.off_lamp;
                }

                SDO7_BTN.Enabled = true;
                if ((sfs_parameter[2] & 0x80) == 0x80)
                {
                    SDO7_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO7_BTN.Image = Resources.off_lamp;
                }
            }

            // sfs_parameter[3] is drawn only for the 16-output type.
            if (sdo_num > 8)
            {
                SDO8_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x01) == 0x01)
                {
                    SDO8_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO8_BTN.Image = Resources.off_lamp;
                }

                SDO9_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x02) == 0x02)
                {
                    SDO9_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO9_BTN.Image = Resources.off_lamp;
                }

                SDO10_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x04) == 0x04)
                {
                    SDO10_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO10_BTN.Image = Resources.off_lamp;
                }

                SDO11_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x08) == 0x08)
                {
                    SDO11_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO11_BTN.Image = Resources.off_lamp;
                }

                SDO12_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x10) == 0x10)
                {
                    SDO12_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO12_BTN.Image = Resources.off_lamp;
                }

                SDO13_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x20) == 0x20)
                {
                    SDO13_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO13_BTN.Image = Resources.off_lamp;
                }

                SDO14_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x40) == 0x40)
                {
                    SDO14_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO14_BTN.Image = Resources.off_lamp;
                }

                SDO15_BTN.Enabled = true;
                if ((sfs_parameter[3] & 0x80) == 0x80)
                {
                    SDO15_BTN.Image = Resources.on_lamp;
                }
                else
                {
                    SDO15_BTN.Image = Resources.off_lamp;
                }
            }
        }

        /// <summary>
        /// Redraws the output-test lamps from tDO_data, Red for a set bit and White for a clear
        /// one. It uses the same counts per type as pdo_pic_update.
        /// </summary>
        private void tdo_pic_update()
        {
            int tdo_num = 0;

            switch (devtype)
            {
                case "PFN-2042":

                    tdo_num = 16;

                    break;
                case "PFN-2051":
                    return;
                case "PFN-2052":
                    return;
                case "PFN-2053":
                    return;
                case "PFN-2055":

                    tdo_num = 8;

                    break;
                case "PFN-2060":

                    tdo_num = 6;

                    break;
                default:
                    return;
            }

            // Outputs 0–5 come from tDO_data[0] for every type that reaches this point.
            tDO0_BTN.Enabled = true;
            if ((tDO_data[0] & 0x01) == 0x01)
            {
                tDO0_BTN.Image = Resources.Red;
            }
            else
            {
                tDO0_BTN.Image = Resources.White;
            }

            tDO1_BTN.Enabled = true;
            if ((tDO_data[0] & 0x02) == 0x02)
            {
                tDO1_BTN.Image = Resources.Red;
            }
            else
            {
                tDO1_BTN.Image = Resources.White;
            }

            tDO2_BTN.Enabled = true;
            if ((tDO_data[0] & 0x04) == 0x04)
            {
                tDO2_BTN.Image = Resources.Red;
            }
            else
            {
                tDO2_BTN.Image = Resources.White;
            }

            tDO3_BTN.Enabled = true;
            if ((tDO_data[0] & 0x08) == 0x08)
            {
                tDO3_BTN.Image = Resources.Red;
            }
            else
            {
                tDO3_BTN.Image = Resources.White;
            }

            tDO4_BTN.Enabled = true;
            if ((tDO_data[0] & 0x10) == 0x10)
            {
                tDO4_BTN.Image = Resources.Red;
            }
            else
            {
                tDO4_BTN.Image = Resources.White;
            }

            tDO5_BTN.Enabled = true;
            if ((tDO_data[0] & 0x20) == 0x20)
            {
                tDO5_BTN.Image = Resources.Red;
            }
            else
            {
                tDO5_BTN.Image = Resources.White;
            }

            // Outputs 6 and 7 only for types with more than six outputs.
            if (tdo_num > 6)
            {
                tDO6_BTN.Enabled = true;
                if ((tDO_data[0] & 0x40) == 0x40)
                {
                    tDO6_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO6_BTN.Image = Resources.White;
                }

                tDO7_BTN.Enabled = true;
                if ((tDO_data[0] & 0x80) == 0x80)
                {
                    tDO7_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO7_BTN.Image = Resources.White;
                }
            }

            // tDO_data[1] is drawn only for the 16-output type.
            if (tdo_num > 8)
            {
                tDO8_BTN.Enabled = true;
                if ((tDO_data[1] & 0x01) == 0x01)
                {
                    tDO8_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO8_BTN.Image = Resources.White;
                }

                tDO9_BTN.Enabled = true;
                if ((tDO_data[1] & 0x02) == 0x02)
                {
                    tDO9_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO9_BTN.Image = Resources.White;
                }

                tDO10_BTN.Enabled = true;
                if ((tDO_data[1] & 0x04) == 0x04)
                {
                    tDO10_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO10_BTN.Image = Resources.White;
                }

                tDO11_BTN.Enabled = true;
                if ((tDO_data[1] & 0x08) == 0x08)
                {
                    tDO11_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO11_BTN.Image = Resources.White;
                }

                tDO12_BTN.Enabled = true;
                if ((tDO_data[1] & 0x10) == 0x10)
                {
                    tDO12_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO12_BTN.Image = Resources.White;
                }

                tDO13_BTN.Enabled = true;
                if ((tDO_data[1] & 0x20) == 0x20)
                {
                    tDO13_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO13_BTN.Image = Resources.White;
                }

                tDO14_BTN.Enabled = true;
                if ((tDO_data[1] & 0x40) == 0x40)
                {
                    tDO14_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO14_BTN.Image = Resources.White;
                }

                tDO15_BTN.Enabled = true;
                if ((tDO_data[1] & 0x80) == 0x80)
                {
                    tDO15_BTN.Image = Resources.Red;
                }
                else
                {
                    tDO15_BTN.Image = Resources.White;
                }
            }
        }

        /// <summary>
        /// Draws the input lamps, green for a set bit, and writes the hex text. It reads
        /// tDI_data[0] and, for 16 inputs, tDI_data[1]. timer1_Tick passes a four-byte zero-padded
        /// buffer, so index 1 always exists.
        /// </summary>
        private void tdi_pic_update(byte[] tDI_data)
        {
            int tdi_num = 0;

            switch (devtype)
            {
                case "PFN-2042":

                    // This type has no inputs; the count stays 0, which takes the six-input path
                    // below.
                    break;
                case "PFN-2051":
                    tdi_num = 16;
                    break;
                case "PFN-2052":
                    tdi_num = 8;
                    break;
                case "PFN-2053":
                    tdi_num = 16;
                    break;
                case "PFN-2055":

                    tdi_num = 8;

                    break;
                case "PFN-2060":

                    tdi_num = 6;

                    break;
                default:
                    return;
            }

            tDI0_PicB.Enabled = true;
            if ((tDI_data[0] & 0x01) == 0x01)
            {
                tDI0_PicB.Image = Resources.Green;
            }
            else
            {
                tDI0_PicB.Image = Resources.White;
            }

            tDI1_PicB.Enabled = true;
            if ((tDI_data[0] & 0x02) == 0x02)
            {
                tDI1_PicB.Image = Resources.Green;
            }
            else
            {
                tDI1_PicB.Image = Resources.White;
            }

            tDI2_PicB.Enabled = true;
            if ((tDI_data[0] & 0x04) == 0x04)
            {
                tDI2_PicB.Image = Resources.Green;
            }
            else
            {
                tDI2_PicB.Image = Resources.White;
            }

            tDI3_PicB.Enabled = true;
            if ((tDI_data[0] & 0x08) == 0x08)
            {
                tDI3_PicB.Image = Resources.Green;
            }
            else
            {
                tDI3_PicB.Image = Resources.White;
            }

            tDI4_PicB.Enabled = true;
            if ((tDI_data[0] & 0x10) == 0x10)
            {
                tDI4_PicB.Image = Resources.Green;
            }
            else
            {
                tDI4_PicB.Image = Resources.White;
            }

            tDI5_PicB.Enabled = true;
            if ((tDI_data[0] & 0x20) == 0x20)
            {
                tDI5_PicB.Image = Resources.Green;
            }
            else
            {
                tDI5_PicB.Image = Resources.White;
            }

            // Six or fewer inputs: show one byte and stop, leaving lamps 6–15 as they were.
            if (tdi_num <= 6)
            {
                test_DI_TB.Text = tDI_data[0].ToString("X2");
                return;
            }

            tDI6_PicB.Enabled = true;
            if ((tDI_data[0] & 0x40) == 0x40)
            {
                tDI6_PicB.Image = Resources.Green;
            }
            else
            {
                tDI6_PicB.Image = Resources.White;
            }

            tDI7_PicB.Enabled = true;
            if ((tDI_data[0] & 0x80) == 0x80)
            {
                tDI7_PicB.Image = Resources.Green;
            }
            else
            {
                tDI7_PicB.Image = Resources.White;
            }

            // Eight inputs: the second byte is not shown.
            if (tdi_num <= 8)
            {
                test_DI_TB.Text = tDI_data[0].ToString("X2");
                return;
            }

            tDI8_PicB.Enabled = true;
            if ((tDI_data[1] & 0x01) == 0x01)
            {
                tDI8_PicB.Image = Resources.Green;
            }
            else
            {
                tDI8_PicB.Image = Resources.White;
            }

            tDI9_PicB.Enabled = true;
            if ((tDI_data[1] & 0x02) == 0x02)
            {
                tDI9_PicB.Image = Resources.Green;
            }
            else
            {
                tDI9_PicB.Image = Resources.White;
            }

            tDI10_PicB.Enabled = true;
            if ((tDI_data[1] & 0x04) == 0x04)
            {
                tDI10_PicB.Image = Resources.Green;
            }
            else
            {
                tDI10_PicB.Image = Resources.White;
            }

            tDI11_PicB.Enabled = true;
            if ((tDI_data[1] & 0x08) == 0x08)
            {
                tDI11_PicB.Image = Resources.Green;
            }
            else
            {
                tDI11_PicB.Image = Resources.White;
            }

            tDI12_PicB.Enabled = true;
            if ((tDI_data[1] & 0x10) == 0x10)
            {
                tDI12_PicB.Image = Resources.Green;
            }
            else
            {
                tDI12_PicB.Image = Resources.White;
            }

            tDI13_PicB.Enabled = true;
            if ((tDI_data[1] & 0x20) == 0x20)
            {
                tDI13_PicB.Image = Resources.Green;
            }
            else
            {
                tDI13_PicB.Image = Resources.White;
            }

            tDI14_PicB.Enabled = true;
            if ((tDI_data[1] & 0x40) == 0x40)
            {
                tDI14_PicB.Image = Resources.Green;
            }
            else
            {
                tDI14_PicB.Image = Resources.White;
            }

            tDI15_PicB.Enabled = true;
            if ((tDI_data[1] & 0x80) == 0x80)
            {
                tDI15_PicB.Image = Resources.Green;
            }
            else
            {
                tDI15_PicB.Image = Resources.White;
            }

            // Sixteen inputs show the high byte first; for example, data 0F 80 shows "80 0F".
            test_DI_TB.Text = tDI_data[1].ToString("X2") + " " + tDI_data[0].ToString("X2");
        }

        /// <summary>
        /// Performs one request and response. It builds a header from cmd_type, cmd_index and the
        /// payload size, sends the header and then the payload, reads a reply header and checks
        /// that its type matches, then reads up to 2048 payload bytes into a new recv_buf. It
        /// returns false for an unknown command, a short send or receive, a mismatched type or an
        /// oversize reply. recv_buf_len stays 0 when the reply has no payload.
        /// </summary>
        private bool cmd_send_recv(UInt16 cmd_type, UInt16 cmd_index, byte[] send_buf, ref byte[] recv_buf, ref int recv_buf_len)
        {
            PacketHeader header = new PacketHeader();
            int cmd_size = 0;
            int cmd_recv = 0;
            int cmd_send = 0;
            int header_size = Marshal.SizeOf(header);

            // Only the listed commands are sent. 0xA003 and 0xA007 carry send_buf and need it to
            // be non-null; every other listed command sends a header alone. Unlisted codes return
            // false before any I/O.
            switch (cmd_type)
            {
                case 0xA001:
                    cmd_size = 0; break;
                case 0xA002:
                    cmd_size = 0; break;
                case 0xA004:
                    cmd_size = 0; break;
                case 0xA005:
                    cmd_size = 0; break;
                case 0xA006:
                    cmd_size = 0; break;
                case 0xAFFF:
                    cmd_size = 0; break;
                case 0xA003:
                case 0xA007:
                    if (send_buf == null) return false;

                    cmd_size = send_buf.Length;

                    break;
                case 0xB001:
                case 0xB002:
                    cmd_size = 0; break;
                default:
                    return false;
            }

            // Reset before any I/O, so every false return reports no payload.
            recv_buf_len = 0;

            //Send parameter
            Ushort_Endian_Reverse(ref header.Type, cmd_type);
            // Header fields are byte-reversed before sending and again after receiving, so the
            // code works with plain values. On a little-endian host the wire then carries each
            // field high byte first; for example, Size 4 is stored as 0x04000000.
            Ushort_Endian_Reverse(ref header.Index, cmd_index);
            Int_Endian_Reverse(ref header.Size, cmd_size);

            byte[] TempByte = new byte[header_size];
            TempByte = StructureToByteArray(header);

            // The header and the payload go out as two separate sends.
            cmd_send = sock_send(TempByte, header_size);

            if (cmd_send != header_size)
            {
                MessageBox.Show("Command(" + cmd_type.ToString("X4") + ") send error (1) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (cmd_size > 0)
            {
                int i = 0;

                TempByte = new byte[cmd_size];
                for (i = 0; i < cmd_size; i++) TempByte[i] = send_buf[i];

                cmd_send = sock_send(TempByte, cmd_size);

                if (cmd_send != cmd_size)
                {
                    MessageBox.Show("Command(" + cmd_type.ToString("X4") + ") send error (2) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            //Receive response
            header = new PacketHeader();
            TempByte = new byte[header_size];
            // Waits up to 3000 ms for the complete reply header.
            cmd_recv = sock_recv(ref TempByte, header_size, 3000);

            if (cmd_recv != header_size)
            {
                MessageBox.Show("Command(" + cmd_type.ToString("X4") + " )receive error (1) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The received bytes are unmarshaled and the three fields reversed back before any
            // comparison.
            ByteArrayToStructure(TempByte, ref header);
            UInt16 val_1 = header.Type;
            Ushort_Endian_Reverse(ref header.Type, val_1);
            val_1 = header.Index;
            Ushort_Endian_Reverse(ref header.Index, val_1);
            int val_2 = header.Size;
            Int_Endian_Reverse(ref header.Size, val_2);

            // A reply for a different command fails without a message.
            if (header.Type != cmd_type)
            {
                return false;
            }

            // Caps the reply at 2048 bytes, the same size as the scratch buffer in sock_recv.
            if (header.Size > 2048)
            {
                MessageBox.Show("Command(" + cmd_type.ToString("X4") + " )receive error (2) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (header.Size > 0)
            {

                TempByte = new byte[header.Size];
                cmd_recv = sock_recv(ref TempByte, header.Size, 3000);

                if (cmd_recv != header.Size)
                {
                    MessageBox.Show("Command(" + cmd_type.ToString("X4") + " )receive error (2) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                recv_buf_len = cmd_recv;

                // The caller's array is replaced, so its original size only matters when no
                // payload arrives.
                recv_buf = new byte[cmd_recv];

                int i = 0;
                for (i = 0; i < cmd_recv; i++)
                    recv_buf[i] = TempByte[i];
            }


            return true;

        }

        /// <summary>
        /// Sends len bytes of byData and returns the count the socket accepted. If Send throws, it
        /// shows an error box and returns 0. Callers treat any count other than len as failure.
        /// </summary>
        private int sock_send(byte[] byData, int len)
        {
            int return_len = 0;

            try
            {
                return_len = dev_sock.Send(byData, len, SocketFlags.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Socket send error !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return return_len;
        }

        /// <summary>
        /// Collects exactly len bytes into byData by polling the non-blocking socket until they
        /// arrive or timeout ms pass, and returns how many were read. Each Receive asks only for
        /// the bytes still missing, so data for a later reply stays in the socket. A timeout or a
        /// socket error shows a box and returns the partial count.
        /// </summary>
        private int sock_recv(ref byte[] byData, int len, int timeout)
        {
            int i;
            int recv_byte = 0;
            int recved_len = 0;
            byte[] buf = new byte[2048];

            int startTickCount = Environment.TickCount; //為了達到timeout需要

            do
            {
                // Environment.TickCount counts milliseconds, so a timeout of 3000 stops about
                // three seconds after the start.
                if (Environment.TickCount > (startTickCount + timeout)) //timeout 
                {
                    MessageBox.Show("Socket receive timeout !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                else
                {
                    try
                    {
                        if (dev_sock.Available > 0)
                        {
                            // Reads into the scratch buffer, then copies the bytes into byData at
                            // the running offset.
                            recv_byte = dev_sock.Receive(buf, (int)(len - recved_len), SocketFlags.None);

                            for (i = 0; i < recv_byte; i++)
                                byData[recved_len + i] = buf[i];

                            recved_len = recved_len + recv_byte;

                            // Stops as soon as len bytes are in; the request size above keeps it
                            // from reading more.
                            if (recved_len >= len)
                            {
                                break;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Socket receive error !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                }

                // Sleeps between polls so the loop does not spin while no data is available.
                Thread.Sleep(1);

            } while (true);

            return recved_len;
        }

        /// <summary>
        /// Marshals the header into its unmanaged byte layout through a temporary HGlobal block,
        /// copies the bytes out and frees the block.
        /// </summary>
        private byte[] StructureToByteArray(PacketHeader obj)
        {
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, arr, 0, len);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        // byte數組轉結構體
        private void ByteArrayToStructure(byte[] bytearray, ref PacketHeader obj)
        {
            // bytearray must hold at least Marshal.SizeOf(obj) bytes. The header-length check in
            // cmd_send_recv ensures this before the call.
            int len = Marshal.SizeOf(obj);
            IntPtr i = Marshal.AllocHGlobal(len);
            Marshal.Copy(bytearray, 0, i, len);
            obj = (PacketHeader)Marshal.PtrToStructure(i, obj.GetType());
            Marshal.FreeHGlobal(i);
        }

        /// <summary>
        /// Enables the I/O tab controls each type supports: DO only for 2042 (16 outputs), DI only
        /// for 2051, 2052 and 2053, and both for 2055 (8 each) and 2060 (6 each). It only enables
        /// controls; nothing here disables controls enabled for an earlier device. It is called
        /// once per connect, and only when check_fw_ver passes.
        /// </summary>
        private void Set_IOtab_Layout()
        {
            switch (devtype)
            {
                case "PFN-2042":

                    // Turns the timer off for this output-only type. CONN_BTN_Click turns it back
                    // on right after, but Get_DI_Start is false, so the ticks do nothing.
                    timer1.Enabled = false;

                    // Room for two bytes as "HH HH"; the designer limit of 2 remains for the
                    // one-byte types. MaxLength limits typing only, not text set in code.
                    test_DO_TB.MaxLength = 5;
                    power_value_TB.MaxLength = 5;
                    save_value_TB.MaxLength = 5;

                    test_DO_BTN.Enabled = true;
                    test_DO_TB.Enabled = true;

                    label18.Enabled = true;
                    label19.Enabled = true;
                    label20.Enabled = true;
                    label21.Enabled = true;
                    label22.Enabled = true;

                    tDO0_BTN.Enabled = true;
                    tDO1_BTN.Enabled = true;
                    tDO2_BTN.Enabled = true;
                    tDO3_BTN.Enabled = true;
                    tDO4_BTN.Enabled = true;
                    tDO5_BTN.Enabled = true;
                    tDO6_BTN.Enabled = true;
                    tDO7_BTN.Enabled = true;
                    tDO8_BTN.Enabled = true;
                    tDO9_BTN.Enabled = true;
                    tDO10_BTN.Enabled = true;
                    tDO11_BTN.Enabled = true;
                    tDO12_BTN.Enabled = true;
                    tDO13_BTN.Enabled = true;
                    tDO14_BTN.Enabled = true;
                    tDO15_BTN.Enabled = true;

                    break;
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    label13.Enabled = true;
                    label14.Enabled = true;
                    label17.Enabled = true;

                    tDI0_PicB.Enabled = true;
                    tDI1_PicB.Enabled = true;
                    tDI2_PicB.Enabled = true;
                    tDI3_PicB.Enabled = true;
                    tDI4_PicB.Enabled = true;
                    tDI5_PicB.Enabled = true;
                    tDI6_PicB.Enabled = true;
                    tDI7_PicB.Enabled = true;

                    // The 2052 type has 8 inputs, so the second row and the two-byte length are
                    // skipped.
                    if (devtype != "PFN-2052")
                    {
                        label15.Enabled = true;
                        label16.Enabled = true;

                        tDI8_PicB.Enabled = true;
                        tDI9_PicB.Enabled = true;
                        tDI10_PicB.Enabled = true;
                        tDI11_PicB.Enabled = true;
                        tDI12_PicB.Enabled = true;
                        tDI13_PicB.Enabled = true;
                        tDI14_PicB.Enabled = true;
                        tDI15_PicB.Enabled = true;

                        test_DI_TB.MaxLength = 5;
                    }
                    
                    test_DI_TB.Enabled = true;
                    // Read-only, because this box only displays polled inputs.
                    test_DI_TB.ReadOnly = true;
                    test_DI_TB.BackColor = SystemColors.Window;

                    break;
                case "PFN-2055":
                    label13.Enabled = true;
                    label14.Enabled = true;
                    label17.Enabled = true;

                    tDI0_PicB.Enabled = true;
                    tDI1_PicB.Enabled = true;
                    tDI2_PicB.Enabled = true;
                    tDI3_PicB.Enabled = true;
                    tDI4_PicB.Enabled = true;
                    tDI5_PicB.Enabled = true;
                    tDI6_PicB.Enabled = true;
                    tDI7_PicB.Enabled = true;

                    test_DI_TB.Enabled = true;
                    test_DI_TB.ReadOnly = true;
                    test_DI_TB.BackColor = SystemColors.Window;

                    label20.Enabled = true;
                    label21.Enabled = true;
                    label22.Enabled = true;

                    test_DO_BTN.Enabled = true;
                    test_DO_TB.Enabled = true;

                    tDO0_BTN.Enabled = true;
                    tDO1_BTN.Enabled = true;
                    tDO2_BTN.Enabled = true;
                    tDO3_BTN.Enabled = true;
                    tDO4_BTN.Enabled = true;
                    tDO5_BTN.Enabled = true;
                    tDO6_BTN.Enabled = true;
                    tDO7_BTN.Enabled = true;

                    break;
                case "PFN-2060":
                    label13.Enabled = true;
                    label14.Enabled = true;
                    label17.Enabled = true;
                    
                    tDI0_PicB.Enabled = true;
                    tDI1_PicB.Enabled = true;
                    tDI2_PicB.Enabled = true;
                    tDI3_PicB.Enabled = true;
                    tDI4_PicB.Enabled = true;
                    tDI5_PicB.Enabled = true;

                    test_DI_TB.Enabled = true;
                    test_DI_TB.ReadOnly = true;
                    test_DI_TB.BackColor = SystemColors.Window;

                    label20.Enabled = true;
                    label21.Enabled = true;
                    label22.Enabled = true;

                    test_DO_BTN.Enabled = true;
                    test_DO_TB.Enabled = true;

                    tDO0_BTN.Enabled = true;
                    tDO1_BTN.Enabled = true;
                    tDO2_BTN.Enabled = true;
                    tDO3_BTN.Enabled = true;
                    tDO4_BTN.Enabled = true;
                    tDO5_BTN.Enabled = true;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true unless the firmware string is exactly "V1.0" for the 2042, 2051, 2055 or
        /// 2060 type. 2052 and 2053 always pass, and unknown types fail. A false result keeps the
        /// I/O tab inactive and input polling off.
        /// </summary>
        private bool check_fw_ver()
        {
            bool status = false;

            switch (devtype)
            {
                case "PFN-2042":

                    if(devfw == "V1.0")
                    {
                        status = false;
                    }
                    else
                    {
                        status = true;
                    }
                    
                    break;
                case "PFN-2051":

                    if (devfw == "V1.0")
                    {
                        status = false;
                    }
                    else
                    {
                        status = true;
                    }

                    break;
                case "PFN-2052":
                    status = true;
                    break;
                case "PFN-2053":
                    status = true;
                    break;
                case "PFN-2055":

                    if (devfw == "V1.0")
                    {
                        status = false;
                    }
                    else
                    {
                        status = true;
                    }

                    break;
                case "PFN-2060":

                    if (devfw == "V1.0")
                    {
                        status = false;
                    }
                    else
                    {
                        status = true;
                    }

                    break;
                default:
                    status = false;
                    break;
            }

            return status;
        }
        #endregion

        /// <summary>
        /// Toggles bit 0 of the power-on low byte, swaps the lamp image and rewrites the box. The
        /// new text fires power_value_TB_TextChanged, which parses it back into sfs_parameter and
        /// redraws all the lamps. The other PDO and SDO handlers follow the same pattern for their
        /// own bit and byte.
        /// </summary>
        private void PDO0_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x01) == 0x01)
            {
                PDO0_BTN.Image = Resources.off_lamp;
                // ~0x01 & 0xFF is 0xFE, which clears only bit 0; for example, 0x05 becomes 0x04.
                sfs_parameter[0] &= (byte)(~0x01 & 0xFF);
            }
            else
            {
                PDO0_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x01);
            }

            // The text format follows the byte count: "HH" for one byte, or "high low" for two.
            switch(do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Same toggle as PDO0_BTN_Click for bit 1 (0x02) of sfs_parameter[0]; for example, 0x00
        /// becomes 0x02.
        /// </summary>
        private void PDO1_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x02) == 0x02)
            {
                PDO1_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x02 & 0xFF);
            }
            else
            {
                PDO1_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x02);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same toggle for bit 2 (0x04) of the power-on low byte, followed by the same text
        /// rewrite.
        /// </summary>
        private void PDO2_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x04) == 0x04)
            {
                PDO2_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x04 & 0xFF);
            }
            else
            {
                PDO2_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x04);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same toggle for bit 3 (0x08) of sfs_parameter[0]; clearing it uses the mask 0xF7.
        /// </summary>
        private void PDO3_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x08) == 0x08)
            {
                PDO3_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x08 & 0xFF);
            }
            else
            {
                PDO3_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x08);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Same toggle for bit 4 (0x10) of the power-on low byte.
        /// </summary>
        private void PDO4_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x10) == 0x10)
            {
                PDO4_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x10 & 0xFF);
            }
            else
            {
                PDO4_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x10);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same toggle for bit 5 (0x20), the last bit the 2060 type shows.
        /// </summary>
        private void PDO5_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x20) == 0x20)
            {
                PDO5_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x20 & 0xFF);
            }
            else
            {
                PDO5_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x20);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 6 (0x40) of sfs_parameter[0]. pdo_pic_update enables this lamp only for types with
        /// more than six outputs.
        /// </summary>
        private void PDO6_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x40) == 0x40)
            {
                PDO6_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x40 & 0xFF);
            }
            else
            {
                PDO6_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x40);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 7 (0x80) of the power-on low byte; clearing it uses the mask 0x7F.
        /// </summary>
        private void PDO7_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x80) == 0x80)
            {
                PDO7_BTN.Image = Resources.off_lamp;
                sfs_parameter[0] &= (byte)(~0x80 & 0xFF);
            }
            else
            {
                PDO7_BTN.Image = Resources.on_lamp;
                sfs_parameter[0] |= (byte)(0x80);
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles bit 0 of the power-on high byte (output 8). It always uses the two-byte format,
        /// because this lamp is only enabled when pdo_pic_update draws 16 outputs.
        /// </summary>
        private void PDO8_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x01) == 0x01)
            {
                PDO8_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x01 & 0xFF);
            }
            else
            {
                PDO8_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x01);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 1 (0x02) of sfs_parameter[1], output 9; same two-byte rewrite as PDO8_BTN_Click.
        /// </summary>
        private void PDO9_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x02) == 0x02)
            {
                PDO9_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x02 & 0xFF);
            }
            else
            {
                PDO9_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x02);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 2 (0x04) of the power-on high byte, output 10.
        /// </summary>
        private void PDO10_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x04) == 0x04)
            {
                PDO10_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x04 & 0xFF);
            }
            else
            {
                PDO10_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x04);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 3 (0x08) of sfs_parameter[1], output 11.
        /// </summary>
        private void PDO11_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x08) == 0x08)
            {
                PDO11_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x08 & 0xFF);
            }
            else
            {
                PDO11_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x08);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 4 (0x10) of the power-on high byte, output 12.
        /// </summary>
        private void PDO12_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x10) == 0x10)
            {
                PDO12_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x10 & 0xFF);
            }
            else
            {
                PDO12_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x10);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 5 (0x20) of sfs_parameter[1], output 13.
        /// </summary>
        private void PDO13_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x20) == 0x20)
            {
                PDO13_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x20 & 0xFF);
            }
            else
            {
                PDO13_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x20);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 6 (0x40) of the power-on high byte, output 14.
        /// </summary>
        private void PDO14_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x40) == 0x40)
            {
                PDO14_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x40 & 0xFF);
            }
            else
            {
                PDO14_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x40);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Bit 7 (0x80) of sfs_parameter[1], output 15; for example, 0x00 01 becomes "80 01".
        /// </summary>
        private void PDO15_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x80) == 0x80)
            {
                PDO15_BTN.Image = Resources.off_lamp;
                sfs_parameter[1] &= (byte)(~0x80 & 0xFF);
            }
            else
            {
                PDO15_BTN.Image = Resources.on_lamp;
                sfs_parameter[1] |= (byte)(0x80);
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles bit 0 of the safe low byte in sfs_parameter[2] and rewrites save_value_TB. Its
        /// TextChanged handler parses the text back and redraws the SDO lamps.
        /// </summary>
        private void SDO0_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x01) == 0x01)
            {
                SDO0_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x01 & 0xFF);
            }
            else
            {
                SDO0_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x01);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same safe-value toggle for bit 1 (0x02) of sfs_parameter[2].
        /// </summary>
        private void SDO1_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x02) == 0x02)
            {
                SDO1_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x02 & 0xFF);
            }
            else
            {
                SDO1_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x02);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 2 (0x04) of the safe low byte.
        /// </summary>
        private void SDO2_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x04) == 0x04)
            {
                SDO2_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x04 & 0xFF);
            }
            else
            {
                SDO2_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x04);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 3 (0x08) of sfs_parameter[2].
        /// </summary>
        private void SDO3_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x08) == 0x08)
            {
                SDO3_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x08 & 0xFF);
            }
            else
            {
                SDO3_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x08);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 4 (0x10) of the safe low byte.
        /// </summary>
        private void SDO4_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x10) == 0x10)
            {
                SDO4_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x10 & 0xFF);
            }
            else
            {
                SDO4_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x10);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 5 (0x20) of sfs_parameter[2], the last bit shown for the 2060 type.
        /// </summary>
        private void SDO5_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x20) == 0x20)
            {
                SDO5_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x20 & 0xFF);
            }
            else
            {
                SDO5_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x20);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 6 (0x40) of the safe low byte; enabled only for more than six outputs.
        /// </summary>
        private void SDO6_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x40) == 0x40)
            {
                SDO6_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x40 & 0xFF);
            }
            else
            {
                SDO6_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x40);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 7 (0x80) of sfs_parameter[2].
        /// </summary>
        private void SDO7_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x80) == 0x80)
            {
                SDO7_BTN.Image = Resources.off_lamp;
                sfs_parameter[2] &= (byte)(~0x80 & 0xFF);
            }
            else
            {
                SDO7_BTN.Image = Resources.on_lamp;
                sfs_parameter[2] |= (byte)(0x80);
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 0 of the safe high byte, output 8. It always uses the two-byte format, as
        /// PDO8_BTN_Click does.
        /// </summary>
        private void SDO8_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x01) == 0x01)
            {
                SDO8_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x01 & 0xFF);
            }
            else
            {
                SDO8_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x01);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 1 (0x02) of sfs_parameter[3], output 9.
        /// </summary>
        private void SDO9_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x02) == 0x02)
            {
                SDO9_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x02 & 0xFF);
            }
            else
            {
                SDO9_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x02);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 2 (0x04) of the safe high byte, output 10.
        /// </summary>
        private void SDO10_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x04) == 0x04)
            {
                SDO10_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x04 & 0xFF);
            }
            else
            {
                SDO10_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x04);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 3 (0x08) of sfs_parameter[3], output 11.
        /// </summary>
        private void SDO11_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x08) == 0x08)
            {
                SDO11_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x08 & 0xFF);
            }
            else
            {
                SDO11_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x08);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 4 (0x10) of the safe high byte, output 12.
        /// </summary>
        private void SDO12_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x10) == 0x10)
            {
                SDO12_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x10 & 0xFF);
            }
            else
            {
                SDO12_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x10);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 5 (0x20) of sfs_parameter[3], output 13.
        /// </summary>
        private void SDO13_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x20) == 0x20)
            {
                SDO13_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x20 & 0xFF);
            }
            else
            {
                SDO13_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x20);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 6 (0x40) of the safe high byte, output 14.
        /// </summary>
        private void SDO14_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x40) == 0x40)
            {
                SDO14_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x40 & 0xFF);
            }
            else
            {
                SDO14_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x40);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Bit 7 (0x80) of sfs_parameter[3], output 15.
        /// </summary>
        private void SDO15_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x80) == 0x80)
            {
                SDO15_BTN.Image = Resources.off_lamp;
                sfs_parameter[3] &= (byte)(~0x80 & 0xFF);
            }
            else
            {
                SDO15_BTN.Image = Resources.on_lamp;
                sfs_parameter[3] |= (byte)(0x80);
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Turns edited power-on text into sfs_parameter[0..do_data_len-1] and redraws the PDO
        /// lamps. Incomplete or invalid text, such as "N/A" or a lone "1" when two bytes are
        /// needed, is ignored without a message, so the bytes keep their last valid value.
        /// </summary>
        private void power_value_TB_TextChanged(object sender, EventArgs e)
        {
            if (!CheckHexData(power_value_TB.Text, false))
            {
                return;
            }


            byte[] power_value_data = new byte[do_data_len];


            // With do_data_len 2, "1A 2B" sets [1]=0x1A and [0]=0x2B.
            if (!GetHexData(power_value_TB.Text, ref power_value_data, do_data_len, false))
            {
                return;
            }


            // Only the power-on bytes change; the safe bytes 2 and 3 are untouched.
            for (int i = 0; i < do_data_len; i++)
            {
                sfs_parameter[i] = power_value_data[i];
            }


            pdo_pic_update();


        }

        /// <summary>
        /// Same as power_value_TB_TextChanged for the safe value. It writes sfs_parameter[2] and
        /// [3], or only [2] for one-byte types, then redraws the SDO lamps.
        /// </summary>
        private void save_value_TB_TextChanged(object sender, EventArgs e)
        {
            if (!CheckHexData(save_value_TB.Text, false))
            {
                return;
            }


            byte[] save_value_data = new byte[do_data_len];


            if (!GetHexData(save_value_TB.Text, ref save_value_data, do_data_len, false))
            {
                return;
            }


            for (int i = 0; i < do_data_len; i++)
            {
                // The offset of 2 puts the safe value after the power-on bytes.
                sfs_parameter[i + 2] = save_value_data[i];
            }

            sdo_pic_update();
        }

        /// <summary>
        /// Allows hex digits in either case, space, backspace and code 15, and swallows everything
        /// else. Commas and tabs, which the parsers also accept as separators, cannot be typed.
        /// </summary>
        private void power_value_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)15)//Back space keyChar=8,category=010
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as power_value_TB_KeyPress.
        /// </summary>
        private void save_value_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)15)//Back space keyChar=8,category=010
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter for the DO test box.
        /// </summary>
        private void test_DO_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)15)//Back space keyChar=8,category=010
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter; the box becomes read-only once the I/O tab is laid out.
        /// </summary>
        private void test_DI_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)15)//Back space keyChar=8,category=010
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
            {
                e.Handled = false;
            }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Polls the inputs with command 0xA005 on each tick and draws them, but only while polling
        /// is enabled and the I/O tab is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int recv_buf_len = 0;
            byte[] recv_buf = new byte[4];

            // Index 1 of tabControl1 is IO_tabPg, the second page the designer adds.
            if (Get_DI_Start && tabControl1.SelectedIndex == 1)
            {
                // The timer is off while the command runs, so no tick fires inside its error boxes.
                // After a failed poll it stays off until the next connect.
                timer1.Enabled = false;
                if (!cmd_send_recv(0xA005, 0, null, ref recv_buf, ref recv_buf_len))
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                timer1.Enabled = true;

                if (recv_buf_len > 0)
                {
                    // Zero padding to four bytes means a one-byte reply still gives tdi_pic_update
                    // a valid index 1, which then reads as inputs 8–15 all off.
                    byte[] di_data = new byte[4];
                    Array.Copy(recv_buf, di_data, Math.Min(recv_buf_len, di_data.Length));
                    tdi_pic_update(di_data);
                }
            }
        }

        /// <summary>
        /// Toggles output-test bit 0 in tDO_data, swaps Red and White, and rewrites test_DO_TB; its
        /// TextChanged handler parses the text back and redraws. Nothing is sent until
        /// test_DO_BTN_Click.
        /// </summary>
        private void tDO0_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x01) == 0x01)
            {
                tDO0_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x01 & 0xFF);
            }
            else
            {
                tDO0_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x01);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same toggle for bit 1 (0x02) of tDO_data[0].
        /// </summary>
        private void tDO1_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x02) == 0x02)
            {
                tDO1_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x02 & 0xFF);
            }
            else
            {
                tDO1_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x02);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 2 (0x04) of the output-test low byte.
        /// </summary>
        private void tDO2_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x04) == 0x04)
            {
                tDO2_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x04 & 0xFF);
            }
            else
            {
                tDO2_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x04);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 3 (0x08) of tDO_data[0].
        /// </summary>
        private void tDO3_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x08) == 0x08)
            {
                tDO3_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x08 & 0xFF);
            }
            else
            {
                tDO3_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x08);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 4 (0x10) of the output-test low byte.
        /// </summary>
        private void tDO4_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x10) == 0x10)
            {
                tDO4_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x10 & 0xFF);
            }
            else
            {
                tDO4_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x10);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 5 (0x20) of tDO_data[0], the last output of the 2060 type.
        /// </summary>
        private void tDO5_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x20) == 0x20)
            {
                tDO5_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x20 & 0xFF);
            }
            else
            {
                tDO5_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x20);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 6 (0x40); enabled only for types with more than six outputs.
        /// </summary>
        private void tDO6_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x40) == 0x40)
            {
                tDO6_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x40 & 0xFF);
            }
            else
            {
                tDO6_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x40);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bit 7 (0x80) of tDO_data[0].
        /// </summary>
        private void tDO7_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x80) == 0x80)
            {
                tDO7_BTN.Image = Resources.White;
                tDO_data[0] &= (byte)(~0x80 & 0xFF);
            }
            else
            {
                tDO7_BTN.Image = Resources.Red;
                tDO_data[0] |= (byte)(0x80);
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Output 8, bit 0 of tDO_data[1]. It always uses the two-byte format, because only the
        /// 16-output type enables it.
        /// </summary>
        private void tDO8_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x01) == 0x01)
            {
                tDO8_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x01 & 0xFF);
            }
            else
            {
                tDO8_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x01);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 1 (0x02) of tDO_data[1], output 9.
        /// </summary>
        private void tDO9_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x02) == 0x02)
            {
                tDO9_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x02 & 0xFF);
            }
            else
            {
                tDO9_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x02);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 2 (0x04) of the output-test high byte, output 10.
        /// </summary>
        private void tDO10_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x04) == 0x04)
            {
                tDO10_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x04 & 0xFF);
            }
            else
            {
                tDO10_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x04);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 3 (0x08) of tDO_data[1], output 11.
        /// </summary>
        private void tDO11_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x08) == 0x08)
            {
                tDO11_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x08 & 0xFF);
            }
            else
            {
                tDO11_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x08);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 4 (0x10) of the output-test high byte, output 12.
        /// </summary>
        private void tDO12_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x10) == 0x10)
            {
                tDO12_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x10 & 0xFF);
            }
            else
            {
                tDO12_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x10);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 5 (0x20) of tDO_data[1], output 13.
        /// </summary>
        private void tDO13_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x20) == 0x20)
            {
                tDO13_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x20 & 0xFF);
            }
            else
            {
                tDO13_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x20);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 6 (0x40) of the output-test high byte, output 14.
        /// </summary>
        private void tDO14_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x40) == 0x40)
            {
                tDO14_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x40 & 0xFF);
            }
            else
            {
                tDO14_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x40);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Bit 7 (0x80) of tDO_data[1], output 15.
        /// </summary>
        private void tDO15_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x80) == 0x80)
            {
                tDO15_BTN.Image = Resources.White;
                tDO_data[1] &= (byte)(~0x80 & 0xFF);
            }
            else
            {
                tDO15_BTN.Image = Resources.Red;
                tDO_data[1] |= (byte)(0x80);
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Parses edited DO text into tDO_data[0..do_data_len-1] and redraws the lamps. Incomplete
        /// or invalid text is ignored without a message, as in the value boxes.
        /// </summary>
        private void test_DO_TB_TextChanged(object sender, EventArgs e)
        {
            if (!CheckHexData(test_DO_TB.Text, false))
            {
                return;
            }


            byte[] test_do_data = new byte[do_data_len];

            if (!GetHexData(test_DO_TB.Text, ref test_do_data, do_data_len, false))
            {
                return;
            }


            for (int i = 0; i < do_data_len; i++)
            {
                // Only the first do_data_len bytes change; for one-byte types tDO_data[1] keeps
                // its value.
                tDO_data[i] = test_do_data[i];
            }


            tdo_pic_update();

        }

        /// <summary>
        /// Writes the DO test bits with command 0xA007, but only while plc_status is false and the
        /// type has outputs. The text is checked and parsed again, this time with messages, then
        /// sent as do_data_len bytes, low byte first. An empty reply means success.
        /// </summary>
        private void test_DO_BTN_Click(object sender, EventArgs e)
        {
            if (plc_status)
            {
                // plc_status comes from the reads made during connect; it is not read again before
                // this check.
                string s = "PROFINET Connection : ONLINE\r\r";
                    s += "DO test function will be disable to avoid changing current DO state";

                MessageBox.Show(s, "Waring", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            // DI polling is paused during the write so a timer tick cannot interleave another
            // command on the same socket. A write that stops early resumes it as it was.
            bool di_start = Get_DI_Start;
            // Polling is paused only for types with outputs; the other types and unknown types
            // return before touching the flag.
            switch (devtype)
            {
                case "PFN-2042":
                    Get_DI_Start = false;
                    break;
                case "PFN-2051":
                    return;
                case "PFN-2052":
                    return;
                case "PFN-2053":
                    return;
                case "PFN-2055":
                    Get_DI_Start = false;
                    break;
                case "PFN-2060":
                    Get_DI_Start = false;
                    break;
                default:
                    return;
            }

            // Each early exit restores the saved flag.
            if (!CheckHexData(test_DO_TB.Text, true))
            {
                Get_DI_Start = di_start;
                return;
            }


            byte[] test_do_data = new byte[do_data_len];

            if (!GetHexData(test_DO_TB.Text, ref test_do_data, do_data_len, true))
            {
                Get_DI_Start = di_start;
                return;
            }

            // The parsed bytes, low byte first; for example, the text "12 34" goes out as 34 12.
            byte[] buffer = new byte[do_data_len];
            for (int i = 0; i < do_data_len; i++)
                buffer[i] = test_do_data[i];

            int recv_buf_len = 0;
            byte[] recv_buf = new byte[128];

            // The payload length is do_data_len, 1 or 2 bytes, which cmd_send_recv takes from
            // buffer.Length.
            if (!cmd_send_recv(0xA007, 0, buffer, ref recv_buf, ref recv_buf_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Get_DI_Start = di_start;
                return;
            }

            // After success, polling resumes for the 2055 and 2060 types and stays off for 2042,
            // whatever the flag was before.
            if (recv_buf_len == 0)
            {
                switch (devtype)
                {
                    case "PFN-2042":
                        Get_DI_Start = false;
                        break;
                    case "PFN-2051":
                        return;
                    case "PFN-2052":
                        return;
                    case "PFN-2053":
                        return;
                    case "PFN-2055":
                        Get_DI_Start = true;
                        break;
                    case "PFN-2060":
                        Get_DI_Start = true;
                        break;
                    default:
                        return;
                }

                return;
            }
            else
            {
                // An error reply restores polling to its state before the write.
                Get_DI_Start = di_start;
                string s = Encoding.Default.GetString(recv_buf);

                if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (DO Test) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (DO Test) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }
    }
}
