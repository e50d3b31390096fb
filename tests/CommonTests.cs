/*
 * Checks the shared helpers against worked values: the Modbus CRC and 16-bit sum check, serial
 * setting parsing, one-based bit access, digits in several bases, both FFTs, DES text encryption,
 * and a log writer that must survive a locked file. Each test calls the helper directly, with no
 * drive or form involved.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Numerics;
using Common;
using ModbusCom;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void Crc16_GivesTheModbusWireBytes()
        {
            byte[] frame = { 0x01, 0x03, 0x01, 0x00, 0x00, 0x01 };
            Assert.Equal(0x85F6, new Crc16().calculateCrc(frame, 6));
            byte[] status = { 0x01, 0x73, 0x04 };
            Assert.Equal(0x04F3, new Crc16().calculateCrc(status, 3));
        }

        [Fact]
        public void SumCheck_AddsTheBytesIntoSixteenBits()
        {
            // Only 257 of the 300 bytes are summed, and 257 × 0xFF is 0xFFFF, the largest 16-bit
            // sum.
            byte[] data = Enumerable.Repeat((byte)0xFF, 300).ToArray();
            Assert.Equal((ushort)(0xFF * 257), new Crc16().GetSumCheck(data, 257));
            Assert.Equal(0, new Crc16().GetSumCheck(data, 0));
        }

        [Fact]
        public void ParityAndStopBits_ReadTextAndNumbers_UnknownFallsBack()
        {
            // Numbers are read as enum values ("1" is Odd, "2" is Two), but "1.5" is read as text.
            // Anything else gives no parity and one stop bit.
            Assert.Equal(Parity.Even, GlobalVar.GetParity("EVEN"));
            Assert.Equal(Parity.Odd, GlobalVar.GetParity("1"));
            Assert.Equal(Parity.None, GlobalVar.GetParity("whatever"));
            Assert.Equal(StopBits.Two, GlobalVar.GetStopBits("2"));
            Assert.Equal(StopBits.OnePointFive, GlobalVar.GetStopBits("1.5"));
            Assert.Equal(StopBits.One, GlobalVar.GetStopBits("whatever"));
        }

        [Fact]
        public void BitAnysis_ReadsAndSetsBitsOneBased()
        {
            // Counting from 1, 0x04 has only its third bit set. Position 9 lies outside a byte and
            // gives -1.
            Assert.Equal(1, BitAnysis.GetByteBit(0x04, 3));
            Assert.Equal(0, BitAnysis.GetByteBit(0x04, 2));
            Assert.Equal(-1, BitAnysis.GetByteBit(0xFF, 9));
            Assert.Equal(1, BitAnysis.Bit7(0x0040));
            // 0x80 gains 0x04, 0x81 loses 0x80, and position 0 throws.
            Assert.Equal(0x84, BitAnysis.set_bit(0x80, 3, true));
            Assert.Equal(0x01, BitAnysis.set_bit(0x81, 8, false));
            Assert.Throws<ArgumentOutOfRangeException>(() => BitAnysis.set_bit(0, 0, true));
            Assert.Equal(0x01 ^ 0x31 ^ 0x05, BitAnysis.Get_CheckXor(new byte[] { 0x01, 0x31, 0x05 }, 0));
        }

        [Fact]
        public void Methods_SetsAndGetsDigitsInEachBase()
        {
            // Positions count from 0 at the right, so in 0x2875 the base-16 digit 8 at position 2
            // becomes 4. Setting refuses base 10, though reading allows it.
            Assert.Equal(0x2475, Methods.SetNumberOfBit(0x2875, 2, 4, 16));
            Assert.Equal(0b1101, Methods.SetNumberOfBit(0b1001, 2, 1, 2));
            Assert.Equal(0b11111110, Methods.SetNumberOfBit(0b11111111, 0, 0, 2));
            Assert.Throws<NotSupportedException>(() => Methods.SetNumberOfBit(10, 0, 1, 10));
            Assert.Equal(8u, Methods.GetNumberBit(2875, 2, 10));
            Assert.Equal(0xAu, Methods.GetNumberBit(0xA5, 1, 16));
            // 0x2D is 45, written 55 in base 8, so position 1 is 5.
            Assert.Equal(5u, Methods.GetNumberBit(0x2D, 1, 8));
            Assert.Throws<ArgumentOutOfRangeException>(() => Methods.GetNumberBit(1, 0, 3));
        }

        [Fact]
        public void FFT_RecursiveAndIterativeAgreeOnASine()
        {
            // There are 60 samples, not a power of two, so both transforms return 64 bins and must
            // agree bin for bin.
            Complex[] input = Enumerable.Range(0, 60).Select(i => new Complex(Math.Sin(2 * Math.PI * 4 * i / 64) + 0.5, 0)).ToArray();
            Complex[] a = FFT1.Transform(input);
            Complex[] b = IterativeFFT.Transform(input);
            Assert.Equal(64, a.Length);
            Assert.Equal(64, b.Length);
            for (int i = 0; i < 64; i++)
            {
                Assert.True((a[i] - b[i]).Magnitude < 1e-9, "bin " + i);
            }
            Complex[] back = IterativeFFT.InverseTransform(b);
            Assert.True((back[10] - input[10]).Magnitude < 1e-9);
        }

        [Fact]
        public void DESEncrypt_RoundTripsWithTheSameKey()
        {
            string hex = DESEncrypt.Encrypt("1430 admin", "12345678");
            // Sixteen or more hex digits means at least one 8-byte block.
            Assert.Matches("^[0-9A-Fa-f]{16,}$", hex);
            Assert.Equal("1430 admin", DESEncrypt.Decrypt(hex, "12345678"));
            Assert.NotEqual("1430 admin", DESEncrypt.Decrypt(hex, "87654321"));
        }

        [Fact]
        public void Log_GoesOnWritingAfterTheFileWasLocked()
        {
            MyLog.OpenOrCreateFile();
            // A fresh GUID tags the lines, so text from earlier runs can't pass the test.
            string file = "Log/" + DateTime.Now.ToLongDateString() + "_Log.txt", run = Guid.NewGuid().ToString("N");
            using (new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))   // another program holds the log
            {
                MyLog.WriteToLogList("while locked " + run);
                System.Threading.Thread.Sleep(500);
            }
            MyLog.WriteToLogList("after the lock " + run);
            // FileShare.ReadWrite keeps the check from blocking the logger.
            Func<string> text = () => { using (var r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd(); };
            Assert.True(UI.Until(() => text().Contains("after the lock " + run)));
            // The line written while the file was locked must have been kept, not dropped.
            Assert.Contains("while locked " + run, text());
        }
    }
}
