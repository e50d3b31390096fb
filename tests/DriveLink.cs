/*
 * Joins the program's Modbus layer to a simulated drive. socat links two raw pseudo-terminals, and
 * DriveSim serves the Drive on one end from a background thread. The global settings name the
 * other end before ModbusCtrl.Instance opens it. Dispose undoes this in order: the port first,
 * then socat, then the drive's stream.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;
using DriveSim;
using ModbusCom;

namespace Tests
{
    /// <summary>
    /// A drive stand-in on a socat pseudo-terminal pair, with ModbusCtrl opened on the program's end.
    /// </summary>
    public sealed class DriveLink : IDisposable
    {
        private static int count;
        private readonly Process socat;
        private readonly FileStream line;
        public readonly Drive Drive;
        public readonly string Port;

        public DriveLink(bool vfd, byte series = 8, ushort fault = 0)
        {
            // The process id plus a per-process counter keeps the link paths of separate instances
            // apart.
            string id = Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref count);
            Port = "/tmp/drivetest-app-" + id;
            string end = "/tmp/drivetest-line-" + id;
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Port, end)) { UseShellExecute = false });
            // socat creates the links asynchronously, so this waits up to 100 × 20 ms for both to
            // appear.
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(end)); i++)
            {
                Thread.Sleep(20);
            }
            string data = UI.Dir + (vfd ? "DATA/VFD/CN/VF-A204.dat" : "DATA/SERVO/CN/SV-A204.dat");
            Drive = new Drive(vfd, vfd ? series : (byte)0, data, fault, 1, null);
            line = new FileStream(end, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            // An IOException from serving ends the background thread without surfacing in the
            // test.
            new Thread(() => { try { DriveSim.Program.Serve(Drive, line); } catch (IOException) { } }) { IsBackground = true }.Start();

            GlobalVar.DeviceType = vfd ? 1 : 0;
            GlobalVar.SlaveAddress = 1;
            GlobalVar.mbsCom = Port;
            GlobalVar.upgradeCom = Port;
            // Both the Modbus and the upgrade ports point at the program's end, and the address
            // map follows the device type just set.
            GlobalVar.paramsAddr.InitAddress(GlobalVar.DeviceType);
            if (!ModbusCtrl.Instance.OpenCom())
            {
                throw new InvalidOperationException("the port did not open: is the pty shim preloaded?");
            }
        }

        public void Dispose()
        {
            ModbusCtrl.Instance.CloseCom();
            socat.Kill();
            socat.WaitForExit();
            line.Dispose();
        }
    }
}
