/*
 * Drives the configuration form against a device over a serial link and checks what it shows and
 * sends. Most tests use SerialLink.Device, where Device.exe answers each request. The last two use
 * SerialLink.Pair, where the test reads the app's frames with Receive and writes replies through
 * Peer, so it can check exact bytes and feed in bad replies. Each test connects, clicks buttons,
 * then waits with App.WaitFor for a status text before asserting.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CoolMuscle.Communication;
using Xunit;

namespace CMNetApp.Tests
{
    /// <summary>
    /// Tests against Device.exe, which starts with MAC 70:B3:D5:96:E5:21, DHCP off, IP 10.20.30.40,
    /// gateway 10.20.30.1, mask 255.255.0.0, firmware 10313 and hardware "CM1-T 1.0".
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Returns a list that is filled from the status label's TextChanged event, so a test can
        /// check every status a run of replies passed through, not just the last one; it only sees
        /// changes made after the call.
        /// </summary>
        private static List<string> RecordStatus(App app)
        {
            List<string> shown = new List<string>();
            Label status = app.Get<Label>("lb_Status");
            status.TextChanged += (sender, e) => shown.Add(status.Text);
            return shown;
        }

        [Fact]
        public void Connect_EnablesTheDeviceButtons_DisconnectUndoesIt()
        {
            using (SerialLink link = SerialLink.Device())
            using (App app = new App())
            {
                // Connecting enables these buttons and disconnecting disables them again, while
                // bt_Connect goes the other way.
                string[] buttons = { "bt_Read", "bt_Write", "bt_Reset", "bt_CMLMode", "bt_Disconnect" };

                app.Connect(link.Port);

                Assert.Equal(link.Port + " Connected", app.Get<Label>("lb_Connection").Text);
                Assert.True(buttons.All(b => app.Get<Button>(b).Enabled));
                Assert.False(app.Get<Button>("bt_Connect").Enabled);

                // The reply to Read arrives and waits, unread, while Disconnect is clicked.
                app.Click("bt_Read");
                // Half a second lets the reply arrive before the port is closed underneath it.
                Thread.Sleep(500);
                app.Click("bt_Disconnect");
                Stopwatch watch = Stopwatch.StartNew();
                // A full second gives the unread reply time to trigger a message box, which the
                // next assert rules out.
                App.WaitFor(() => watch.ElapsedMilliseconds > 1000);

                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "MessageBoxForm");
                Assert.Equal("Disconnected", app.Get<Label>("lb_Connection").Text);
                Assert.DoesNotContain(buttons, b => app.Get<Button>(b).Enabled);
                Assert.True(app.Get<Button>("bt_Connect").Enabled);
            }
        }

        [Fact]
        public void Read_FillsEveryFieldFromTheDevice()
        {
            using (SerialLink link = SerialLink.Device())
            using (App app = new App())
            {
                List<string> shown = RecordStatus(app);
                app.Connect(link.Port);

                app.Click("bt_Read");
                // At firmware 10313 the hardware request is the last of the four reads, so its
                // status marks the end of the sequence.
                App.WaitFor(() => app.Status == "Read HW Successful");

                Assert.Equal(new[] { "Read MAC Successful", "Read IP Successful", "Read FW Successful", "Read HW Successful" },
                    shown.Where(s => s.StartsWith("Read")));
                // Only the last three hex digits of the MAC are shown, so 70:B3:D5:96:E5:21
                // appears as 5-21.
                Assert.Equal("5-21", app.Get<MaskedTextBox>("mtb_MACAddress").Text);
                Assert.Equal("10.20.30.40", app.Get<TextBox>("tb_CurrentIP").Text);
                Assert.False(app.Get<CheckBox>("cb_DHCPEnabled").Checked);
                Assert.Equal("10.20.30.40", app.Get<TextBox>("tb_IPAddress").Text);
                Assert.Equal("10.20.30.1", app.Get<TextBox>("tb_GatewayAddress").Text);
                Assert.Equal("255.255.0.0", app.Get<TextBox>("tb_SubnetMask").Text);
                // 10313 is shown in three parts as 1, 03 and 13.
                Assert.Equal("1.03.13", app.Get<Label>("lb_FWVersion").Text);
                Assert.Equal("CM1-T 1.0", app.Get<Label>("lb_HWVersion").Text);
                Assert.Contains("READ:\r\n\tIP: 10.20.30.40\r\n\tMAC: 70:B3:D5:96:E5:21", app.Get<TextBox>("tb_Log").Text);
            }
        }

        [Fact]
        public void Read_BelowFirmware10313_SkipsTheHardwareRequest()
        {
            // Device.exe reports firmware 10200 instead of 10313.
            using (SerialLink link = SerialLink.Device("10200"))
            using (App app = new App())
            {
                List<string> shown = RecordStatus(app);
                app.Connect(link.Port);

                // Queued behind the reads, so it goes out as soon as the hardware request is dropped.
                app.Click("bt_Read");
                app.Click("bt_CMLMode");
                App.WaitFor(() => app.Status == "In CML Mode");

                // 10200 appears as 1.02.00, and the hardware label shows MYO28 because no hardware
                // reply was read.
                Assert.Equal("1.02.00", app.Get<Label>("lb_FWVersion").Text);
                Assert.Equal("MYO28", app.Get<Label>("lb_HWVersion").Text);
                Assert.DoesNotContain("Read HW Successful", shown);
            }
        }

        [Fact]
        public void Save_WithMacEditing_ThenRead_ShowsWhatWasSaved()
        {
            using (SerialLink link = SerialLink.Device())
            using (App app = new App())
            {
                List<string> shown = RecordStatus(app);
                MaskedTextBox mac = app.Get<MaskedTextBox>("mtb_MACAddress");
                CheckBox dhcp = app.Get<CheckBox>("cb_DHCPEnabled");
                app.Connect(link.Port);
                // The service password makes the MAC-editing checkbox available.
                app.EnterPassword("factory");

                app.Get<CheckBox>("cb_MacAddresEnable").Checked = true;
                Assert.False(mac.ReadOnly);
                // G is not a hex digit, so the box turns red, while A12 is valid and brings back
                // the normal color.
                mac.Text = "G12";
                Assert.Equal(Color.Red, mac.ForeColor);
                mac.Text = "A12";
                Assert.Equal(SystemColors.ControlText, mac.ForeColor);
                app.Get<TextBox>("tb_IPAddress").Text = "10.9.8.7";
                app.Get<TextBox>("tb_GatewayAddress").Text = "10.9.8.1";
                app.Get<TextBox>("tb_SubnetMask").Text = "255.255.255.128";
                dhcp.Checked = true;

                app.Click("bt_Write");
                App.WaitFor(() => app.Status == "Write Config Complete");
                // Defaults and clearing DHCP overwrite the form, so the values asserted after Read
                // can only have come from the device.
                app.Click("bt_Defaults");
                dhcp.Checked = false;
                app.Click("bt_Read");
                App.WaitFor(() => app.Status == "Read HW Successful");

                // With MAC editing on, Save sends the MAC before the rest of the configuration.
                Assert.Equal(new[] { "Write MAC Complete", "Write Config Complete" }, shown.Where(s => s.StartsWith("Write")));
                Assert.Equal("A-12", mac.Text);
                Assert.True(dhcp.Checked);
                Assert.Equal("10.9.8.7", app.Get<TextBox>("tb_IPAddress").Text);
                Assert.Equal("10.9.8.1", app.Get<TextBox>("tb_GatewayAddress").Text);
                Assert.Equal("255.255.255.128", app.Get<TextBox>("tb_SubnetMask").Text);
                // Writing A12 replaces the low digit of the fifth byte and all of the sixth byte,
                // so E5:21 becomes EA:12.
                Assert.Contains("MAC: 70:B3:D5:96:EA:12", app.Get<TextBox>("tb_Log").Text);
            }
        }

        [Fact]
        public void Reset_Completes_OrStaysInTheBootloader()
        {
            using (SerialLink link = SerialLink.Device())
            using (App app = new App())
            {
                app.Connect(link.Port);

                // On reset Device.exe writes its bootloader prompt, and the app copies that prompt
                // into the log.
                app.Click("bt_Reset");
                App.WaitFor(() => app.Status == "Reset Complete");
                Assert.Contains("MYO28BL>", app.Get<TextBox>("tb_Log").Text);

                // Device.exe stays in its bootloader only if CR LF arrives within about a second
                // of the prompt, so this status shows that the app sent it in time.
                app.Get<CheckBox>("cb_bootloader").Checked = true;
                app.Click("bt_Reset");
                App.WaitFor(() => app.Status == "In bootloader");
            }
        }

        [Fact]
        public void CmlMode_IsConfirmed()
        {
            using (SerialLink link = SerialLink.Device())
            using (App app = new App())
            {
                app.Connect(link.Port);

                // The 0xFD request carries no payload, and its three-byte echo is the
                // confirmation.
                app.Click("bt_CMLMode");
                App.WaitFor(() => app.Status == "In CML Mode");
            }
        }

        [Fact]
        public void Log_EnableShowsItAndTellsTheDevice_DisableHidesIt_ClearEmptiesIt()
        {
            using (SerialLink link = SerialLink.Device())
            using (App app = new App())
            {
                List<string> shown = RecordStatus(app);
                CheckBox log = app.Get<CheckBox>("cb_ViewLog");
                TextBox text = app.Get<TextBox>("tb_Log");
                app.Connect(link.Port);
                // The log password shows the log checkbox but does not unlock MAC editing.
                app.EnterPassword("support");

                log.Checked = true;
                // Showing the log makes the form 745 pixels high instead of 475, and hiding it
                // brings it back.
                Assert.Equal(745, app.Form.Height);
                log.Checked = false;
                Assert.Equal(475, app.Form.Height);
                // The device's answer to the log-off request comes after the height change, so the
                // test waits for it.
                App.WaitFor(() => app.Status == "Log Disabled");

                Assert.Equal(new[] { "Log Enabled", "Log Disabled" }, shown.Where(s => s.StartsWith("Log ")));

                text.Text = "noted";
                app.Click("bt_ClearLog");
                Assert.Equal("", text.Text);
            }
        }

        [Fact]
        public void Save_WithARedAddress_SendsNothing_UntilItIsCorrected()
        {
            // A Pair link has no device behind it, so the test reads what the app sends and writes
            // the replies itself.
            using (SerialLink link = SerialLink.Pair())
            using (App app = new App())
            {
                TextBox ip = app.Get<TextBox>("tb_IPAddress");
                app.Connect(link.Port);
                // Reads off the 21 bytes that arrive after connecting, so the next Receive starts
                // at the frame under test.
                link.Receive(21);

                ip.Text = "300.1.1.1";
                // 300 is not a valid octet, so the field is red and Save shows a message instead
                // of sending.
                Assert.Equal("Please correct data in red", app.ClickForMessage("bt_Write"));

                ip.Text = "10.1.2.3";
                app.Click("bt_Write");
                byte[] frame = link.Receive(28);

                Assert.Equal(new byte[] { 0x82, 0x00, 3, 2, 1, 10 }, frame.Take(6));
                Assert.True(Modbus.CheckCRC16(frame, 28));
            }
        }

        [Fact]
        public void Reply_WithAWrongCrc_ShowsCrcError_APartReply_TimesOut_TheNextIsRead()
        {
            using (SerialLink link = SerialLink.Pair())
            using (App app = new App())
            {
                app.Connect(link.Port);
                link.Receive(21);

                app.Click("bt_Reset");
                // The app's reset request is three bytes long and starts with 0xFF.
                Assert.Equal(0xFF, link.Receive(3)[0]);
                // Text sent before a frame is logged, even a prompt that differs from the one
                // Device.exe sends.
                link.Peer.Write("\r\nMyoCATboot>");
                // The zero CRC is wrong, because the CRC over 0xFF is 0x00FF, so a correct frame
                // would be FF FF 00.
                link.Peer.Write(new byte[] { 0xFF, 0x00, 0x00 }, 0, 3);
                App.WaitFor(() => app.Status == "CRC Error");
                Assert.Contains("MyoCATboot>", app.Get<TextBox>("tb_Log").Text);

                app.Click("bt_CMLMode");
                Assert.Equal(0xFD, link.Receive(3)[0]);
                // Only the first of the three bytes arrives, so the app waits until it gives up
                // with a timeout.
                link.Peer.Write(new byte[] { 0xFD }, 0, 1);
                App.WaitFor(() => app.Status == "Message Timeout");

                byte[] reply = { 0xFD, 0x00, 0x00 };
                // After both failures, a reply with a correct CRC shows that the app still reads
                // the next frame.
                Modbus.AppendCRC16(reply, 3);
                app.Click("bt_CMLMode");
                link.Receive(3);
                link.Peer.Write(reply, 0, 3);
                App.WaitFor(() => app.Status == "In CML Mode");
            }
        }
    }
}
