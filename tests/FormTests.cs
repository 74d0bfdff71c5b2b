/*
 * Checks the form's own behavior with no device attached: the title, version and height at start,
 * the Defaults button with address validation and DHCP, the three outcomes of the password dialog,
 * and Connect with no port selected. Each test builds a fresh App and disposes of it at the end.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CMNetApp.Tests
{
    /// <summary>
    /// Tests that need no device.
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void Start_ShowsTitleAndVersion_WithTheLogCutOff()
        {
            using (App app = new App())
            {
                // The expected version is read from the assembly's file version rather than
                // written into the test.
                string version = FileVersionInfo.GetVersionInfo(typeof(Form1).Assembly.Location).FileVersion;

                Assert.Equal("CM1-T Configuration Tool", app.Form.Text);
                Assert.Equal("V" + version, app.Get<Label>("lb_appversion").Text);
                // 475 is the form's height while the log is hidden.
                Assert.Equal(475, app.Form.Height);
            }
        }

        [Fact]
        public void Defaults_FillAddresses_InvalidTurnsRed_DhcpDisablesBoxes()
        {
            using (App app = new App())
            {
                TextBox ip = app.Get<TextBox>("tb_IPAddress");
                TextBox gateway = app.Get<TextBox>("tb_GatewayAddress");
                TextBox mask = app.Get<TextBox>("tb_SubnetMask");
                CheckBox dhcp = app.Get<CheckBox>("cb_DHCPEnabled");

                app.Click("bt_Defaults");

                Assert.Equal("192.168.1.10", ip.Text);
                Assert.Equal("255.255.255.0", mask.Text);
                Assert.Equal("192.168.1.1", gateway.Text);
                Assert.True(dhcp.Checked);
                Assert.Equal("", app.Get<TextBox>("tb_CurrentIP").Text);
                Assert.Equal(Color.Red, app.Get<MaskedTextBox>("mtb_MACAddress").ForeColor);
                // Each address box is disabled while DHCP is checked, yet its text is still
                // validated, and an octet over 255 or an empty box turns it red.
                foreach (TextBox box in new[] { ip, gateway, mask })
                {
                    Assert.False(box.Enabled);

                    box.Text = "300.1.1.1";
                    Assert.Equal(Color.Red, box.ForeColor);
                    box.Text = "10.1.2.3";
                    Assert.Equal(SystemColors.ControlText, box.ForeColor);
                    box.Text = "";
                    Assert.Equal(Color.Red, box.ForeColor);
                }

                dhcp.Checked = false;

                Assert.True(ip.Enabled && gateway.Enabled && mask.Enabled);
            }
        }

        [Fact]
        public void Password_ServiceUnlocksMacAndLog_LogPasswordTheLogOnly_OtherHidesBoth()
        {
            using (App app = new App())
            {
                CheckBox mac = app.Get<CheckBox>("cb_MacAddresEnable");
                CheckBox log = app.Get<CheckBox>("cb_ViewLog");

                // Each password result replaces what the previous one unlocked: the service
                // password shows both checkboxes, the log password only the log checkbox, and any
                // other text neither.
                app.EnterPassword("factory");
                Assert.True(mac.Visible && log.Visible);

                app.EnterPassword("support");
                Assert.False(mac.Visible);
                Assert.True(log.Visible);

                app.EnterPassword("wrong");
                Assert.False(mac.Visible || log.Visible);
            }
        }

        [Fact]
        public void Connect_WithNoPortSelected_ShowsError()
        {
            using (App app = new App())
            {
                // With no port selected, Connect shows an error and the form stays disconnected.
                app.Get<ComboBox>("cb_SerialPorts").SelectedIndex = -1;

                Assert.Equal("Error opening port", app.ClickForMessage("bt_Connect"));
                Assert.Equal("Disconnected", app.Get<Label>("lb_Connection").Text);
            }
        }
    }
}
