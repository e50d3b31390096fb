/*
 * Computes two frame checks over the first len bytes: the CRC-16/MODBUS, returned byte-swapped,
 * and a 16-bit byte sum. len must not exceed data.Length.
 */
using System;

namespace ModbusCom
{
    /// <summary>
    /// Modbus RTU 校验
    /// </summary>
    public class Crc16
    {
        /// <summary>
        /// CRC-16/MODBUS（初值0xFFFF，多项式0xA001），返回值高字节为线上先发的低字节
        /// </summary>
        public UInt16 calculateCrc(byte[] data, int len)
        {
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 0x0001) != 0 ? (UInt16)((crc >> 1) ^ 0xA001) : (UInt16)(crc >> 1);
                }
            }
            // Swaps the two bytes. The CRC of the ASCII text 123456789 is 0x4B37 and is returned
            // as 0x374B, so writing the high byte first puts the low byte first on the line.
            return (UInt16)((crc << 8) | (crc >> 8));
        }

        /// <summary>
        /// 和校验：前len个字节的累加和（取16位）
        /// </summary>
        public UInt16 GetSumCheck(byte[] data, int len)
        {
            UInt16 sum = 0;
            for (int i = 0; i < len; i++)
            {
                // Wraps modulo 65536, since the code runs unchecked by default.
                sum += data[i];
            }
            return sum;
        }
    }
}
