/*
 * Encrypts text with DES in ECB mode into a lowercase hex string and reverses that process, using
 * the public hex helpers as the encoding between the two sides. Key text is cut or space-padded to
 * exactly 8 ASCII characters before use. Text bytes come from Encoding.Default in both directions.
 * Any exception is logged through MyLog and turned into an empty return value.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 要加密的字符串必须转码
    /// </summary>
    public class DESEncrypt
    {

        /// <summary>
        /// des加密
        /// </summary>
        /// <param name="Text">要加密的字符串</param>
        /// <returns></returns>
        public static string Encrypt(string Text)
        {
            return Encrypt(Text, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// des加密
        /// </summary>
        /// <param name="pToEncrypt">要加密的字符串</param>
        /// <param name="sKey">加密用的秘钥</param>
        /// <returns></returns>
        public static string Encrypt(string pToEncrypt, string sKey)
        {
            string rtnStr = "";
            try
            {
                // Key normalization: "abcdefghij" becomes "abcdefgh" and "abc" becomes five spaces
                // followed by "abc"; Decrypt applies the same rule, so the same key string
                // reproduces the same 8 key bytes.
                string keyStr = sKey.Length >= 8 ? sKey.Substring(0, 8) : sKey.PadLeft(8);
                DESCryptoServiceProvider dDSP = new DESCryptoServiceProvider();  //des加密类
                dDSP.Mode = CipherMode.ECB;  //电子密码本
                // The same Encoding.Default is used when Decrypt turns bytes back into text, and
                // the two must match for non-ASCII characters to survive.
                byte[] inputByteArray = Encoding.Default.GetBytes(pToEncrypt);
                dDSP.Key = Encoding.ASCII.GetBytes(keyStr);
                dDSP.IV = Encoding.ASCII.GetBytes(keyStr);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dDSP.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock adds the final padded block, so cipher length is a multiple of 8
                // bytes, e.g. 5 plaintext bytes give 8 cipher bytes and 16 hex characters.
                cs.FlushFinalBlock();

                rtnStr = byteArr2HexStr(ms.ToArray());
            }
            catch (Exception e)
            {
                MyLog.WriteToLogList("Encrypt Exception:" + e.Message);
                return "";
            }
            return rtnStr;
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits, and values below 16 get a leading zero, e.g.
        /// {0x0A, 0xFF} gives "0aff".
        /// </summary>
        public static string byteArr2HexStr(byte[] arrB)
        {
            int iLen = arrB.Length;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(iLen * 2);
            for (int i = 0; i < iLen; i++)
            {
                int intTmp = arrB[i];
                while (intTmp < 0)       //负数转换为正数
                {
                    intTmp = intTmp + 256;
                }
                if (intTmp < 16)        //小于0F的数需要在前面补0
                {
                    sb.Append("0");
                }
                sb.Append(Convert.ToString(intTmp, 16));     //将10进制转化为16进制
            }
            return sb.ToString();
        }

        /// <summary>
        /// des解密
        /// </summary>
        /// <param name="pToDecrypt">解密的字符串</param>
        /// <returns></returns>
        public static string Decrypt(string pToDecrypt)
        {
            return Decrypt(pToDecrypt, "");
        }

        /// <summary>
        /// des解密
        /// </summary>
        /// <param name="pToDecrypt">解密的字符串</param>
        /// <param name="sKey">解密用的密钥</param>
        /// <returns></returns>
        public static string Decrypt(string pToDecrypt, string sKey)
        {
            string rtnStr = "";
            try
            {
                string keyStr = sKey.Length >= 8 ? sKey.Substring(0, 8) : sKey.PadLeft(8);
                DESCryptoServiceProvider dDSP = new DESCryptoServiceProvider();
                dDSP.Mode = CipherMode.ECB;
                dDSP.Key = Encoding.ASCII.GetBytes(keyStr);
                dDSP.IV = Encoding.ASCII.GetBytes(keyStr);
                // The hex text is turned back into bytes first; a non-hex pair or a length that is
                // not a whole number of 8-byte blocks throws and ends in the catch.
                byte[] inputBytes = hexStr2ByteArr(pToDecrypt);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dDSP.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputBytes, 0, inputBytes.Length);
                cs.FlushFinalBlock();
                ms.Close();
                // Reading ToArray after Close is valid for MemoryStream, which keeps its buffer
                // after closing.
                rtnStr = Encoding.Default.GetString(ms.ToArray());
            }
            catch (Exception e)
            {
                MyLog.WriteToLogList("Decrypt Exception:" + e.Message);
                return "";
            }
            return rtnStr;
        }

        /// <summary>
        /// 将16进制的字符串转为字节集
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static byte[] hexStr2ByteArr(string strIn)
        {
            // Two characters per byte, so an odd trailing character is ignored and a non-hex pair
            // throws FormatException, e.g. "0aff" gives {0x0A, 0xFF}.
            int iLen = strIn.Length / 2;
            byte[] arrOut = new byte[iLen];
            for (int i = 0; i < iLen; i++)
            {
                arrOut[i] = Convert.ToByte(Convert.ToInt32(strIn.Substring(i * 2, 2), 16));
            }
            return arrOut;
        }
    }
}
