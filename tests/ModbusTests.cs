/*
 * Calls ModbusCtrl.Instance directly, without forms, against a fresh DriveLink in each test. It
 * covers single and block register reads and writes, refused requests, and the servo and VFD
 * status blocks. It also covers trigger and continuous sampling and the bootloader exchange
 * through SerialUpgrade. Refusals come back as null or false rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using ModbusCom;
using Xunit;

namespace Tests
{
    public class ModbusTests
    {
        /// <summary>
        /// DriveLink opens this singleton on its port, and every test here reuses it.
        /// </summary>
        private static ModbusCtrl Mb { get { return ModbusCtrl.Instance; } }

        [Fact]
        public void WriteThenRead_OneAndSeveralRegisters()
        {
            using (new DriveLink(false))
            {
                Assert.Equal(new ushort[] { 204, 75 }, Mb.ReadDatasRegisters(0x0100, 2));
                Assert.True(Mb.WriteDataOneRegister(0x0414, 250));
                // Two words, high word first: 0x0001, 0x86A0 is 1 × 65536 + 34464 = 100000.
                Assert.True(Mb.WriteDataRegisters(0x0500, new ushort[] { 0x0001, 0x86A0 }));
                Assert.Equal(new ushort[] { 250 }, Mb.ReadDatasRegisters(0x0414, 1));
                Assert.Equal(new ushort[] { 0x0001, 0x86A0 }, Mb.ReadDatasRegisters(0x0500, 2));
            }
        }

        [Fact]
        public void ExceptionReplies_GiveNullOrFalse_AndTooManyIsRefusedLocally()
        {
            using (DriveLink link = new DriveLink(true))
            {
                // Each refused write returns false rather than throwing.
                Assert.False(Mb.WriteDataOneRegister(0xF70B, 1));            // read-only software version
                Assert.False(Mb.WriteDataOneRegister(0xF016, 3));            // P0-22 takes 1 or 2
                // The second word of this block lands on 0xF016, so 7 is refused for the same
                // register that refused 3.
                Assert.False(Mb.WriteDataRegisters(0xF015, new ushort[] { 0, 7 }));
                Assert.Null(Mb.ReadDatasRegisters(0xF000, 0));
                Assert.Null(Mb.ReadDatasRegisters(0xF000, 13));
                // P0-22 still holds 2 after all three refusals.
                Assert.Equal(2, link.Drive[0xF016]);
            }
        }

        [Fact]
        public void Status_ServoAndVfdForms()
        {
            using (new DriveLink(false))
            {
                Assert.True(Mb.WriteDataOneRegister(0x4604, 300));
                Assert.True(Mb.WriteDataOneRegister(0x0D0B, 0x21));
                ushort[] s = Mb.GetDeviceStatusData();
                Assert.Equal(6, s.Length);
                // The 300 written to 0x4604 comes back in word 1 as 65236, which is -300 read as a
                // short.
                Assert.Equal(-300, (short)s[1]);
                Assert.Equal(1, BitAnysis.GetByteBit((byte)s[3], 1));
            }
            // A series-8 VFD that starts with fault 9 set.
            using (new DriveLink(true, 8, 9))
            {
                ushort[] s = Mb.GetVFDDeviceStatusData();
                Assert.Equal(12, s.Length);
                Assert.Equal(9, s[0]);
                Assert.Equal(4, s[1]);
                Assert.True(Mb.WriteDataOneRegister(0x2000, 7));          // fault reset
                Assert.True(Mb.WriteDataOneRegister(0x2000, 1));          // forward run
                s = Mb.GetVFDDeviceStatusData();
                // After the reset and a forward run the fault is gone, word 1 is 1, and words 2
                // and 3 read 5000.
                Assert.Equal(new ushort[] { 0, 1, 5000, 5000 }, s.Take(4).ToArray());
            }
        }

        [Fact]
        public void TriggerCapture_BlocksCarryTheFourChannels()
        {
            using (new DriveLink(false))
            {
                // Eleven words starting at 0x320A end at 0x3214 (0x320A + 10), so the final 1
                // lands there; the continuous test writes that register on its own.
                Assert.True(Mb.WriteDataRegisters(0x320A, new ushort[] { 0, 1, 0x8182, 0x8384, 0, 0, 0, 0, 0, 0, 1 }));
                ushort[] state = null;
                // Polls every 20 ms, up to 100 times, until 0x3215 reads 2; a failed read leaves
                // state null and the loop keeps going.
                for (int i = 0; i < 100 && (state == null || state[0] != 2); i++)
                {
                    Thread.Sleep(20);
                    state = Mb.ReadDatasRegisters(0x3215, 2);
                }
                Assert.Equal(2, state[0]);
                ushort[] ch1 = Mb.GetTriggerSamplingData(1);
                // Blocks 1 and 63 each hold 64 words, and block 64 gives null.
                ushort[] ch4 = Mb.GetTriggerSamplingData(63);
                Assert.Equal(64, ch1.Length);
                Assert.Equal(64, ch4.Length);
                // Peak magnitudes are compared with the words read as signed values.
                Assert.True(ch4.Select(w => Math.Abs((short)w)).Max() > ch1.Select(w => Math.Abs((short)w)).Max());
                Assert.Null(Mb.GetTriggerSamplingData(64));
            }
        }

        [Fact]
        public void ContinuousSampling_CarriesAQueuedWrite()
        {
            using (DriveLink link = new DriveLink(false))
            {
                Assert.True(Mb.WriteDataRegisters(0x320A, new ushort[] { 6, 1, 0x8182, 0x8384 }));
                Assert.True(Mb.WriteDataOneRegister(0x3214, 1));
                ushort[] samples = Mb.GetContinuousSamplingData();
                // Samples come in whole groups of four words.
                Assert.True(samples.Length >= 4 && samples.Length % 4 == 0);

                List<byte[]> answers = new List<byte[]>();
                Action<AddModbusData, byte[]> onJog = (add, datas) => answers.Add(datas);
                EventsFuns.JogAddModbusDataEvent += onJog;
                try
                {
                    // The queue is shared with the sampling path, so the add takes the same lock.
                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(new AddModbusData { type = EnumModbusType.JogAddModbusData, cmdCode = 6, addrReg = 0x4604, countReg = 1, uDatasL = 120 });
                    }
                    // The next sampling poll sends the queued write and raises
                    // JogAddModbusDataEvent with the reply.
                    Assert.NotNull(Mb.GetContinuousSamplingData());
                }
                finally
                {
                    // Removing the handler in finally keeps the static event free of it for later
                    // tests, even when an assert fails.
                    EventsFuns.JogAddModbusDataEvent -= onJog;
                }
                // The reply bytes are function 6, address 0x46 0x04, and value 0x00 120.
                Assert.Equal(new byte[] { 0x06, 0x46, 0x04, 0x00, 120 }, Assert.Single(answers));
                Assert.Equal(120, link.Drive[0x4604]);
            }
        }

        [Fact]
        public void Bootloader_HandshakeEraseDataFinish()
        {
            using (DriveLink link = new DriveLink(true, 9))
            {
                ushort[] info = Mb.ReadBinInfoDatas();
                Assert.Equal(0x0109, info[1]);
                Assert.Equal(0x1F, Mb.UpgradeEquest(false));
                // The Modbus port is closed so that SerialUpgrade can open the same pty, which
                // DriveLink also set as the upgrade port.
                Mb.CloseCom();

                List<byte[]> replies = new List<byte[]>();
                Action<byte[]> onBoot = datas => { lock (replies) replies.Add(datas); };
                EventsFuns.GetBoodLoadDataEvent += onBoot;
                try
                {
                    Assert.True(SerialUpgrade.Instance.OpenCom());
                    byte[] file = Enumerable.Range(0, 8).Select(i => (byte)(i * 3)).ToArray();
                    // The commands run in this order, and each one waits for its own reply before
                    // the next is sent. After the last one, the drive is out of bootloader mode
                    // and holds the 8 bytes as its image.
                    SendAndWait(0x21, new byte[] { 0x1F }, replies);
                    SendAndWait(0x43, new byte[] { 0, 0, 0, 8 }, replies);
                    SendAndWait(0x30, new byte[] { 0x08, 0x00, 0x50, 0x00 }, replies);
                    SendAndWait(0x31, file, replies);
                    SendAndWait(0x7F, new byte[] { 0x1F }, replies);
                    Assert.Equal(file, link.Drive.Image);
                    Assert.False(link.Drive.Bootloader);
                }
                finally
                {
                    EventsFuns.GetBoodLoadDataEvent -= onBoot;
                    SerialUpgrade.Instance.CloseCom();
                }
            }
        }

        /// <summary>
        /// Clears and polls the list under its lock, because the handler adds to it. It waits up to
        /// 100 × 10 ms for a reply whose byte 1 echoes the command and whose byte 4 is 0x1F;
        /// otherwise it fails and names the command.
        /// </summary>
        private static void SendAndWait(byte cmd, byte[] data, List<byte[]> replies)
        {
            lock (replies) replies.Clear();
            SerialUpgrade.Instance.SendData(cmd, data);
            for (int i = 0; i < 100; i++)
            {
                lock (replies)
                {
                    if (replies.Count > 0)
                    {
                        Assert.Equal(cmd, replies[0][1]);
                        Assert.Equal(0x1F, replies[0][4]);
                        return;
                    }
                }
                Thread.Sleep(10);
            }
            Assert.Fail("no bootloader reply to 0x" + cmd.ToString("X2"));
        }
    }
}
