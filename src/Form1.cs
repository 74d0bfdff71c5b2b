/*
 * Drives a settings dialog for a device attached over a USB serial port, reading and writing its
 * network settings through a simple request and response exchange. Each button or checkbox builds
 * a byte request and queues it with QueueMessage. WriteQueueMessage sends the head of the queue
 * only while no reply is awaited, and WriteMessage records the awaited command byte in
 * expectedResponse. Incoming bytes reach updateGUI on the UI thread through BeginInvoke; it
 * collects a frame of the queued length and hands it to parseMessage. The 500 ms timer then shows
 * the result and releases the next request, while the 1 s timer refreshes the port list and
 * abandons a request that gets no reply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Diagnostics;
using CoolMuscle.Communication;


namespace CMNetApp
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Single port shared by every request; opened and closed only by the Connect and
        /// Disconnect buttons, with 115200 baud, no parity, 8 data bits and 1 stop bit set in the
        /// constructor.
        /// </summary>
        SerialPort sp = new System.IO.Ports.SerialPort();
        /// <summary>
        /// One-second housekeeping timer: refreshes the port list and ages messageTimeout.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Started after each reply; its two ticks first show the reply status, then send the next
        /// queued request.
        /// </summary>
        System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Port names from the last refresh; only its count is compared with the current names.
        /// </summary>
        List<string> spList = new List<string>();
        /// <summary>
        /// Status shown by timer2 once a reply arrives; set from the RxText of the request being
        /// sent, or to "CRC Error".
        /// </summary>
        private string statusText = "-";
        
        /// <summary>
        /// Values parsed from the edit boxes by their TextChanged handlers and sent by
        /// WriteMacAddress and WriteNetworkConfig.
        /// </summary>
        private PhysicalAddress  MAC;
        private IPAddress IP;
        private IPAddress GW;
        private IPAddress SN;

        
       
        /// <summary>
        /// One pending request: the bytes to send, status text for sending and for the reply, and
        /// the reply length.
        /// </summary>
        public struct MessageInformation
        {
            public string TxText { get; set; }
            public string RxText { get; set; }
            public byte[] Message { get; set; }
            /// <summary>
            /// Total reply bytes to collect, counting the leading command byte, before parseMessage
            /// runs.
            /// </summary>
            public int rxLength { get; set; }
        };
        
        /// <summary>
        /// FIFO of pending requests; element 0 is sent next and removed as it is sent.
        /// </summary>
        List<MessageInformation> messageQueue = new List<MessageInformation>();
        
        /// <summary>
        /// Reply frame buffer; the longest reply length queued here is 28, well inside its 64
        /// bytes.
        /// </summary>
        byte[] rxMessage = new byte[64];
        /// <summary>
        /// Command byte of the request in flight; 0 means nothing is awaited, so the next request
        /// may be sent.
        /// </summary>
        private byte expectedResponse;
        /// <summary>
        /// 0 when idle; WriteMessage sets it to 1 and each one-second tick adds one, so reaching 10
        /// (about nine seconds) drops the queue.
        /// </summary>
        private byte messageTimeout;
        /// <summary>
        /// Set by showPasswordDlg: password unlocks MAC editing, logpassword unlocks the log
        /// checkbox.
        /// </summary>
        private bool password = false;
        private bool logpassword = false;
        string strMessage = "";
        /// <summary>
        /// Set from the firmware reply; while false, queued hardware-version requests are skipped.
        /// </summary>
        private bool bQueryHW = false;
        /// <summary>
        /// Write position in rxMessage; 0 means no frame has started.
        /// </summary>
        private int index = 0;
        private int messageLen = 0;


        public Form1()
        {
            InitializeComponent();
  
            // Starts with the log area cut off below the visible client area.
            viewLog(false);

   

            // All-zero placeholders until the edit boxes are parsed.
            MAC = new PhysicalAddress(new byte[6]);
            IP = new IPAddress(new byte[4]);
            GW = new IPAddress(new byte[4]);
            SN = new IPAddress(new byte[4]);

            sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.BaudRate = 115200;
            sp.Parity = System.IO.Ports.Parity.None;
            sp.StopBits = System.IO.Ports.StopBits.One;
            sp.DataBits = 8;

            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 1000; // 1 second
            // Started at once so the port list is filled within the first second.
            timer.Start();

            timer2.Tick += new EventHandler(timer2_Tick);
            // Not started here; only a reply starts it.
            timer2.Interval = 500;

            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            lb_appversion.Text = "V" +fileVersionInfo.FileVersion;

            // Fires mtb_MACAddress_TextChanged; placeholder text fails its hex check, so the box
            // starts red.
            mtb_MACAddress.Text = "X-XX"; // default pre-fix
        }

        
      
        /// <summary>
        /// 0 before timer2's first tick after a reply, 1 before its second.
        /// </summary>
        private int Timer2Counter = 0;

   
   
        delegate void updateControls();

        private void sp_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            updateControls d = new updateControls(updateGUI);

            try
            {
                // BeginInvoke hands updateGUI to the UI thread without waiting, so a Close on the UI
                // thread never waits on this thread while it waits on the UI thread.
                BeginInvoke(d);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString() + " Exception caught.");
            }
              
        }

        /// <summary>
        /// Drains every waiting byte. While a reply is awaited, a byte equal to the command starts
        /// a frame, later bytes fill it, and other bytes are gathered as text. When no reply is
        /// awaited, bytes are read and dropped.
        /// </summary>
        private void updateGUI()
        {

            // A call queued before Disconnect finds the port closed.
            while (sp.IsOpen && (sp.BytesToRead != 0))
            {
                byte val = (byte)sp.ReadByte();

                if (expectedResponse != 0)
                {
                    // A reply begins with the same byte as its request, e.g. request 0x81 gets a
                    // reply starting with 0x80|0x01.
                    if ((val == expectedResponse) && (index == 0))
                    {
                        rxMessage[0] = val;
                        index = 1;
                    }
                    else if (index != 0)
                    {
                        rxMessage[index++] = val;                      
                    }
                    else
                    {
                        // Bytes outside a frame are gathered as text until a prompt string is
                        // found, then added to the log.
                        strMessage += (Convert.ToChar(val)).ToString();
                        if (checkString(strMessage))
                        {
                            tb_Log.Text += strMessage;
                            clearStrMessage();
                        }
                    }
                
                    // With messageLen 13, the frame ends once rxMessage[0..12] are filled; index
                    // and expectedResponse reset so the queue can move on.
                    if (index == messageLen)
                    {
                        parseMessage(rxMessage, messageLen);
                        index = 0;
                        expectedResponse = 0;
                        timer2.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the gathered text contains either prompt string. With "Stay in
        /// bootloader" ticked it also sends CR LF and drops all pending requests and the timeout.
        /// </summary>
        private bool checkString(string strMsg)
        {
            if (Regex.IsMatch(strMsg, "MyoCATboot>") || Regex.IsMatch(strMsg, "MYO28BL>"))
            {
                if (cb_bootloader.Checked)
                {
                    sp.Write("\r\n");
                  messageTimeout = 0;
                    lb_Status.Text = "In bootloader";
                    ClearQueue();
                }

                return true;
            }

            return false;
        }

        private void clearStrMessage()
        {
            strMessage = "";
        }

        /// <summary>
        /// Checks the frame's CRC over len bytes, then fills controls according to the reply byte.
        /// Any reply, good or bad, clears the timeout and starts timer2 so the queue continues.
        /// Exceptions are reported in a message box.
        /// </summary>
        private void parseMessage(byte[] msg, int len)
        {
            try
            {
                if (Modbus.CheckCRC16(msg, (ushort)len))
                {
                    if (msg[0] == (0x80 | 0x01))
                    {
                        StringBuilder sb = new StringBuilder();

                        // Only the last three hex digits of the MAC are editable: bytes 0xE1 and
                        // 0x23 format as "E123", dropping the first character leaves "123".
                        sb.AppendFormat("{0:X2}{1:X2}", msg[5], msg[6]);
                        sb.Remove(0, 1);
                        mtb_MACAddress.Text = sb.ToString();

                        sb.Clear();
                        // Address bytes arrive low byte first: bytes 7..10 of 10, 1, 168, 192 show
                        // as 192.168.1.10.
                        sb.AppendFormat("{0}.{1}.{2}.{3}", msg[10], msg[9], msg[8], msg[7]);
                        tb_CurrentIP.Text = sb.ToString();

                        sb.Clear();

                        sb.Append("\r\nREAD:");

                        sb.AppendFormat("\r\n\tIP: {0}.{1}.{2}.{3}",
                            msg[10],
                            msg[9],
                            msg[8],
                            msg[7]);

                        sb.AppendFormat("\r\n\tMAC: {0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}\r\n",
                            msg[1],
                            msg[2],
                            msg[3],
                            msg[4],
                            msg[5],
                            msg[6]);

                        tb_Log.Text += sb.ToString();
                    }
                    else if (msg[0] == (0x80 | 0x03))
                    {
                        StringBuilder sb = new StringBuilder();

                        // Byte 1 is the DHCP flag; bytes 2..5, 6..9 and 10..13 hold IP, gateway
                        // and mask, each low byte first.
                        if (msg[1] == 0)
                        {
                            cb_DHCPEnabled.Checked = false;
                        }
                        else
                        {
                            cb_DHCPEnabled.Checked = true;
                        }

                        sb.Clear();
                        sb.AppendFormat("{0}.{1}.{2}.{3}", msg[5], msg[4], msg[3], msg[2]);
                        tb_IPAddress.Text = sb.ToString();

                        sb.Clear();
                        sb.AppendFormat("{0}.{1}.{2}.{3}", msg[9], msg[8], msg[7], msg[6]);
                        tb_GatewayAddress.Text = sb.ToString();

                        sb.Clear();
                        sb.AppendFormat("{0}.{1}.{2}.{3}", msg[13], msg[12], msg[11], msg[10]);
                        tb_SubnetMask.Text = sb.ToString();

                        sb.Clear();
                    }
                    else if (msg[0] == (0x80 | 0x7E))
                    {
                        StringBuilder sb = new StringBuilder();

                        // Version is a 32-bit little-endian value from bytes 1..4.
                        int firmwareVersion = msg[1] | (msg[2] << 8) | (msg[3] << 16) | (msg[4] << 24);

                        if (firmwareVersion >= 10313)
                        {
                            bQueryHW = true;
                        }
                        else
                        {
                            bQueryHW = false;
                        }

                        sb.Append(firmwareVersion);
                        // Dots go after the first digit and after the third: 10313 becomes
                        // "1.0313", then "1.03.13".
                        sb.Insert(1, ".");
                        sb.Insert(4, ".");
                        lb_FWVersion.Text = sb.ToString();
                    }
                    else if (msg[0] == (0x80 | 0x7B))
                    {
                        // Nine bytes after the command byte are shown as text.
                        lb_HWVersion.Text = Encoding.UTF8.GetString(msg, 1, 9);
                    }
                }
                else
                {
                    statusText = "CRC Error";
                }

                // Runs after a CRC error as well, so a bad frame does not block the queue.
                messageTimeout = 0;
                timer2.Start();

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString() + " Exception caught.");
            }
        }

        /// <summary>
        /// The list is rebuilt only when the number of ports changes; a swap with the same count
        /// goes unnoticed.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            if (ports.Length != spList.Count)
            {
                cb_SerialPorts.Items.Clear();
                cb_SerialPorts.Items.AddRange(ports);

                spList.Clear();
                spList.AddRange(ports);

                if ((cb_SerialPorts.SelectedIndex == -1) && (cb_SerialPorts.Items.Count != 0))
                {
                    cb_SerialPorts.SelectedIndex = 0;
                }
                setSPButtonStatus();
            }

            // Counts only while a request is in flight; ClearQueue sets it back to 0 after the
            // drop.
            if (messageTimeout > 0)
            {
                messageTimeout++;
            }
            if (messageTimeout == 10)
            {
                ClearQueue();
                lb_Status.Text = "Message Timeout";
            }

        }

        /// <summary>
        /// Two ticks 500 ms apart: the first shows statusText, the second sends the next request
        /// unless one is already in flight, then stops the timer.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (Timer2Counter == 0)
            {
                lb_Status.Text = statusText;
                Timer2Counter++;
            }
            else if(Timer2Counter == 1)
            {
                if (expectedResponse == 0)
                {
                    WriteQueueMessage();
                }

                Timer2Counter = 0;
                timer2.Stop();
            }              
        }

        /// <summary>
        /// Forgets the request in flight and any partial frame, so updateGUI drops further reply
        /// bytes until a new request is sent.
        /// </summary>
        private void ClearQueue()
        {
            expectedResponse = 0;
            messageQueue.Clear();
            messageTimeout = 0;
            index = 0;
        }

        /// <summary>
        /// Requests made while the port is closed are dropped. Otherwise the request is queued and,
        /// if nothing is in flight, sent at once.
        /// </summary>
        private void QueueMessage(byte[] message, string txText, string rxText, int rxLen)
        {
            if (!sp.IsOpen)
            {
                return;
            }

            MessageInformation mi = new MessageInformation();

            mi.Message = message;
            mi.RxText = rxText;
            mi.TxText = txText;
            mi.rxLength = rxLen;

            messageQueue.Add(mi);

            WriteQueueMessage();
        }

        /// <summary>
        /// Sends at most one request; later ones wait for a reply that starts timer2.
        /// </summary>
        private void WriteQueueMessage()
        {
            if ((expectedResponse == 0) && (messageQueue.Count != 0))
            {
                MessageInformation mi = messageQueue[0];
                messageQueue.RemoveAt(0);

                lb_Status.Text = mi.TxText;
                statusText = mi.RxText;
                messageLen = mi.rxLength;



                if (mi.Message[0] == 0xFB) // HW Version
                {
                    if (bQueryHW)
                    {
                        WriteMessage(mi.Message);
                    }
                    else
                    {
                        // Skipping a hardware request moves straight to the next queued one
                        // instead of waiting for a reply that would not come.
                        WriteQueueMessage();// Earlier version that didnt send hardware version, immediately re-call
                    }
                }
                else
                {
                    WriteMessage(mi.Message);
                }
                
            }
        }

        /// <summary>
        /// Marks the command as awaited and starts the timeout before writing, so the reply always
        /// finds expectedResponse set. The CRC is applied to the array in place, over its full
        /// length.
        /// </summary>
        private void WriteMessage(byte[] message)
        {
            expectedResponse = message[0];
            Modbus.AppendCRC16(message, (ushort)(message.Length));

            messageTimeout = 1;

            if (sp.IsOpen)
            {
                clearStrMessage();
                sp.Write(message, 0, message.Length);
            }
        }

        private void WriteMacAddress()
        {
            // Reparses the MAC box so MAC matches the text shown.
            mtb_MACAddress_TextChanged(new object(), new EventArgs());

            // Layout: 0x80, six MAC bytes, two zero bytes.
            byte[] msg = new byte[9];
             msg[0] = 0x80;
            MAC.GetAddressBytes().CopyTo(msg, 1);
            msg[7] = 0x00;
            msg[8] = 0x00;

            QueueMessage(msg, "Writing MAC", "Write MAC Complete", 3);
        }

        private void WriteNetworkConfig()
        {
            // Reparses all three boxes so IP, GW and SN match the text shown.
            tb_IPAddress_TextChanged(new object(), new EventArgs());
            tb_GatewayAddress_TextChanged(new object(), new EventArgs());
            tb_SubnetMask_TextChanged(new object(), new EventArgs());

            // Local counter, separate from the reply index field. Layout: 0x82, DHCP flag, then
            // IP, gateway and mask, each reversed to low byte first; bytes 14..27 stay zero.
            int index = 0;
            byte[] msg = new byte[28];

            msg[index++] = 0x82;

            if (cb_DHCPEnabled.Checked)
            {
                msg[index++] = 0x01;
            }
            else
            {
                msg[index++] = 0x00;
            }

            IP.GetAddressBytes().Reverse().ToArray().CopyTo(msg, index);

            index += 4;

            GW.GetAddressBytes().Reverse().ToArray().CopyTo(msg, index);
            index += 4;
           
            SN.GetAddressBytes().Reverse().ToArray().CopyTo(msg, index);

            QueueMessage(msg, "Writing Config", "Write Config Complete", 3);

        }
        
        /// <summary>
        /// Refuses to send while any edit box is red. MaskedTextBox is not a TextBox, so the MAC
        /// box is checked only when MAC editing is on.
        /// </summary>
        private void bt_Write_Click(object sender, EventArgs e)
        {
            if (!sp.IsOpen)
            {
                return;
            }


            if (cb_MacAddresEnable.Checked)
            {
                foreach(Control c in gb_NetworkSettings.Controls)
                {
                    if((c is TextBox) ||
                        (c is MaskedTextBox))
                    {
                        if(c.ForeColor == Color.Red)
                        {
                            MessageBox.Show("Please correct data in red");
                            return;
                        }
                    }                       
                }
            }
            else
            {
                foreach (Control c in gb_NetworkSettings.Controls)
                {
                    if (c is TextBox)
                    {
                        if (c.ForeColor == Color.Red)
                        {
                            MessageBox.Show("Please correct data in red");
                            return;
                        }
                    }
                }
                
            }

           

            // The MAC request is queued before the network one, so the device receives them in
            // that order.
            if (cb_MacAddresEnable.Checked)
            {
                WriteMacAddress();
            }

            WriteNetworkConfig();
        }

        private void readCurrentMACIP()
        {
            byte[] msg = new byte[3];

            msg[0] = 0x81;

            QueueMessage(msg, "", "Read MAC Successful", 13);
        }

        private void readCurrentConfig()
        {
            byte[] msg = new byte[3];

            msg[0] = 0x83;

            QueueMessage(msg, "", "Read IP Successful", 28);
        }

        private void readFirmware()
        {
            byte[] msg = new byte[3];

            msg[0] = 0xFE;

            QueueMessage(msg, "", "Read FW Successful", 7);
        }

        private void readHardware()
        {
            byte[] msg = new byte[3];

            msg[0] = 0xFB;

            QueueMessage(msg, "", "Read HW Successful", 12);
        }

        /// <summary>
        /// Queues four reads; the first goes out at once and each later one follows the previous
        /// reply through timer2.
        /// </summary>
        private void bt_Read_Click(object sender, EventArgs e)
        {
            readCurrentMACIP();
            readCurrentConfig();
            readFirmware();
            readHardware();
        }

        private void bt_Reset_Click(object sender, EventArgs e)
        {
            byte[] msg = new byte[3];

            msg[0] = 0xFF;

            QueueMessage(msg, "Reset", "Reset Complete",3);
        }

        private void bt_CMLMode_Click(object sender, EventArgs e)
        {
            byte[] msg = new byte[3];

            msg[0] = 0xFD;

            QueueMessage(msg, "Start CML", "In CML Mode", 3);
        }

        /// <summary>
        /// Little-endian split: 0x1234 gives {0x34, 0x12}.
        /// </summary>
        private byte[] shortToBytes(short value)
        {
            return new byte[]{(byte)(value & 0xFF),(byte)((value >> 8) & 0xFF)};
        }

        private byte[] shortToBytes(string value)
        {
            short val = short.Parse(value);
            return shortToBytes(val);
        }


        /// <summary>
        /// With DHCP on, the static address boxes are disabled but keep their text and are still
        /// sent.
        /// </summary>
        private void cb_DHCPEnabled_CheckedChanged(object sender, EventArgs e)
        {
            tb_IPAddress.Enabled = !cb_DHCPEnabled.Checked;
            tb_GatewayAddress.Enabled = !cb_DHCPEnabled.Checked;
            tb_SubnetMask.Enabled = !cb_DHCPEnabled.Checked;
        }

        private void bt_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                // With no port selected, SelectedItem is null and the exception ends in the same
                // "Error opening port" message.
                sp.PortName = cb_SerialPorts.SelectedItem.ToString();
                sp.Open();
                if (sp.IsOpen)
                {
                    // Sends 21 zero bytes right after opening.
                    byte[] msg = new byte[21];
                    sp.Write(msg, 0, msg.Length);
                }
            }
            catch
            {
                MessageBox.Show("Error opening port");
            }
            setSPButtonStatus();
        }

        private void bt_Disconnect_Click(object sender, EventArgs e)
        {         
            sp.Close();
            setSPButtonStatus();
        }

        /// <summary>
        /// Enables each action button only while the port is open and resets the status text.
        /// </summary>
        private void setSPButtonStatus()
        {
            if (sp.IsOpen)
            {
                lb_Connection.Text = sp.PortName + " Connected";
            }
            else
            {
                lb_Connection.Text = "Disconnected";
            }
            bt_Connect.Enabled = !sp.IsOpen;
            bt_Disconnect.Enabled = sp.IsOpen;
            bt_Read.Enabled = sp.IsOpen;
            bt_Write.Enabled = sp.IsOpen;
            bt_Reset.Enabled = sp.IsOpen;


    
            lb_Status.Text = "-";

         bt_CMLMode.Enabled =sp.IsOpen;
         cb_ViewLog.Enabled=sp.IsOpen; 

        }

        /// <summary>
        /// Accepts one hex digit, a separator and two hex digits, which the mask "A-AA" yields as
        /// e.g. "1-23". Valid text is joined to the prefix held in label_mac and parsed into MAC;
        /// anything else turns the box red.
        /// </summary>
        private void mtb_MACAddress_TextChanged(object sender, EventArgs e)
        {
            string str = mtb_MACAddress.Text;

            if (Regex.IsMatch(str, @"^[0-9A-Fa-f][:-]([0-9A-Fa-f]{2})$"))
            {
                try
                {
                    
                    str = str.ToUpper();
                    
                    MAC = PhysicalAddress.Parse(this.label_mac.Text+str);
                    
                    mtb_MACAddress.ForeColor = SystemColors.ControlText;
                }
                catch
                {
                    mtb_MACAddress.ForeColor = Color.Red;
                }            
            }
            else
            {
                mtb_MACAddress.ForeColor = Color.Red;
            }
        }

        private void cb_MacAddresEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Without the password the box unticks itself, which raises this handler once more
            // with Checked false.
            if (!password)
            {
                cb_MacAddresEnable.Checked = false;
            }
            mtb_MACAddress.ReadOnly = !cb_MacAddresEnable.Checked;

            if (!mtb_MACAddress.ReadOnly)
            {
                mtb_MACAddress_TextChanged(new object(), new EventArgs());
            }
            else
            {
                // Leaving MAC editing clears any red left by an invalid value.
                mtb_MACAddress.ForeColor = Color.Black;
            }
 
        }

        private void tb_IPAddress_TextChanged(object sender, EventArgs e)
        {
            string str = tb_IPAddress.Text;

            if (Regex.IsMatch(str, @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"))
            {
                try
                {
                    IP = IPAddress.Parse(str);
                    tb_IPAddress.ForeColor = SystemColors.ControlText;
                }
                catch
                {
                    tb_IPAddress.ForeColor = Color.Red;
                }
            }
            else
            {
                tb_IPAddress.ForeColor = Color.Red;
            }
        }

        private void tb_GatewayAddress_TextChanged(object sender, EventArgs e)
        {
            string str = tb_GatewayAddress.Text;
            if (Regex.IsMatch(str, @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"))
            {

                try
                {
                    GW = IPAddress.Parse(str);
                    tb_GatewayAddress.ForeColor = SystemColors.ControlText;
                }
                catch
                {
                    tb_GatewayAddress.ForeColor = Color.Red;
                }
            }
            else
            {
                tb_GatewayAddress.ForeColor = Color.Red;
            }       
        }

        private void tb_SubnetMask_TextChanged(object sender, EventArgs e)
        {
            string str = tb_SubnetMask.Text;
            if (Regex.IsMatch(str, @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"))
            {
                try
                {
                    SN = IPAddress.Parse(str);
                    tb_SubnetMask.ForeColor = SystemColors.ControlText;
                }
                catch
                {
                    tb_SubnetMask.ForeColor = Color.Red;
                }
            }
            else
            {
                tb_SubnetMask.ForeColor = Color.Red;
            }
      
        }

        /// <summary>
        /// Setting the texts fires their validators; the empty MAC text fails its check and turns
        /// the box red, blocking Save while MAC editing is on.
        /// </summary>
        private void bt_Defaults_Click(object sender, EventArgs e)
        {
            tb_IPAddress.Text = "192.168.1.10";
            tb_SubnetMask.Text = "255.255.255.0";
            tb_GatewayAddress.Text = "192.168.1.1";

            cb_DHCPEnabled.Checked = true;
            tb_CurrentIP.Text = "";
            mtb_MACAddress.Text = "";
        }

        /// <summary>
        /// OK unlocks both features, Yes only the log, any other result neither.
        /// </summary>
        private void showPasswordDlg()
        {
             Form_Password frm = new Form_Password();

             frm.StartPosition = FormStartPosition.CenterParent;
             frm.ShowDialog();
             if (frm.DialogResult == DialogResult.OK)
             {
                password = true;
                logpassword = true;
             }
             else if (frm.DialogResult == DialogResult.Yes)
             {
                 password = false;
                 logpassword = true;
             }
             else    
             {
                 password = false;
                 logpassword = false;
             }
             frm.Dispose();
        }

        private void appendLog(string str)
        {
            try
            {
                Console.WriteLine(str);
            }
            catch
            {
                Console.WriteLine(str);
            }
        }

        /// <summary>
        /// Resizes the form, then queues 0xFC with byte 1 set to 1 for on or 0 for off.
        /// </summary>
        private void cb_ViewLog_CheckedChanged(object sender, EventArgs e)
        {
            viewLog(cb_ViewLog.Checked);

            byte[] msg = new byte[4];

            msg[0] = 0xFC;
            msg[1] = Convert.ToByte(cb_ViewLog.Checked);
            
            if (cb_ViewLog.Checked)
            {
                QueueMessage(msg, "Log", "Log Enabled", 4);
            }
            else
            {
                QueueMessage(msg, "Log", "Log Disabled", 4);
            }
        }

        /// <summary>
        /// 745 shows the log box, which ends at y 665, and the Clear button below it; 475 cuts both
        /// off.
        /// </summary>
        private void viewLog(bool view)
        {
            if(view)
            {
                this.Height = 745;
            }
            else
            {
                this.Height =475;
            }

        }

        private void bt_ClearLog_Click(object sender, EventArgs e)
        {
            tb_Log.Clear();
        }

     
        /// <summary>
        /// Visibility is reapplied after every attempt, so a failed attempt hides options unlocked
        /// earlier and turns MAC editing off.
        /// </summary>
        private void lb_appversion_Click(object sender, EventArgs e)
        {
            showPasswordDlg();
            if (!password)
            {
                cb_MacAddresEnable.Checked = false;
            }
            cb_MacAddresEnable.Visible = password;
            cb_ViewLog.Visible = logpassword;
        }
    }
}
