// Stand-in for the device: the motor's network module on USB serial, which can't be had here.
// A console program that reads requests from stdin and writes replies to stdout, so that
//   socat pty,raw,echo=0,link=/dev/ttyUSB5 EXEC:"mono Device.exe"
// makes it a serial port that Form1 lists. Its state is held in memory and starts from fixed
// values each run. The first argument, if given, is the firmware version it reports (else 10313).
//
// Build: mcs -out:Device.exe Device.cs
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;

namespace CMNetApp
{
    static class Device
    {
        private const string BootloaderPrompt = "MYO28BL>";

        private static readonly BlockingCollection<byte> input = new BlockingCollection<byte>();
        private static Stream output;

        // Addresses are held in the order they are written, 192.168.1.10 as 192, 168, 1, 10; on
        // the wire they go lowest octet first.
        private static byte[] mac = { 0x70, 0xB3, 0xD5, 0x96, 0xE5, 0x21 };
        private static byte dhcp = 0;
        private static byte[] ip = { 10, 20, 30, 40 };
        private static byte[] gateway = { 10, 20, 30, 1 };
        private static byte[] mask = { 255, 255, 0, 0 };
        private static int firmwareVersion = 10313;
        private static readonly byte[] hardwareVersion = Encoding.ASCII.GetBytes("CM1-T 1.0");

        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                firmwareVersion = int.Parse(args[0]);
            }

            output = Console.OpenStandardOutput();
            Thread reader = new Thread(ReadInput);
            reader.IsBackground = true;
            reader.Start();

            try
            {
                while (true)
                {
                    byte command = input.Take();
                    int length = RequestLength(command);

                    // Bytes that begin no known request are skipped.
                    if (length == 0)
                    {
                        continue;
                    }

                    byte[] request = new byte[length];
                    request[0] = command;
                    for (int i = 1; i < length; i++)
                    {
                        request[i] = input.Take();
                    }

                    // A request with a wrong CRC gets no reply.
                    if (CRC16(request, length - 2) != (request[length - 2] | (request[length - 1] << 8)))
                    {
                        continue;
                    }

                    Handle(request);
                }
            }
            catch (InvalidOperationException)
            {
                // stdin has closed.
            }
        }

        private static void ReadInput()
        {
            Stream stdin = Console.OpenStandardInput();
            byte[] buffer = new byte[256];
            int count;

            while ((count = stdin.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    input.Add(buffer[i]);
                }
            }
            input.CompleteAdding();
        }

        private static int RequestLength(byte command)
        {
            switch (command)
            {
                case 0x81:
                case 0x83:
                case 0xFE:
                case 0xFB:
                case 0xFD:
                case 0xFF:
                    return 3;
                case 0xFC:
                    return 4;
                case 0x80:
                    return 9;
                case 0x82:
                    return 28;
                default:
                    return 0;
            }
        }

        private static void Handle(byte[] request)
        {
            byte[] reply;

            switch (request[0])
            {
                case 0x81:
                    reply = new byte[13];
                    Array.Copy(mac, 0, reply, 1, 6);
                    WriteAddress(ip, reply, 7);
                    break;
                case 0x83:
                    reply = new byte[28];
                    reply[1] = dhcp;
                    WriteAddress(ip, reply, 2);
                    WriteAddress(gateway, reply, 6);
                    WriteAddress(mask, reply, 10);
                    break;
                case 0x82:
                    dhcp = request[1];
                    ip = ReadAddress(request, 2);
                    gateway = ReadAddress(request, 6);
                    mask = ReadAddress(request, 10);
                    reply = new byte[3];
                    break;
                case 0x80:
                    Array.Copy(request, 1, mac, 0, 6);
                    reply = new byte[3];
                    break;
                case 0xFE:
                    reply = new byte[7];
                    BitConverter.GetBytes(firmwareVersion).CopyTo(reply, 1);
                    break;
                case 0xFB:
                    reply = new byte[12];
                    hardwareVersion.CopyTo(reply, 1);
                    break;
                case 0xFC:
                    // Byte 1 turns the log on (1) or off (0); the reply repeats it.
                    reply = new byte[4];
                    reply[1] = request[1];
                    break;
                case 0xFF:
                    if (Reset())
                    {
                        StayInBootloader();
                    }
                    reply = new byte[3];
                    break;
                default:
                    // 0xFD, CML mode.
                    reply = new byte[3];
                    break;
            }

            reply[0] = request[0];
            Send(reply);
        }

        /// <summary>
        /// Writes the bootloader prompt, then waits about a second. True when CR LF came in that
        /// time, which keeps the device in its bootloader.
        /// </summary>
        private static bool Reset()
        {
            Write("\r\n" + BootloaderPrompt);

            DateTime end = DateTime.Now.AddSeconds(1);
            byte last = 0;
            byte val;
            TimeSpan left;

            while ((left = end - DateTime.Now) > TimeSpan.Zero)
            {
                if (input.TryTake(out val, left))
                {
                    if ((last == '\r') && (val == '\n'))
                    {
                        return true;
                    }
                    last = val;
                }
            }
            return false;
        }

        /// <summary>
        /// Answers each CR LF with the prompt and ignores everything else, until stdin closes.
        /// </summary>
        private static void StayInBootloader()
        {
            byte last = (byte)'\r';
            byte val = (byte)'\n';

            while (true)
            {
                if ((last == '\r') && (val == '\n'))
                {
                    Write("\r\n" + BootloaderPrompt);
                }
                last = val;
                val = input.Take();
            }
        }

        private static void WriteAddress(byte[] address, byte[] frame, int offset)
        {
            for (int i = 0; i < 4; i++)
            {
                frame[offset + i] = address[3 - i];
            }
        }

        private static byte[] ReadAddress(byte[] frame, int offset)
        {
            byte[] address = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                address[3 - i] = frame[offset + i];
            }
            return address;
        }

        private static void Send(byte[] reply)
        {
            int crc = CRC16(reply, reply.Length - 2);

            reply[reply.Length - 2] = (byte)(crc & 0xFF);
            reply[reply.Length - 1] = (byte)(crc >> 8);
            output.Write(reply, 0, reply.Length);
            output.Flush();
        }

        private static void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);

            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        /// <summary>
        /// Modbus CRC-16: reflected polynomial 0xA001, initial value 0xFFFF.
        /// </summary>
        private static int CRC16(byte[] frame, int count)
        {
            int crc = 0xFFFF;

            for (int i = 0; i < count; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1);
                }
            }
            return crc;
        }
    }
}
