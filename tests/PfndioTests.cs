/*
 * Drives the DIO configuration form against Device objects of several module types. The tests
 * cover reading and writing the power-on and safe output values, the test outputs and the input
 * monitor. The text boxes show each byte pair high byte first while the Device holds it low byte
 * first, so the checks compare the two orders reversed. Lamp reads the centre pixel of a button's
 * image to tell an on lamp from an off one. Every test closes the form and stops its Device.
 */
using System.Drawing;
using System.Windows.Forms;
using DeviceStub;
using pfndio;
using Xunit;

namespace PFN.Tests
{
    public class PfndioTests
    {
        static Config_DIO Open(Device d)
        {
            var f = new Config_DIO(new[] { Ui.IP(d) });
            Assert.Empty(Ui.Answering(f.Show));
            return f;
        }

        static Color Lamp(Config_DIO f, string button)
        {
            var image = (Bitmap)Ui.Get<Button>(f, button).Image;
            return image.GetPixel(image.Width / 2, image.Height / 2);
        }

        [Fact]
        public void ConnectReadsTheModuleAndDisconnectReturnsToTheStart()
        {
            var d = Ui.Stub("PFN-2042", "V1.2");
            // Each value is held low byte first: 0x1234 as power-on and 0x000F as safe, shown as
            // 12 34 and 00 0F.
            d.Stored = new byte[] { 0x34, 0x12, 0x0F, 0x00 };
            var f = Open(d);
            Assert.StartsWith("PFN-2042 Configuration v", f.Text);
            Assert.EndsWith("| FWver:V1.2", f.Text);
            Assert.Equal("12 34", Ui.Get<TextBox>(f, "power_value_TB").Text);
            Assert.Equal("00 0F", Ui.Get<TextBox>(f, "save_value_TB").Text);
            Assert.True(Ui.Get<Button>(f, "tDO15_BTN").Enabled);
            Assert.False(Ui.Get<PictureBox>(f, "tDI0_PicB").Enabled);

            // Disconnecting disables the module buttons and resets the title to the generic
            // PFN-2000 one; a 256 octet is then refused on reconnect.
            Ui.Click(f, "DISCONN_BTN");
            Assert.True(Ui.Get<Button>(f, "CONN_BTN").Enabled);
            Assert.False(Ui.Get<Button>(f, "DISCONN_BTN").Enabled);
            Assert.False(Ui.Get<Button>(f, "test_DO_BTN").Enabled);
            Assert.StartsWith("PFN-2000 Configuration v", f.Text);

            Ui.Get<TextBox>(f, "CONNIP_TB").Text = "127.0.0.256";
            Assert.Equal(new[] { "IP Address Format Error" }, Ui.Answering(() => Ui.Click(f, "CONN_BTN")));
            f.Close();
            d.Stop();

            d = Ui.Stub("PFN-2055");
            // Power-on 0x01 sets bit 0 and safe 0x02 sets bit 1, so PDO0 is lit, SDO0 is dark and
            // SDO1 is lit like PDO0.
            d.Stored = new byte[] { 0x01, 0, 0x02, 0 };
            f = Open(d);
            Assert.True(Ui.Get<Button>(f, "PDO0_BTN").Enabled);
            Assert.True(Ui.Get<Button>(f, "SDO0_BTN").Enabled);
            Assert.NotEqual(Lamp(f, "PDO0_BTN"), Lamp(f, "SDO0_BTN"));
            Assert.Equal(Lamp(f, "PDO0_BTN"), Lamp(f, "SDO1_BTN"));
            Ui.Click(f, "DISCONN_BTN");
            Assert.False(Ui.Get<Button>(f, "set_BTN").Enabled);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void SetWritesPowerOnAndSafeValuesThenCloses()
        {
            var d = Ui.Stub("PFN-2055");
            var f = Open(d);
            Ui.Get<TextBox>(f, "power_value_TB").Text = "A5";
            Ui.Get<TextBox>(f, "save_value_TB").Text = "80";
            // Clicking the SDO0 lamp toggles bit 0 of the safe value, turning 0x80 into 0x81.
            Ui.Click(f, "SDO0_BTN");
            Assert.Equal("81", Ui.Get<TextBox>(f, "save_value_TB").Text);

            Ui.Answering(() => Ui.Click(f, "set_BTN"));
            // One-byte text fills the low byte and leaves the high byte 0; a successful set closes
            // or hides the form.
            Assert.Equal(new byte[] { 0xA5, 0, 0x81, 0 }, d.Stored);
            Assert.True(f.IsDisposed || !f.Visible);
            d.Stop();
        }

        [Fact]
        public void SetRefusesTextThatIsNotHex()
        {
            var d = Ui.Stub("PFN-2055");
            d.Stored = new byte[] { 1, 0, 2, 0 };
            var f = Open(d);
            Ui.Get<TextBox>(f, "save_value_TB").Text = "G1";
            // G is not a hex digit, so the set is refused with a message and nothing is written.
            Assert.Equal(new[] { "Data G1 is not between 00~FF !!" }, Ui.Answering(() => Ui.Click(f, "set_BTN")));
            Assert.Equal(new byte[] { 1, 0, 2, 0 }, d.Stored);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void TestChangesTheOutputsUnlessThePlcIsOnline()
        {
            var d = Ui.Stub("PFN-2042");
            var f = Open(d);
            Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
            // Output 0 is bit 0 of the low byte and output 9 is bit 1 of the high byte, so the box
            // reads 02 01 and the Device gets 0x01, 0x02.
            Ui.Click(f, "tDO0_BTN");
            Ui.Click(f, "tDO9_BTN");
            Assert.Equal("02 01", Ui.Get<TextBox>(f, "test_DO_TB").Text);
            Assert.Empty(Ui.Answering(() => Ui.Click(f, "test_DO_BTN")));
            Assert.Equal(new byte[] { 0x01, 0x02 }, d.DO);
            f.Close();

            // With the PLC online, the test is refused with one message and the outputs from the
            // first run stay as they were.
            d.PlcOnline = true;
            f = Open(d);
            Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Ui.Get<TextBox>(f, "test_DO_TB").Text = "FF FF";
            var seen = Ui.Answering(() => Ui.Click(f, "test_DO_BTN"));
            Assert.Contains("DO test function will be disable", Assert.Single(seen));
            Assert.Equal(new byte[] { 0x01, 0x02 }, d.DO);
            f.Close();
            d.Stop();
        }

        [Fact]
        public void MonitorFollowsTheInputsOnTheTestTab()
        {
            var d = Ui.Stub("PFN-2051");
            // 0x05, 0x80 shows as 80 05 once the monitor timer has run on the test tab; clearing
            // bit 0 (0x05 to 0x04) must swap the tDI0 lamp image.
            d.DI = new byte[] { 0x05, 0x80 };
            var f = Open(d);
            Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Ui.Pump(1200);
            Assert.Equal("80 05", Ui.Get<TextBox>(f, "test_DI_TB").Text);
            var lamp = Ui.Get<PictureBox>(f, "tDI0_PicB").Image;

            d.DI = new byte[] { 0x04, 0x00 };
            Ui.Pump(1200);
            Assert.Equal("00 04", Ui.Get<TextBox>(f, "test_DI_TB").Text);
            Assert.NotSame(lamp, Ui.Get<PictureBox>(f, "tDI0_PicB").Image);

            // Closing the form's socket makes monitoring fail, and exactly one close-the-form
            // message must appear over 2.5 s. The check runs after cleanup, so a failing assertion
            // still stops the Device.
            Ui.Get<System.Net.Sockets.Socket>(f, "dev_sock").Close();
            var seen = Ui.Answering(() => Ui.Pump(2500));
            f.Close();
            d.Stop();
            Assert.Single(seen, s => s.StartsWith("Please close this form"));
        }
    }
}
