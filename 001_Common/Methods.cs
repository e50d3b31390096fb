/*
 * Static digit helpers on integers in a given base. One replaces a single digit by rewriting the
 * number's text form. The other extracts a digit with shifts and masks, or by division for base
 * 10.
 */
using System;
using System.Linq;

namespace Common
{
    public static class Methods
    {
        /// <summary>
        /// 设置数字的某1位的数字；如：2875 把倒数第3位设置为4；结果 2475
        /// </summary>
        /// <param name="value">原数字</param>
        /// <param name="index">右往左；从0开始</param>
        /// <param name="setValue">要设置的值</param>
        /// <param name="toBase"></param>
        /// <returns></returns>
        public static int SetNumberOfBit(int value, int index, int setValue, int toBase)
        {
            switch (toBase)
            {
                case 2:
                case 16:
                    // Only bases 2 and 16 reach this code; index counts digit positions from the
                    // right starting at 0.
                    if (index < 0)
                        throw new Exception("index can not less than 0");
                    // Accepts only setValue from 0 to toBase − 1: the first test rejects
                    // negatives, the second rejects toBase or more.
                    if (toBase - setValue > toBase || (toBase - setValue <= 0))
                        throw new Exception("setValue is invalid. ");
                    // Padding to at least four digits, or to index + 1 when that is larger, makes
                    // sure the indexed position exists. E.g. base 16, value 0x2875, index 2,
                    // setValue 4: chars "2875", position 1 becomes '4', result 0x2475.
                    var width = index < 4 ? 4 : index + 1;
                    var chars = Convert.ToString(value, toBase).PadLeft(width, '0').ToCharArray();
                    chars[chars.Length - 1 - index] = Convert.ToString(setValue, toBase)[0];
                    return Convert.ToInt32(string.Concat(chars), toBase);

                default:
                    throw new NotSupportedException("Not support valueBase: " + toBase);
            }
        }

        /// <summary>
        /// 得到数字的某1位的数字；如2875得到第3位 8；2875得到第1位5 
        /// </summary>
        /// <param name="value">原数字</param>
        /// <param name="index">右往左；从0开始</param>
        /// <param name="toBase"></param>
        /// <returns></returns>
        public static uint GetNumberBit(uint value, int index, int toBase)
        {
            switch (toBase)
            {
                case 2://二进制
                    return (value >> index) & (uint)1;
                case 8://八进制
                    return (value >> (index * 3)) & (uint)7; //0000 0111
                case 10://十进制
                    // Divides away index low decimal digits, e.g. 2875 with index 2 becomes 28,
                    // and 28 % 10 gives 8.
                    while (index-- > 0)
                        value /= 10;
                    return value % 10;
                case 16://十六进制
                    // Each hex digit is 4 bits, e.g. 0x2875 with index 1 gives 7.
                    return (value >> (index * 4)) & (uint)15; //0000 1111
                default:
                    throw new ArgumentOutOfRangeException("toBase"); //toBase不在范围内，如果不在范围2,8,10,或16内抛出异常
            }
        }
    }
}
