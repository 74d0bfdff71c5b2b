using System;

namespace CoolMuscle.Communication
{
    /// <summary>
    /// Modbus CRC-16 (reflected polynomial 0xA001, initial value 0xFFFF). A frame of length len
    /// carries the CRC of bytes 0 to len-3 in its last two bytes, low byte first.
    /// </summary>
    public static class Modbus
    {
        public static void AppendCRC16(byte[] message, ushort length)
        {
            ushort crc = ComputeCRC16(message, length - 2);

            message[length - 2] = (byte)(crc & 0xFF);
            message[length - 1] = (byte)(crc >> 8);
        }

        public static bool CheckCRC16(byte[] message, ushort length)
        {
            ushort crc = ComputeCRC16(message, length - 2);

            return (message[length - 2] == (byte)(crc & 0xFF)) &&
                   (message[length - 1] == (byte)(crc >> 8));
        }

        private static ushort ComputeCRC16(byte[] message, int count)
        {
            ushort crc = 0xFFFF;

            for (int i = 0; i < count; i++)
            {
                crc ^= message[i];

                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }

            return crc;
        }
    }
}
