/*
 * Runs the tool's main form on pfn0 against two Device objects that answer discovery on pfn1. It
 * checks the search list, the per-device configuration window, and what each setting changes on
 * the Device. xUnit builds a fresh instance per test, so every test starts from new devices and a
 * new search, and Dispose tears all of it down. Row and Open find a device's list entry by its
 * MAC, the one column no test changes. IniFileTests separately round-trips values through the INI
 * helper.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using DeviceStub;
using PFN_Tool;
using Xunit;

namespace PFN.Tests
{
    /// <summary>
    /// PFN_Tool on pfn0 against two stand-in devices answering DCP on pfn1 (the veth pair that
    /// .ci/run and the README create).
    /// </summary>
    public class PfnToolTests : IDisposable
    {
        readonly Device dio = Device(0x21, "PFN-2055", "dio-a");
        readonly Device ai = Device(0x22, "PFN-2019", "ai-b");
        readonly MainForm main = new MainForm();

        static Device Device(byte id, string type, string name)
        {
            var d = new Device { Type = type, Name = name, Ip = new byte[] { 127, 0, 0, id }, Mac = new byte[] { 2, 0, 0, 0, 0, id } };
            d.Start("pfn1");
            return d;
        }

        public PfnToolTests()
        {
            main.Show();
            var cards = Ui.Get<ComboBox>(main, "nic_CB");
            // The trailing space in "pfn0 " keeps a card name such as pfn01 from matching.
            cards.SelectedIndex = cards.Items.Cast<string>().ToList().FindIndex(c => c.StartsWith("pfn0 "));
            Ui.Click(main, "search_BTN");
        }

        public void Dispose()
        {
            // Closes any configuration window a test left open, so the next test's Open finds
            // exactly one; ToArray copies the list first because closing a form changes OpenForms.
            foreach (var f in Application.OpenForms.OfType<DevBasicConfig>().ToArray()) f.Close();
            main.Close();
            dio.Stop();
            ai.Stop();
        }

        /// <summary>
        /// Skipping the first column leaves index 0 as type, 1 as name, 2 to 4 as IP, mask and
        /// gateway, and 5 as the MAC in BitConverter form.
        /// </summary>
        string[] Row(Device d)
        {
            string mac = BitConverter.ToString(d.Mac);
            return Ui.Get<ListView>(main, "live_LV").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text).ToArray())
                .Single(r => r[5] == mac);
        }

        DevBasicConfig Open(Device d)
        {
            var list = Ui.Get<ListView>(main, "live_LV");
            // SubItems[6] is the same MAC column that Row reads as r[5] after skipping one.
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[6].Text == BitConverter.ToString(d.Mac)).Selected = true;
            // The double-click handler is private, so reflection calls it directly on the selected
            // row to open the DevBasicConfig window.
            typeof(MainForm).GetMethod("live_LV_DoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { list, EventArgs.Empty });
            return Application.OpenForms.OfType<DevBasicConfig>().Single();
        }

        [Fact]
        public void SearchListsBothDevices()
        {
            // The search must have used pfn0's own MAC and found exactly the two devices.
            Assert.Equal("pfn0", main.cmodule.GetNICname(main.cmodule.local_mac_b));
            Assert.Equal(2, main.cmodule.dcp_info.device_count);
            Assert.Equal(new[] { "PFN-2055", "dio-a", "127.0.0.33", "255.0.0.0", "0.0.0.0", "02-00-00-00-00-21" }, Row(dio));
            Assert.Equal(new[] { "PFN-2019", "ai-b", "127.0.0.34", "255.0.0.0", "0.0.0.0", "02-00-00-00-00-22" }, Row(ai));
        }

        [Fact]
        public void OpeningADeviceTurnsSearchOffUntilItsConfigurationCloses()
        {
            var config = Open(ai);
            Assert.False(Ui.Get<Button>(main, "search_BTN").Enabled);
            Assert.Equal("ai-b", Ui.Get<Label>(config, "name_LB").Text);
            Assert.Equal("127.0.0.34", Ui.Get<TextBox>(config, "ip_TB").Text);
            Assert.Equal("02-00-00-00-00-22", Ui.Get<Label>(config, "mac_LB").Text);
            config.Close();
            Assert.True(Ui.Get<Button>(main, "search_BTN").Enabled);
        }

        [Fact]
        public void SetDeviceNameReachesTheDeviceAndTheList()
        {
            var config = Open(dio);
            var name = Ui.Get<TextBox>(config, "name_TB");
            // Each rejected name (empty, leading hyphen, capital letter, underscore) raises one
            // message and leaves the Device's name unchanged.
            foreach (var bad in new[] { "", "-dio", "Dio", "dio_1" })
            {
                name.Text = bad;
                Assert.Single(Ui.Answering(() => Ui.Click(config, "name_set_BTN")));
            }
            Assert.Equal("dio-a", dio.Name);

            name.Text = "line-2-dio";
            Assert.Equal(new[] { "Set 'device name' sucess." }, Ui.Answering(() => Ui.Click(config, "name_set_BTN")));
            Assert.Equal("line-2-dio", dio.Name);
            Assert.Equal("line-2-dio", Row(dio)[1]);
        }

        [Fact]
        public void SetNetworkReachesTheDeviceAndTheList()
        {
            var config = Open(dio);
            Ui.Get<TextBox>(config, "ip_TB").Text = "127.0.0.300";
            Assert.Equal(new[] { "The network settings is not valid." }, Ui.Answering(() => Ui.Click(config, "network_set_BTN")));

            Ui.Get<TextBox>(config, "ip_TB").Text = "127.0.0.35";
            Ui.Get<TextBox>(config, "mask_TB").Text = "255.255.0.0";
            Ui.Get<TextBox>(config, "gateway_TB").Text = "127.0.0.1";
            Assert.Equal(new[] { "Set 'network configure' sucess." }, Ui.Answering(() => Ui.Click(config, "network_set_BTN")));
            // The Device holds the new IP, mask and gateway as 12 bytes in that order.
            Assert.Equal(new byte[] { 127, 0, 0, 35, 255, 255, 0, 0, 127, 0, 0, 1 }, dio.Ip.Concat(dio.Mask).Concat(dio.Gateway));
            Assert.Equal(new[] { "127.0.0.35", "255.255.0.0", "127.0.0.1" }, Row(dio).Skip(2).Take(3));
            // TcpClient throws if the connection is refused, so this checks that the Device now
            // listens on the new address.
            new TcpClient("127.0.0.35", DeviceStub.Device.Port).Close();
        }

        [Fact]
        public void AdvancedSettingsStartsTheModuleTool()
        {
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "pfndio.exe")));
            var config = Open(dio);
            Assert.Empty(Ui.Answering(() => Ui.Click(config, "advanced_BTN")));
            // Waits up to 300 × 100 ms = 30 s for the Device to count a second connection after
            // the click.
            for (int i = 0; i < 300 && dio.Connections < 2; i++) Ui.Pump(100);
            Assert.Equal(2, dio.Connections);
            // Kills the started tool by finding a /proc entry whose command line names
            // model/pfndio.exe; reading a process that exits mid-scan throws an IOException, which
            // is skipped.
            foreach (var pid in Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit)))
            {
                try
                {
                    if (File.ReadAllText("/proc/" + pid + "/cmdline").Contains("model/pfndio.exe"))
                        System.Diagnostics.Process.GetProcessById(int.Parse(pid)).Kill();
                }
                catch (IOException) { }
            }
        }
    }

    public class IniFileTests
    {
        [Fact]
        public void IniFileWritesAndReadsThroughTheProfileStandIn()
        {
            // A GUID file name gives each run its own temporary file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            var ini = new Ini.IniFile(path);
            ini.IniWriteValue("NIC", "mac", "02-00-00-00-00-21");
            ini.IniWriteValue("Device", "name", "dio-a");
            // Writing the same key again replaces its value, and a key that was never written
            // reads back as an empty string.
            ini.IniWriteValue("NIC", "mac", "02-00-00-00-00-22");
            Assert.Equal("02-00-00-00-00-22", ini.IniReadValue("NIC", "mac"));
            Assert.Equal("dio-a", ini.IniReadValue("Device", "name"));
            Assert.Equal("", ini.IniReadValue("Device", "ip"));
            File.Delete(path);
        }
    }
}
