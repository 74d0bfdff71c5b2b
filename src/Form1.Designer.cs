using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CMNetApp
{
    partial class Form1 : System.Windows.Forms.Form
    {
       
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button bt_Write;
        internal System.Windows.Forms.Button bt_Read;
        internal System.Windows.Forms.GroupBox gb_NetworkSettings;
        internal System.Windows.Forms.TextBox tb_SubnetMask;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox tb_GatewayAddress;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox tb_IPAddress;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.CheckBox cb_DHCPEnabled;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.ComboBox cb_SerialPorts;
        internal System.Windows.Forms.Button bt_Connect;
        internal System.Windows.Forms.Button bt_Disconnect;
        private Label lb_Connection;
        private MaskedTextBox mtb_MACAddress;
        private Label label17;
        private Label lb_Status;
        private CheckBox cb_MacAddresEnable;
        private TextBox tb_CurrentIP;
        internal Label label18;
        private Button bt_Reset;
        private Label label_mac;
        private CheckBox cb_bootloader;
        internal Label lb_FWVersion;
        internal Label label4;
        internal Label lb_appversion;
        private Button bt_Defaults;
        private CheckBox cb_ViewLog;
        private TextBox tb_Log;
        private Button bt_ClearLog;
        private Button bt_CMLMode;
        private Label label19;
        internal Label lb_HWVersion;
        internal Label label5;

        //Required by the Windows Form Designer
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.bt_Write = new System.Windows.Forms.Button();
            this.bt_Read = new System.Windows.Forms.Button();
            this.gb_NetworkSettings = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.bt_Defaults = new System.Windows.Forms.Button();
            this.lb_FWVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mtb_MACAddress = new System.Windows.Forms.MaskedTextBox();
            this.label_mac = new System.Windows.Forms.Label();
            this.cb_MacAddresEnable = new System.Windows.Forms.CheckBox();
            this.tb_CurrentIP = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lb_Status = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_SubnetMask = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.tb_GatewayAddress = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.tb_IPAddress = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cb_DHCPEnabled = new System.Windows.Forms.CheckBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_Connection = new System.Windows.Forms.Label();
            this.cb_SerialPorts = new System.Windows.Forms.ComboBox();
            this.bt_Connect = new System.Windows.Forms.Button();
            this.bt_Disconnect = new System.Windows.Forms.Button();
            this.bt_Reset = new System.Windows.Forms.Button();
            this.cb_bootloader = new System.Windows.Forms.CheckBox();
            this.lb_appversion = new System.Windows.Forms.Label();
            this.cb_ViewLog = new System.Windows.Forms.CheckBox();
            this.tb_Log = new System.Windows.Forms.TextBox();
            this.bt_ClearLog = new System.Windows.Forms.Button();
            this.bt_CMLMode = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lb_HWVersion = new System.Windows.Forms.Label();
            this.gb_NetworkSettings.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_Write
            // 
            this.bt_Write.Enabled = false;
            this.bt_Write.Location = new System.Drawing.Point(112, 30);
            this.bt_Write.Name = "bt_Write";
            this.bt_Write.Size = new System.Drawing.Size(75, 49);
            this.bt_Write.TabIndex = 13;
            this.bt_Write.Text = "Save";
            this.bt_Write.UseVisualStyleBackColor = true;
            this.bt_Write.Click += new System.EventHandler(this.bt_Write_Click);
            // 
            // bt_Read
            // 
            this.bt_Read.Enabled = false;
            this.bt_Read.Location = new System.Drawing.Point(12, 30);
            this.bt_Read.Name = "bt_Read";
            this.bt_Read.Size = new System.Drawing.Size(75, 49);
            this.bt_Read.TabIndex = 11;
            this.bt_Read.Text = "Read";
            this.bt_Read.UseVisualStyleBackColor = true;
            this.bt_Read.Click += new System.EventHandler(this.bt_Read_Click);
            // 
            // gb_NetworkSettings
            // 
            this.gb_NetworkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_NetworkSettings.Controls.Add(this.mtb_MACAddress);
            this.gb_NetworkSettings.Controls.Add(this.label_mac);
            this.gb_NetworkSettings.Controls.Add(this.lb_HWVersion);
            this.gb_NetworkSettings.Controls.Add(this.label5);
            this.gb_NetworkSettings.Controls.Add(this.label19);
            this.gb_NetworkSettings.Controls.Add(this.bt_Defaults);
            this.gb_NetworkSettings.Controls.Add(this.lb_FWVersion);
            this.gb_NetworkSettings.Controls.Add(this.label4);
            this.gb_NetworkSettings.Controls.Add(this.cb_MacAddresEnable);
            this.gb_NetworkSettings.Controls.Add(this.tb_CurrentIP);
            this.gb_NetworkSettings.Controls.Add(this.label18);
            this.gb_NetworkSettings.Controls.Add(this.lb_Status);
            this.gb_NetworkSettings.Controls.Add(this.label17);
            this.gb_NetworkSettings.Controls.Add(this.bt_Write);
            this.gb_NetworkSettings.Controls.Add(this.bt_Read);
            this.gb_NetworkSettings.Controls.Add(this.tb_SubnetMask);
            this.gb_NetworkSettings.Controls.Add(this.Label3);
            this.gb_NetworkSettings.Controls.Add(this.tb_GatewayAddress);
            this.gb_NetworkSettings.Controls.Add(this.Label2);
            this.gb_NetworkSettings.Controls.Add(this.tb_IPAddress);
            this.gb_NetworkSettings.Controls.Add(this.Label1);
            this.gb_NetworkSettings.Controls.Add(this.cb_DHCPEnabled);
            this.gb_NetworkSettings.Location = new System.Drawing.Point(12, 104);
            this.gb_NetworkSettings.Name = "gb_NetworkSettings";
            this.gb_NetworkSettings.Size = new System.Drawing.Size(536, 306);
            this.gb_NetworkSettings.TabIndex = 12;
            this.gb_NetworkSettings.TabStop = false;
            this.gb_NetworkSettings.Text = "Network Settings";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(328, 53);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 23;
            this.label19.Text = "MAC Address:";
            // 
            // bt_Defaults
            // 
            this.bt_Defaults.Location = new System.Drawing.Point(12, 247);
            this.bt_Defaults.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Defaults.Name = "bt_Defaults";
            this.bt_Defaults.Size = new System.Drawing.Size(75, 49);
            this.bt_Defaults.TabIndex = 22;
            this.bt_Defaults.Text = "Set Defaults";
            this.bt_Defaults.UseVisualStyleBackColor = true;
            this.bt_Defaults.Click += new System.EventHandler(this.bt_Defaults_Click);
            // 
            // lb_FWVersion
            // 
            this.lb_FWVersion.AutoSize = true;
            this.lb_FWVersion.Location = new System.Drawing.Point(408, 16);
            this.lb_FWVersion.Name = "lb_FWVersion";
            this.lb_FWVersion.Size = new System.Drawing.Size(31, 13);
            this.lb_FWVersion.TabIndex = 21;
            this.lb_FWVersion.Text = "0.0.0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(337, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "FW Version:";
            // 
            // mtb_MACAddress
            // 
            this.mtb_MACAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtb_MACAddress.Location = new System.Drawing.Point(482, 53);
            this.mtb_MACAddress.Mask = "A-AA";
            this.mtb_MACAddress.Name = "mtb_MACAddress";
            this.mtb_MACAddress.ReadOnly = true;
            this.mtb_MACAddress.Size = new System.Drawing.Size(38, 13);
            this.mtb_MACAddress.TabIndex = 11;
            this.mtb_MACAddress.TextChanged += new System.EventHandler(this.mtb_MACAddress_TextChanged);
            // 
            // label_mac
            // 
            this.label_mac.AutoSize = true;
            this.label_mac.Location = new System.Drawing.Point(408, 53);
            this.label_mac.Margin = new System.Windows.Forms.Padding(0);
            this.label_mac.Name = "label_mac";
            this.label_mac.Size = new System.Drawing.Size(77, 13);
            this.label_mac.TabIndex = 19;
            this.label_mac.Text = "70-B3-D5-96-E";
            this.label_mac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_MacAddresEnable
            // 
            this.cb_MacAddresEnable.AutoSize = true;
            this.cb_MacAddresEnable.Location = new System.Drawing.Point(312, 52);
            this.cb_MacAddresEnable.Name = "cb_MacAddresEnable";
            this.cb_MacAddresEnable.Size = new System.Drawing.Size(15, 14);
            this.cb_MacAddresEnable.TabIndex = 18;
            this.cb_MacAddresEnable.UseVisualStyleBackColor = true;
            this.cb_MacAddresEnable.Visible = false;
            this.cb_MacAddresEnable.CheckedChanged += new System.EventHandler(this.cb_MacAddresEnable_CheckedChanged);
            // 
            // tb_CurrentIP
            // 
            this.tb_CurrentIP.Enabled = false;
            this.tb_CurrentIP.Location = new System.Drawing.Point(408, 72);
            this.tb_CurrentIP.Name = "tb_CurrentIP";
            this.tb_CurrentIP.Size = new System.Drawing.Size(109, 20);
            this.tb_CurrentIP.TabIndex = 17;
            this.tb_CurrentIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(304, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(98, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Current IP Address:";
            // 
            // lb_Status
            // 
            this.lb_Status.Location = new System.Drawing.Point(93, 86);
            this.lb_Status.Name = "lb_Status";
            this.lb_Status.Size = new System.Drawing.Size(194, 13);
            this.lb_Status.TabIndex = 15;
            this.lb_Status.Text = "-";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(44, 86);
            this.label17.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "Status: ";
            // 
            // tb_SubnetMask
            // 
            this.tb_SubnetMask.Location = new System.Drawing.Point(122, 213);
            this.tb_SubnetMask.Name = "tb_SubnetMask";
            this.tb_SubnetMask.Size = new System.Drawing.Size(100, 20);
            this.tb_SubnetMask.TabIndex = 3;
            this.tb_SubnetMask.Text = "0.0.0.0";
            this.tb_SubnetMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_SubnetMask.TextChanged += new System.EventHandler(this.tb_SubnetMask_TextChanged);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(43, 216);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(73, 13);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Subnet Mask:";
            // 
            // tb_GatewayAddress
            // 
            this.tb_GatewayAddress.Location = new System.Drawing.Point(122, 187);
            this.tb_GatewayAddress.Name = "tb_GatewayAddress";
            this.tb_GatewayAddress.Size = new System.Drawing.Size(100, 20);
            this.tb_GatewayAddress.TabIndex = 2;
            this.tb_GatewayAddress.Text = "0.0.0.0";
            this.tb_GatewayAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_GatewayAddress.TextChanged += new System.EventHandler(this.tb_GatewayAddress_TextChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(27, 190);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(89, 13);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Default Gateway:";
            // 
            // tb_IPAddress
            // 
            this.tb_IPAddress.Location = new System.Drawing.Point(122, 161);
            this.tb_IPAddress.Name = "tb_IPAddress";
            this.tb_IPAddress.Size = new System.Drawing.Size(100, 20);
            this.tb_IPAddress.TabIndex = 1;
            this.tb_IPAddress.Text = "0.0.0.0";
            this.tb_IPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_IPAddress.TextChanged += new System.EventHandler(this.tb_IPAddress_TextChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(55, 164);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(61, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "IP Address:";
            // 
            // cb_DHCPEnabled
            // 
            this.cb_DHCPEnabled.AutoSize = true;
            this.cb_DHCPEnabled.Location = new System.Drawing.Point(25, 138);
            this.cb_DHCPEnabled.Name = "cb_DHCPEnabled";
            this.cb_DHCPEnabled.Size = new System.Drawing.Size(98, 17);
            this.cb_DHCPEnabled.TabIndex = 0;
            this.cb_DHCPEnabled.Text = "DHCP Enabled";
            this.cb_DHCPEnabled.UseVisualStyleBackColor = true;
            this.cb_DHCPEnabled.CheckedChanged += new System.EventHandler(this.cb_DHCPEnabled_CheckedChanged);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.lb_Connection);
            this.GroupBox1.Controls.Add(this.cb_SerialPorts);
            this.GroupBox1.Controls.Add(this.bt_Connect);
            this.GroupBox1.Controls.Add(this.bt_Disconnect);
            this.GroupBox1.Location = new System.Drawing.Point(12, 12);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(236, 86);
            this.GroupBox1.TabIndex = 10;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "USB Serial Port";
            // 
            // lb_Connection
            // 
            this.lb_Connection.AutoSize = true;
            this.lb_Connection.Location = new System.Drawing.Point(9, 58);
            this.lb_Connection.Name = "lb_Connection";
            this.lb_Connection.Size = new System.Drawing.Size(73, 13);
            this.lb_Connection.TabIndex = 3;
            this.lb_Connection.Text = "Disconnected";
            // 
            // cb_SerialPorts
            // 
            this.cb_SerialPorts.FormattingEnabled = true;
            this.cb_SerialPorts.Location = new System.Drawing.Point(6, 21);
            this.cb_SerialPorts.Name = "cb_SerialPorts";
            this.cb_SerialPorts.Size = new System.Drawing.Size(104, 21);
            this.cb_SerialPorts.TabIndex = 2;
            // 
            // bt_Connect
            // 
            this.bt_Connect.Location = new System.Drawing.Point(139, 19);
            this.bt_Connect.Name = "bt_Connect";
            this.bt_Connect.Size = new System.Drawing.Size(75, 23);
            this.bt_Connect.TabIndex = 1;
            this.bt_Connect.Text = "Connect";
            this.bt_Connect.UseVisualStyleBackColor = true;
            this.bt_Connect.Click += new System.EventHandler(this.bt_Connect_Click);
            // 
            // bt_Disconnect
            // 
            this.bt_Disconnect.Enabled = false;
            this.bt_Disconnect.Location = new System.Drawing.Point(139, 48);
            this.bt_Disconnect.Name = "bt_Disconnect";
            this.bt_Disconnect.Size = new System.Drawing.Size(75, 23);
            this.bt_Disconnect.TabIndex = 0;
            this.bt_Disconnect.Text = "Disconnect";
            this.bt_Disconnect.UseVisualStyleBackColor = true;
            this.bt_Disconnect.Click += new System.EventHandler(this.bt_Disconnect_Click);
            // 
            // bt_Reset
            // 
            this.bt_Reset.Enabled = false;
            this.bt_Reset.Location = new System.Drawing.Point(352, 25);
            this.bt_Reset.Name = "bt_Reset";
            this.bt_Reset.Size = new System.Drawing.Size(87, 32);
            this.bt_Reset.TabIndex = 13;
            this.bt_Reset.Text = "Reset";
            this.bt_Reset.UseVisualStyleBackColor = true;
            this.bt_Reset.Click += new System.EventHandler(this.bt_Reset_Click);
            // 
            // cb_bootloader
            // 
            this.cb_bootloader.AutoSize = true;
            this.cb_bootloader.Location = new System.Drawing.Point(445, 27);
            this.cb_bootloader.Name = "cb_bootloader";
            this.cb_bootloader.Size = new System.Drawing.Size(76, 30);
            this.cb_bootloader.TabIndex = 14;
            this.cb_bootloader.Text = "Stay in \r\nbootloader";
            this.cb_bootloader.UseVisualStyleBackColor = true;
            // 
            // lb_appversion
            // 
            this.lb_appversion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_appversion.Location = new System.Drawing.Point(352, 6);
            this.lb_appversion.Name = "lb_appversion";
            this.lb_appversion.Size = new System.Drawing.Size(197, 13);
            this.lb_appversion.TabIndex = 22;
            this.lb_appversion.Text = "V0.0.0";
            this.lb_appversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lb_appversion.Click += new System.EventHandler(this.lb_appversion_Click);
            // 
            // cb_ViewLog
            // 
            this.cb_ViewLog.AutoSize = true;
            this.cb_ViewLog.Location = new System.Drawing.Point(12, 416);
            this.cb_ViewLog.Name = "cb_ViewLog";
            this.cb_ViewLog.Size = new System.Drawing.Size(80, 17);
            this.cb_ViewLog.TabIndex = 23;
            this.cb_ViewLog.Text = "Enable Log";
            this.cb_ViewLog.UseVisualStyleBackColor = true;
            this.cb_ViewLog.Visible = false;
            this.cb_ViewLog.CheckedChanged += new System.EventHandler(this.cb_ViewLog_CheckedChanged);
            // 
            // tb_Log
            // 
            this.tb_Log.AcceptsReturn = true;
            this.tb_Log.Location = new System.Drawing.Point(12, 439);
            this.tb_Log.Multiline = true;
            this.tb_Log.Name = "tb_Log";
            this.tb_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Log.Size = new System.Drawing.Size(537, 226);
            this.tb_Log.TabIndex = 24;
            // 
            // bt_ClearLog
            // 
            this.bt_ClearLog.Location = new System.Drawing.Point(473, 671);
            this.bt_ClearLog.Name = "bt_ClearLog";
            this.bt_ClearLog.Size = new System.Drawing.Size(75, 23);
            this.bt_ClearLog.TabIndex = 25;
            this.bt_ClearLog.Text = "Clear";
            this.bt_ClearLog.UseVisualStyleBackColor = true;
            this.bt_ClearLog.Click += new System.EventHandler(this.bt_ClearLog_Click);
            // 
            // bt_CMLMode
            // 
            this.bt_CMLMode.Enabled = false;
            this.bt_CMLMode.Location = new System.Drawing.Point(352, 63);
            this.bt_CMLMode.Name = "bt_CMLMode";
            this.bt_CMLMode.Size = new System.Drawing.Size(87, 32);
            this.bt_CMLMode.TabIndex = 26;
            this.bt_CMLMode.Text = "CML Mode";
            this.bt_CMLMode.UseVisualStyleBackColor = true;
            this.bt_CMLMode.Click += new System.EventHandler(this.bt_CMLMode_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(335, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "HW Version:";
            // 
            // lb_HWVersion
            // 
            this.lb_HWVersion.AutoSize = true;
            this.lb_HWVersion.Location = new System.Drawing.Point(408, 35);
            this.lb_HWVersion.Name = "lb_HWVersion";
            this.lb_HWVersion.Size = new System.Drawing.Size(43, 13);
            this.lb_HWVersion.TabIndex = 25;
            this.lb_HWVersion.Text = "MYO28";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 706);
            this.Controls.Add(this.bt_CMLMode);
            this.Controls.Add(this.bt_ClearLog);
            this.Controls.Add(this.tb_Log);
            this.Controls.Add(this.cb_ViewLog);
            this.Controls.Add(this.lb_appversion);
            this.Controls.Add(this.cb_bootloader);
            this.Controls.Add(this.bt_Reset);
            this.Controls.Add(this.gb_NetworkSettings);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "CM1-T Configuration Tool";
            this.gb_NetworkSettings.ResumeLayout(false);
            this.gb_NetworkSettings.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
