/*
 * Lets a user pick a network card, find the PROFINET devices on it with a multicast DCP Identify,
 * list their type, name and addresses, and change a device's name or IP settings with DCP Set.
 * MainForm_Load fills cmodule.nic_info in the same order as the card list. Choosing a card opens
 * it for capture and stores its MAC in cmodule, which every later request needs, so the search
 * button stays disabled until then. DCP_Request builds each raw Ethernet frame, sends it and
 * collects matching replies until a deadline. Each call uses a fresh Xid, so late answers to an
 * earlier request are dropped. Identify replies are parsed into cmodule.dcp_info, whose entry
 * index is also the row index of the list and the index passed back through SetDevName and
 * SetNetwork.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SharpPcap;
using SharpPcap.LibPcap;

namespace PFN_Tool
{
    /// <summary>
    /// device_count is how many leading entries of sub hold parsed replies; sub is sized elsewhere,
    /// and its length caps how many devices one search can record.
    /// </summary>
    public struct STRUC_DCP_Info
    {
        public int device_count;
        public STRUC_DCP_SubInfo[] sub;
    }

    /// <summary>
    /// One found device, held both as display strings (MAC as dash-separated hex, IP, mask and
    /// gateway as dotted decimal) and as byte arrays; the parse copies into the arrays, so they
    /// must already exist, with 6 bytes for the MAC and 4 for each of the others.
    /// </summary>
    public struct STRUC_DCP_SubInfo
    {
        public string device_type;
        public string device_name;
        public string device_ip;
        public string device_mask;
        public string device_gateway;
        public string device_mac;
        public byte[] device_ip_b;
        public byte[] device_mask_b;
        public byte[] device_gateway_b;
        public byte[] device_mac_b;
    }

    /// <summary>
    /// One local card; nic_ip and nic_ip_b are not set when the card has no IPv4 address, and the
    /// IP part of its entry in the card list is then empty.
    /// </summary>
    public struct STRUC_NIC_Info
    {
        public string nic_ip;
        public string nic_mac;
        public byte[] nic_ip_b;
        public byte[] nic_mac_b;
    }

    /// <summary>
    /// Finds the PROFINET devices on the chosen network card by DCP Identify, lists them, and
    /// opens DevBasicConfig on one; DevBasicConfig calls back SetDevName and SetNetwork, which
    /// send DCP Set to the device.
    /// </summary>
    public partial class MainForm : Form
    {
        public CModule cmodule = new CModule();

        private List<LibPcapLiveDevice> pcap_devices = new List<LibPcapLiveDevice>();
        private LibPcapLiveDevice pcap_device;
        /// <summary>
        /// Transaction id of the last DCP request; DCP_Request increments it before each send and
        /// matches replies on it, and in the default unchecked context it wraps to 0 after
        /// UInt32.MaxValue.
        /// </summary>
        private UInt32 dcp_xid = 0;

        /// <summary>
        /// Identify requests go to this DCP multicast address, so every device on the segment
        /// receives them.
        /// </summary>
        private static readonly byte[] DCP_MULTICAST_MAC = { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 };

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the card list from the pcap devices, each shown by its connection name, IP and MAC.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Cards without a MAC address are left out, so index i here, in cmodule.nic_info and
            // in nic_CB all refer to the same card; nic_CB_SelectedIndexChanged relies on that.
            pcap_devices = LibPcapLiveDeviceList.Instance.Where(d => d.MacAddress != null).ToList();

            cmodule.NIC_Initial(pcap_devices.Count);

            for (int i = 0; i < pcap_devices.Count; i++)
            {
                cmodule.nic_info[i].nic_mac_b = pcap_devices[i].MacAddress.GetAddressBytes();
                cmodule.nic_info[i].nic_mac += BitConverter.ToString(cmodule.nic_info[i].nic_mac_b);

                foreach (PcapAddress address in pcap_devices[i].Addresses)
                {
                    // Only the first IPv4 address of the card is kept; IPv6 entries and entries
                    // without an address are skipped.
                    if (address.Addr.ipAddress != null && address.Addr.ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        cmodule.nic_info[i].nic_ip_b = address.Addr.ipAddress.GetAddressBytes();
                        cmodule.nic_info[i].nic_ip += address.Addr.ipAddress.ToString();
                        break;
                    }
                }

                // When no connection name is found for this MAC, the pcap device name is shown
                // instead.
                string name = cmodule.GetCONNECTIONname(cmodule.nic_info[i].nic_mac_b);
                if (name == "")
                {
                    name = pcap_devices[i].Name;
                }
                nic_CB.Items.Add(name + "  (" + cmodule.nic_info[i].nic_ip + ", " + cmodule.nic_info[i].nic_mac + ")");
            }

            // A search needs an opened card and its MAC, and only selecting a card provides them.
            search_BTN.Enabled = false;
        }

        private void nic_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The card opened before is closed first, so only one capture handle is open at a
            // time.
            if (pcap_device != null)
            {
                pcap_device.Close();
            }

            pcap_device = pcap_devices[nic_CB.SelectedIndex];
            // The 100 ms read timeout keeps GetNextPacket in DCP_Request from waiting
            // indefinitely, so its deadline loop can end even when no frames arrive.
            pcap_device.Open(DeviceModes.Promiscuous, 100);
            // Only PROFINET frames (EtherType 0x8892) are captured, which keeps other traffic out
            // of the reply loop.
            pcap_device.Filter = "ether proto 0x8892";

            cmodule.pcap_device_description = pcap_device.Description ?? pcap_device.Name;
            // DCP_Request uses local_mac_b as the source address and to recognise the replies
            // meant for this card.
            cmodule.local_mac_b = cmodule.nic_info[nic_CB.SelectedIndex].nic_mac_b;
            cmodule.local_mac_wo_dash = BitConverter.ToString(cmodule.local_mac_b).Replace("-", "");
            nic_LB.Text = cmodule.pcap_device_description + "  " + cmodule.nic_info[nic_CB.SelectedIndex].nic_ip + "  " + cmodule.nic_info[nic_CB.SelectedIndex].nic_mac;

            search_BTN.Enabled = true;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pcap_device != null)
            {
                pcap_device.Close();
            }
        }

        /// <summary>
        /// Sends DCP Identify All and fills cmodule.dcp_info from the answers of the next two seconds.
        /// </summary>
        private void search_BTN_Click(object sender, EventArgs e)
        {
            // DCP_Request holds the UI thread for the full two seconds, so the cursor shows a wait
            // and the button is disabled until it returns.
            this.Cursor = Cursors.WaitCursor;
            search_BTN.Enabled = false;

            // The All selector block (option 0xFF, suboption 0xFF, length 0), which every device
            // answers.
            byte[] block_all = { 0xFF, 0xFF, 0x00, 0x00 };
            // Identify is sent with FrameID 0xFEFE and service 5, and its replies come back with
            // FrameID 0xFEFF; every reply within the two seconds is gathered.
            List<byte[]> replies = DCP_Request(DCP_MULTICAST_MAC, 0xFEFE, 0x05, block_all, 0xFEFF, 2000, false);

            // Each search replaces the previous results; replies beyond the length of sub are
            // dropped.
            cmodule.dcp_info.device_count = 0;
            foreach (byte[] frame in replies)
            {
                if (cmodule.dcp_info.device_count < cmodule.dcp_info.sub.Length)
                {
                    DCP_Identify_Parse(frame, cmodule.dcp_info.device_count);
                    cmodule.dcp_info.device_count++;
                }
            }

            live_list_update();

            search_BTN.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the device's MAC, type of station (2/1), NameOfStation (2/2) and IP parameter (1/2)
        /// from an Identify reply into cmodule.dcp_info.sub[index].
        /// </summary>
        private void DCP_Identify_Parse(byte[] frame, int index)
        {
            Array.Copy(frame, 6, cmodule.dcp_info.sub[index].device_mac_b, 0, 6);
            cmodule.dcp_info.sub[index].device_mac = BitConverter.ToString(cmodule.dcp_info.sub[index].device_mac_b);
            cmodule.dcp_info.sub[index].device_type = "";
            cmodule.dcp_info.sub[index].device_name = "";

            // The blocks end at 26 plus DCPDataLength (bytes 24 and 25), capped at the frame
            // length, so the zero padding of a short frame is never read as blocks and a length
            // larger than the frame is not followed.
            int end = Math.Min(frame.Length, 26 + ((frame[24] << 8) | frame[25]));
            int at = 26;
            // A block needs its 4 header bytes and the 2-byte BlockInfo before any data, hence at
            // + 6.
            while (at + 6 <= end)
            {
                int option = frame[at];
                int suboption = frame[at + 1];
                int len = (frame[at + 2] << 8) | frame[at + 3];
                // The data follows the 2-byte BlockInfo.
                int data = at + 6;
                // len counts the BlockInfo, so the data is len - 2 bytes, cut at the end of the
                // blocks; a NameOfStation block of length 12 carries a 10-character name.
                int data_len = Math.Min(len - 2, end - data);

                if (option == 2 && suboption == 1)
                {
                    cmodule.dcp_info.sub[index].device_type = Encoding.ASCII.GetString(frame, data, data_len);
                }
                else if (option == 2 && suboption == 2)
                {
                    cmodule.dcp_info.sub[index].device_name = Encoding.ASCII.GetString(frame, data, data_len);
                }
                else if (option == 1 && suboption == 2 && data_len >= 12)
                {
                    // The IP parameter block holds IP, mask and gateway as 4 bytes each; shorter
                    // blocks are skipped, so these fields keep whatever the entry at this index
                    // held before.
                    Array.Copy(frame, data, cmodule.dcp_info.sub[index].device_ip_b, 0, 4);
                    Array.Copy(frame, data + 4, cmodule.dcp_info.sub[index].device_mask_b, 0, 4);
                    Array.Copy(frame, data + 8, cmodule.dcp_info.sub[index].device_gateway_b, 0, 4);
                    cmodule.dcp_info.sub[index].device_ip = string.Join(".", cmodule.dcp_info.sub[index].device_ip_b);
                    cmodule.dcp_info.sub[index].device_mask = string.Join(".", cmodule.dcp_info.sub[index].device_mask_b);
                    cmodule.dcp_info.sub[index].device_gateway = string.Join(".", cmodule.dcp_info.sub[index].device_gateway_b);
                }

                // Unknown blocks are stepped over the same way, and blocks of odd length carry one
                // pad byte: a block with len 5 takes 4 + 5 + 1 = 10 bytes, one with len 12 takes
                // 16.
                at += 4 + len + (len & 1);
            }
        }

        /// <summary>
        /// Redraws the device list from cmodule.dcp_info.
        /// </summary>
        public void live_list_update()
        {
            live_LV.Items.Clear();

            // Only the first device_count entries are shown, so row i stands for dcp_info.sub[i],
            // the index later handed to DevBasicConfig.
            for (int i = 0; i < cmodule.dcp_info.device_count; i++)
            {
                ListViewItem item = live_LV.Items.Add((i + 1).ToString());
                item.SubItems.Add(cmodule.dcp_info.sub[i].device_type);
                item.SubItems.Add(cmodule.dcp_info.sub[i].device_name);
                item.SubItems.Add(cmodule.dcp_info.sub[i].device_ip);
                item.SubItems.Add(cmodule.dcp_info.sub[i].device_mask);
                item.SubItems.Add(cmodule.dcp_info.sub[i].device_gateway);
                item.SubItems.Add(cmodule.dcp_info.sub[i].device_mac);
            }
        }

        /// <summary>
        /// Opens the basic configuration of the chosen device; search stays off until it closes.
        /// </summary>
        private void live_LV_DoubleClick(object sender, EventArgs e)
        {
            if (live_LV.SelectedIndices.Count == 0)
            {
                return;
            }

            // While the configuration window works with this index, the search button and the list
            // stay disabled, so a new search cannot overwrite dcp_info.
            search_BTN.Enabled = false;
            live_LV.Enabled = false;

            DevBasicConfig config = new DevBasicConfig(this, live_LV.SelectedIndices[0]);
            config.Show();
        }

        /// <summary>
        /// Undoes the disabling done in live_LV_DoubleClick.
        /// </summary>
        public void Search_Function_Enable()
        {
            search_BTN.Enabled = true;
            live_LV.Enabled = true;
        }

        /// <summary>
        /// DCP Set NameOfStation (2/2), kept permanently; true only when the device confirms.
        /// </summary>
        public bool SetDevName(string name, int index)
        {
            // Encoding.ASCII turns any character outside ASCII into '?' before it is sent.
            return DCP_Set(index, 0x02, 0x02, Encoding.ASCII.GetBytes(name));
        }

        /// <summary>
        /// DCP Set IP parameter (1/2): IP, mask and gateway, kept permanently; true only when the
        /// device confirms.
        /// </summary>
        public bool SetNetwork(byte[] ip, byte[] mask, byte[] gateway, int index)
        {
            // The data is IP, mask and gateway back to back, 12 bytes when each array has 4, which
            // is the same layout DCP_Identify_Parse reads.
            return DCP_Set(index, 0x01, 0x02, ip.Concat(mask).Concat(gateway).ToArray());
        }

        /// <summary>
        /// Sends one DCP Set block to the device's MAC and reads the Set result block (5/4) of its
        /// reply: option, suboption and error, where error 0 means done.
        /// </summary>
        private bool DCP_Set(int index, byte option, byte suboption, byte[] data)
        {
            // No card has been opened yet, so nothing can be sent.
            if (pcap_device == null)
            {
                return false;
            }

            // The block length counts the 2-byte BlockQualifier, and its value 0x0001 asks for the
            // permanent store; the name plc1 gives len 6 and no pad, while a 3-character name
            // gives len 5 and one pad byte.
            int len = data.Length + 2;
            List<byte> block = new List<byte> { option, suboption, (byte)(len >> 8), (byte)len, 0x00, 0x01 };
            block.AddRange(data);
            if ((len & 1) == 1)
            {
                block.Add(0x00);
            }

            // Set goes straight to the device's MAC with service 4 and FrameID 0xFEFD in both
            // directions; only the first matching reply within three seconds is used.
            List<byte[]> replies = DCP_Request(cmodule.dcp_info.sub[index].device_mac_b, 0xFEFD, 0x04, block.ToArray(), 0xFEFD, 3000, true);
            if (replies.Count == 0)
            {
                return false;
            }

            byte[] frame = replies[0];
            // The blocks are bounded the same way as in DCP_Identify_Parse.
            int end = Math.Min(frame.Length, 26 + ((frame[24] << 8) | frame[25]));
            // at + 7 is needed to read the option, suboption and error at at+4 to at+6 of a result
            // block; 05 04 00 03 02 02 00 is a NameOfStation result with error 0, so true, and its
            // odd length 3 puts the next block 8 bytes on.
            for (int at = 26; at + 7 <= end; )
            {
                int block_len = (frame[at + 2] << 8) | frame[at + 3];
                if (frame[at] == 5 && frame[at + 1] == 4 && frame[at + 4] == option && frame[at + 5] == suboption)
                {
                    return frame[at + 6] == 0;
                }
                at += 4 + block_len + (block_len & 1);
            }
            // A reply without a result block for this option and suboption counts as a failure.
            return false;
        }

        /// <summary>
        /// Sends one DCP request from this card and gathers, for at most wait_ms, the replies to it:
        /// frames addressed to this card with the reply FrameID, a success response type and the
        /// request's Xid. first_only stops at the first reply.
        /// </summary>
        private List<byte[]> DCP_Request(byte[] dst_mac, UInt16 frame_id, byte service_id, byte[] blocks, UInt16 reply_frame_id, int wait_ms, bool first_only)
        {
            List<byte[]> replies = new List<byte[]>();
            // A new Xid for each request lets the loop below ignore late replies to an earlier
            // one.
            dcp_xid++;

            // Frames shorter than 60 bytes are zero-padded to the Ethernet minimum without FCS,
            // and DCPDataLength still marks where the blocks end; Identify's 4-byte block needs 30
            // bytes and is sent as 60.
            byte[] frame = new byte[Math.Max(60, 26 + blocks.Length)];
            Array.Copy(dst_mac, 0, frame, 0, 6);
            Array.Copy(cmodule.local_mac_b, 0, frame, 6, 6);
            frame[12] = 0x88;
            frame[13] = 0x92;
            frame[14] = (byte)(frame_id >> 8);
            frame[15] = (byte)frame_id;
            frame[16] = service_id;
            // Service type 0 marks a request; a successful response carries 1, which the loop
            // below checks.
            frame[17] = 0x00;
            frame[18] = (byte)(dcp_xid >> 24);
            frame[19] = (byte)(dcp_xid >> 16);
            frame[20] = (byte)(dcp_xid >> 8);
            frame[21] = (byte)dcp_xid;
            // Bytes 22 and 23 are the ResponseDelay, which lets devices spread their answers to an
            // Identify; Identify sets it to 1 and other requests leave it at 0.
            frame[23] = (byte)(frame_id == 0xFEFE ? 0x01 : 0x00);
            frame[24] = (byte)(blocks.Length >> 8);
            frame[25] = (byte)blocks.Length;
            blocks.CopyTo(frame, 26);

            pcap_device.SendPacket(frame);

            // The deadline is fixed when the frame is sent, and frames that do not match do not
            // extend it.
            DateTime end = DateTime.Now.AddMilliseconds(wait_ms);
            while (DateTime.Now < end)
            {
                PacketCapture capture;
                if (pcap_device.GetNextPacket(out capture) != GetPacketStatus.PacketRead)
                {
                    continue;
                }

                byte[] reply = capture.GetPacket().Data;
                // To be kept, a reply must be at least a DCP header long and be addressed to this
                // card, with the expected FrameID, the same service, service type 1 (success) and
                // the same Xid as the frame just sent.
                if (reply.Length < 26 || !reply.Take(6).SequenceEqual(cmodule.local_mac_b)
                    || ((reply[14] << 8) | reply[15]) != reply_frame_id || reply[16] != service_id || reply[17] != 0x01
                    || !reply.Skip(18).Take(4).SequenceEqual(frame.Skip(18).Take(4)))
                {
                    continue;
                }

                replies.Add(reply);
                if (first_only)
                {
                    break;
                }
            }

            return replies;
        }
    }
}
