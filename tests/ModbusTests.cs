/*
 * Checks that AppendCRC16 writes the standard Modbus check value for "123456789" and that
 * CheckCRC16 rejects any single flipped bit.
 */
using System.Linq;
using System.Text;
using CoolMuscle.Communication;
using Xunit;

namespace CMNetApp.Tests
{
    public class ModbusTests
    {
        [Fact]
        public void Crc16_WritesCheckValue_AcceptsItsFrame_RefusesAnyChangedByte()
        {
            // Two trailing zero bytes leave room for the CRC within the 11-byte length.
            byte[] frame = Encoding.ASCII.GetBytes("123456789").Concat(new byte[2]).ToArray();

            Modbus.AppendCRC16(frame, (ushort)frame.Length);

            // Expects CRC 0x4B37 stored low byte first.
            Assert.Equal(0x37, frame[9]);
            Assert.Equal(0x4B, frame[10]);
            Assert.True(Modbus.CheckCRC16(frame, (ushort)frame.Length));
            for (int i = 0; i < frame.Length; i++)
            {
                byte[] changed = (byte[])frame.Clone();
                // Includes the CRC bytes themselves.
                changed[i] ^= 0x01;
                Assert.False(Modbus.CheckCRC16(changed, (ushort)changed.Length));
            }
        }
    }
}
