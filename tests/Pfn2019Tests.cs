/*
 * Runs the PFN-2019 configuration form end to end against a Device on its own loopback address.
 * Each test sets values on the Device, opens the form, drives its tabs, buttons and text boxes
 * through Ui, then checks the form's controls or what the Device received. Where a test changes
 * the Device after connecting, it clicks the matching update button before asserting. Every test
 * closes the form and stops its Device.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DeviceStub;
using pfn2019;
using Xunit;

namespace PFN.Tests
{
    public class Pfn2019Tests
    {
        /// <summary>
        /// Fails the test if showing the form raised any message box, since a refused connect
        /// reports itself that way (see ConnectRefusesAnotherModuleType).
        /// </summary>
        static Config_2019 Open(Device d)
        {
            var f = new Config_2019(new[] { Ui.IP(d) });
            Assert.Empty(Ui.Answering(f.Show));
            return f;
        }

        /// <summary>
        /// Single throws if the row label is missing or repeated, so a renamed Info row fails the
        /// test rather than reading the wrong value.
        /// </summary>
        static string Info(Config_2019 f, string item)
        {
            return Ui.Get<ListView>(f, "Info_listView").Items.Cast<ListViewItem>().Single(i => i.Text == item).SubItems[1].Text;
        }

        static void Show(Config_2019 f, string page)
        {
            Ui.Get<TabControl>(f, "tabControl1").SelectedTab = Ui.Get<TabPage>(f, page);
        }

        /// <summary>
        /// The readings include a negative one on CH1 so that both the signed-decimal and the hex
        /// forms can be checked, and a CJC of 253, which the AI page shows as 25.3 in units of
        /// 0.1°C.
        /// </summary>
        static Device Stub()
        {
            var d = Ui.Stub("PFN-2019");
            d.Readings = new short[] { 100, -200, 300, 400, 500, 600, 700, 800, 900, 1000 };
            d.Cjc = 253;
            return d;
        }

        [Fact]
        public void ConnectListsTheParametersAndUpdateReadsThemAgain()
        {
            var d = Stub();
            // 0x0B sets bits 0, 1 and 3 (1+2+8); the Info rows below are what those bits must read
            // as.
            d.Options = 0x0B;
            d.Enabled[0] = 1;
            d.Modes[0] = 8;
            d.Offsets[0] = 12;
            var f = Open(d);
            Assert.StartsWith("PFN-2019 Configuration v", f.Text);
            Assert.Equal("OFFLINE", Info(f, "PROFINET Connection"));
            Assert.Equal("0x01", Info(f, "Module Selected"));
            Assert.Equal("Big Endian(Motorola)", Info(f, "Byte Order"));
            Assert.Equal("2's Complement HEX", Info(f, "Data Format"));
            Assert.Equal("60HZ rejection", Info(f, "Filter Selection"));
            Assert.Equal("Enable", Info(f, "CJC Enable(TC)"));
            Assert.Equal("Disable", Info(f, "Wire Detection(TC)"));
            Assert.Equal("Enable", Info(f, "CH-0 Channel"));
            Assert.Equal("+/-10V (Code:0x08)", Info(f, "CH-0 TypeCode"));
            Assert.Equal("12", Info(f, "CH-0 CJC Offset(TC)(Unit: 0.1°C)"));
            // In hex data format, the label for the +/-10V code 8 ends with the signed range
            // 0x8000 ~ 0x7FFF.
            Assert.EndsWith("0x8000 ~ 0x7FFF", Ui.Get<Label>(f, "CH0_LB").Text);
            Assert.Equal(4, Ui.Get<TabControl>(f, "tabControl1").TabCount);

            // These changes reach the form only through the updateInfo_BTN click below; with
            // Options back at 0, the 4~20mA label reads in decimal as 4000 ~ 20000.
            d.PlcOnline = true;
            d.Modes[9] = 7;
            d.Options = 0;
            Ui.Click(f, "updateInfo_BTN");
            Assert.Equal("ONLINE", Info(f, "PROFINET Connection"));
            Assert.Equal("+4~20mA (Code:0x07)", Info(f, "CH-9 TypeCode"));
            Assert.EndsWith("4000 ~ 20000", Ui.Get<Label>(f, "CH9_LB").Text);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void ConnectRefusesAnotherModuleType()
        {
            // A PFN-2055 reports a type this form must refuse, with one message and only its first
            // tab left.
            var d = Ui.Stub("PFN-2055");
            var f = new Config_2019(new[] { Ui.IP(d) });
            Assert.Equal(new[] { "Unknow device type (PFN-2055) !!" }, Ui.Answering(f.Show));
            Assert.Equal(1, Ui.Get<TabControl>(f, "tabControl1").TabCount);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void ValuesShowInEitherByteOrderAndFormat()
        {
            var d = Stub();
            var f = Open(d);
            Show(f, "AI_tabPg");
            Ui.Click(f, "updateAI_BTN");
            Assert.Equal("25.3", Ui.Get<TextBox>(f, "CJC_TB").Text);
            Assert.Equal("-200", Ui.Get<TextBox>(f, "CH1_TB").Text);
            Assert.Equal("1000", Ui.Get<TextBox>(f, "CH9_TB").Text);

            // 0x03 takes effect only after the Info update reads the options again; -200 then
            // shows as FF38 (65536 - 200 = 65336 = 0xFF38) and 1000 as 03E8.
            d.Options = 0x03;
            Show(f, "Info_tabPg");
            Ui.Click(f, "updateInfo_BTN");
            Show(f, "AI_tabPg");
            Ui.Click(f, "updateAI_BTN");
            Assert.Equal("FF38", Ui.Get<TextBox>(f, "CH1_TB").Text);
            Assert.Equal("03E8", Ui.Get<TextBox>(f, "CH9_TB").Text);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void AutoUpdateFollowsTheModuleAndStopsOnACommunicationError()
        {
            var d = Stub();
            var f = Open(d);
            Show(f, "AI_tabPg");
            // Checking the box starts periodic reads; 1500 ms of pumping gives the timer time to
            // pick up CH0's new value of -7.
            Ui.Get<CheckBox>(f, "AI_update_CHKB").Checked = true;
            d.Readings[0] = -7;
            Ui.Pump(1500);
            Assert.Equal("-7", Ui.Get<TextBox>(f, "CH0_TB").Text);

            // Stopping the Device and closing the form's own socket makes the next timed read
            // fail. Answering dismisses the error box so pumping can go on. The Device is already
            // stopped, so the test ends without d.Stop.
            d.Stop();
            Ui.Get<System.Net.Sockets.Socket>(f, "dev_sock").Close();
            Ui.Answering(() => Ui.Pump(2500));
            Assert.False(Ui.Get<CheckBox>(f, "AI_update_CHKB").Checked);
            Assert.True(Ui.Get<bool>(f, "STOP_AI_AUTO_UPDATE"));
            f.Close();
        }

        [Fact]
        public void DiagnosticsListFaultsAndColourTheChannels()
        {
            var d = Stub();
            // Fault codes 1 and 7 list as Voltage Over Range and Wire Break with a count of 2; CH6
            // turns red while the healthy CH0 stays white.
            d.Faults[1] = 1;
            d.Faults[6] = 7;
            var f = Open(d);
            Show(f, "Diag_tabPg");
            Ui.Click(f, "updateDiag_BTN");
            Assert.Equal("2", Ui.Get<TextBox>(f, "Diagcnt_TB").Text);
            var rows = Ui.Get<ListView>(f, "Diag_listView").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text);
            Assert.Equal(new[] { "1 Voltage Over Range", "6 Wire Break" }, rows);
            Assert.Equal(Color.Red, Ui.Get<TextBox>(f, "CH6_TB").BackColor);
            Assert.Equal(Color.White, Ui.Get<TextBox>(f, "CH0_TB").BackColor);

            // An all-zero fault array must empty the list, reset the count to 0 and put CH6 back
            // to white.
            d.Faults = new byte[10];
            Ui.Click(f, "updateDiag_BTN");
            Assert.Equal("0", Ui.Get<TextBox>(f, "Diagcnt_TB").Text);
            Assert.Empty(Ui.Get<ListView>(f, "Diag_listView").Items);
            Assert.Equal(Color.White, Ui.Get<TextBox>(f, "CH6_TB").BackColor);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void TestModeSendsTheChannelsAndOptions()
        {
            var d = Stub();
            var f = Open(d);
            Show(f, "Test_tabPg");
            Ui.Get<CheckBox>(f, "TEST_CH2_EN_CKB").Checked = true;
            // The combo index is sent as the type code, so 15 becomes 0x0F and later reads back as
            // TC K-Type.
            Ui.Get<ComboBox>(f, "TEST_CH2_TYPE_CB").SelectedIndex = 15;
            Ui.Get<TextBox>(f, "TEST_CH2_OFFSET_TB").Text = "300";
            // Index 1 in each of the five option boxes sets one bit each, giving 0x1F (bits 0 to
            // 4) on the Device.
            foreach (var cb in new[] { "TEST_BYTEORDER_CB", "TEST_DATAFORMAT_CB", "TEST_FILTER_CB", "TEST_CJC_CB", "TEST_WIRE_CB" })
                Ui.Get<ComboBox>(f, cb).SelectedIndex = 1;
            // Both 65536 and non-numeric text raise the range message as soon as the text changes
            // and reset the box to 0, so CH5's offset is sent as 0.
            foreach (var bad in new[] { "65536", "12x" })
            {
                Assert.Equal(new[] { "Range: 0~65535" }, Ui.Answering(() => Ui.Get<TextBox>(f, "TEST_CH5_OFFSET_TB").Text = bad));
                Assert.Equal("0", Ui.Get<TextBox>(f, "TEST_CH5_OFFSET_TB").Text);
            }

            Assert.Empty(Ui.Answering(() => Ui.Click(f, "TEST_BTN")));
            Assert.True(Ui.Get<Label>(f, "Mode_LB").Visible);
            Assert.Equal(0x1F, d.Options);
            Assert.Equal(new byte[] { 0, 0, 1, 0, 0, 0, 0, 0, 0, 0 }, d.Enabled);
            Assert.Equal(15, d.Modes[2]);
            Assert.Equal(300, d.Offsets[2]);
            Assert.Equal(0, d.Offsets[5]);

            // Reading the Info page again checks that the written values round-trip, including 50
            // Hz rejection now that every option bit is set.
            Show(f, "Info_tabPg");
            Ui.Click(f, "updateInfo_BTN");
            Assert.Equal("TC K-Type (Code:0x0F)", Info(f, "CH-2 TypeCode"));
            Assert.Equal("300", Info(f, "CH-2 CJC Offset(TC)(Unit: 0.1°C)"));
            Assert.Equal("50HZ rejection", Info(f, "Filter Selection"));
            f.Close();
            d.Stop();
        }
    }
}
