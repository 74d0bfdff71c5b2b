using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono wants one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CMNetApp.Tests
{
    /// <summary>
    /// A Form1 shown as Program shows it, with DataReceived raised as SerialEvents raises it, and
    /// the steps a user takes on it.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly Form1 Form = new Form1();

        static App()
        {
            SerialEvents.Start();
        }

        public App()
        {
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Status
        {
            get { return Get<Label>("lb_Status").Text; }
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Clicks the button and gives the text of the message box it opens, closing the box.
        /// </summary>
        public string ClickForMessage(string button)
        {
            string text = null;
            WhenOpen("MessageBoxForm", box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
            });
            Click(button);
            return text;
        }

        /// <summary>
        /// Clicks the version label and types the password into the dialog it opens.
        /// </summary>
        public void EnterPassword(string password)
        {
            WhenOpen("Form_Password", dialog =>
            {
                dialog.Controls.Find("tb_Password", true).Single().Text = password;
                ((Button)dialog.Controls.Find("bt_OK", true).Single()).PerformClick();
            });
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<Label>("lb_appversion"), new object[] { EventArgs.Empty });
        }

        public void Connect(string port)
        {
            ComboBox ports = Get<ComboBox>("cb_SerialPorts");
            WaitFor(() => ports.Items.Contains(port));
            ports.SelectedItem = port;
            Click("bt_Connect");
        }

        /// <summary>
        /// Keeps the UI thread running until the condition holds; fails after the given time.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "Timed out waiting");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A modal dialog runs its own loop, so a timer started before it opens answers it.
        /// </summary>
        private static void WhenOpen(string formType, Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            if (Get<Button>("bt_Disconnect").Enabled)
            {
                Click("bt_Disconnect");
            }
            Form.Dispose();
        }
    }

    /// <summary>
    /// The far end of a serial port at Port: socat joining a pty to Device.exe, or to a second pty
    /// that the test holds itself as Peer.
    /// </summary>
    sealed class SerialLink : IDisposable
    {
        private static readonly string DevicePath = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/Device.exe"));

        public readonly string Port;
        public readonly SerialPort Peer;
        private readonly Process socat;

        [DllImport("libc")]
        private static extern int kill(int pid, int signal);

        public static SerialLink Device(string firmware = "")
        {
            return new SerialLink("/dev/ttyUSB7", "EXEC:\"" + ("mono " + DevicePath + " " + firmware).Trim() + "\"", null);
        }

        public static SerialLink Pair()
        {
            return new SerialLink("/dev/ttyUSB8", "pty,raw,echo=0,link=/dev/ttyUSB9", "/dev/ttyUSB9");
        }

        private SerialLink(string port, string farEnd, string peer)
        {
            Port = port;
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " " + farEnd) { UseShellExecute = false });
            App.WaitFor(() => File.Exists(port) && ((peer == null) || File.Exists(peer)));
            if (peer != null)
            {
                Peer = new SerialPort(peer, 115200);
                Peer.Open();
            }
        }

        /// <summary>
        /// What Form1 wrote to the peer, once count bytes are there.
        /// </summary>
        public byte[] Receive(int count)
        {
            App.WaitFor(() => Peer.BytesToRead >= count);
            byte[] data = new byte[count];
            for (int read = 0; read < count; )
            {
                read += Peer.Read(data, read, count - read);
            }
            return data;
        }

        public void Dispose()
        {
            if (Peer != null)
            {
                Peer.Close();
            }
            kill(socat.Id, 15);
            socat.WaitForExit();
        }
    }
}
