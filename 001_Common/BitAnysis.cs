/*
 * Static helpers for single bits and XOR checksums. They read one bit of a byte or of the low byte
 * of a word, set or clear one bit, and XOR-fold a byte range. Bit positions are 1-based, counted
 * from the least significant bit. Each method stands alone and keeps no state.
 */
using System;

namespace Common
{
    public class BitAnysis
    {
        /// <summary>
        /// 获取一个字节的一位
        /// </summary>
        /// <param name="rData"></param>
        /// <param name="n"></param>
        /// <returns>n代表第1~8位 </returns>
        public static int GetByteBit(byte rData, int n)
        {
            // n is 1-based from the least significant bit, and the result is 0 or 1, or -1 for n
            // outside 1–8; e.g. 0xA0 with n = 6 gives (0xA0 & 0x20) >> 5 = 1.
            if (n == 1)
            {
                return (rData & 0x01);
            }
            else if (n == 2)
            {
                return ((rData & 0x02) >> 1);
            }
            else if (n == 3)
            {
                return ((rData & 0x04) >> 2);
            }
            else if (n == 4)
            {
                return ((rData & 0x08) >> 3);
            }
            else if (n == 5)
            {
                return ((rData & 0x10) >> 4);
            }
            else if (n == 6)
            {
                return ((rData & 0x20) >> 5);
            }
            else if (n == 7)
            {
                return ((rData & 0x40) >> 6);
            }
            else if (n == 8)
            {
                return ((rData & 0x80) >> 7);
            }
            else
            {
                return -1;
            }
        }

        public static int Bit1(ushort rData)
        {
            // Bit1 to Bit8 read bits 1–8 of the low byte of a 16-bit word, Bit1 being the least
            // significant; the high byte is never examined.
            return (rData & 0x0001);
        }

        public static int Bit2(ushort rData)
        {
            return ((rData & 0x0002) >> 1);
        }

        public static int Bit3(ushort rData)
        {
            return ((rData & 0x0004) >> 2);
        }

        public static int Bit4(ushort rData)
        {
            return ((rData & 0x0008) >> 3);
        }

        public static int Bit5(ushort rData)
        {
            return ((rData & 0x0010) >> 4);
        }

        public static int Bit6(ushort rData)
        {
            return ((rData & 0x0020) >> 5);
        }

        public static int Bit7(ushort rData)
        {
            return ((rData & 0x0040) >> 6);
        }

        public static int Bit8(ushort rData)
        {
            return ((rData & 0x0080) >> 7);
        }

        /// <summary>
        /// 设置一个字节的某位
        /// </summary>
        /// <param name="data">原字节值</param>
        /// <param name="index">使用1-8的数表示从右到左第index位，11111111</param>
        /// <param name="flag">标记值真/假</param>
        /// <returns>返回处理后的字节</returns>
        public static byte set_bit(byte data, int index, bool flag)
        {
            if (index > 8 || index < 1)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Mask for the 1-based index: 1 gives 1, otherwise 2 shifted left by index − 2 (the
            // subtraction binds first), e.g. 3 gives 4 and 8 gives 128.
            int bit = index < 2 ? index : 2 << index - 2;

            if (!flag)
            {
                // The int complement clears only the masked bit, and the cast drops the upper bits
                // it sets, e.g. 0xFF with index 3 gives 0xFB.
                return (byte)(data & (~bit));
            }
            else
            {
                return (byte)(data | bit);
            }
        }

        public static byte GetXOR(byte[] Cmd)
        {
            // For four or more bytes this is the XOR of all but the last two, and the first two
            // bytes are always included, so two or three bytes give Cmd[0] ^ Cmd[1]; e.g. {0x01,
            // 0x02, 0x03, 0xAA, 0xBB} gives 0x01 ^ 0x02 ^ 0x03 = 0x00.
            byte XOR = (byte)(Cmd[0] ^ Cmd[1]);
            for (int i = 2; i < Cmd.Length - 2; i++)
            {
                XOR = (byte)(XOR ^ Cmd[i]);
            }

            return XOR;
        }

        /// <summary>
        /// 获取temp中的某个区域指定索引开始到末尾得异或值
        /// </summary>
        /// <param name="temp">需要计算的数组区域</param>
        /// <param name="startIndex">开始索引</param>
        /// <returns></returns>
        public static byte Get_CheckXor(byte[] temp, int startIndex)
        {
            byte checkXor = 0;

            // XOR from startIndex to the end of the array; a startIndex at or past the end leaves
            // the result at 0.
            for (int i = startIndex; i < temp.Length; i++)
            {
                checkXor ^= temp[i];
            }

            return checkXor;
        }
    }
}
