/*
 * Static events that carry data and commands between senders and subscribing forms, each raised by
 * its own static method with the arguments passed in. Raising does nothing when no handler is
 * subscribed. Subscribers stay referenced until they unsubscribe, as frmCursor does in FormClosed.
 * Handlers run on the raiser's thread, so a form must marshal to its UI thread itself, as
 * frmCursor does with BeginInvoke.
 */
using System;
using Common;

namespace ModbusCom
{
    /// <summary>
    /// 窗体与通讯之间的事件
    /// </summary>
    public static class EventsFuns
    {
        public static event Action<bool> ConnectComEvent;
        public static event Action<AddModbusData, byte[]> GetDeviceStatusDataEvent;
        public static event Action<AddModbusData, byte[]> ParametersEditDataEvent;
        public static event Action<AddModbusData, byte[]> JogAddModbusDataEvent;
        public static event Action<AddModbusData, byte[]> KZMB_AddModbusDataEvent;
        public static event Action<byte[]> GetBoodLoadDataEvent;
        public static event Action<int> UpdateVFDHZCoeffEvent;
        public static event Action<int> FrmCursorChangeEvent;
        public static event Action<int, double, double> SetCursorValueEvent;

        public static void ConnectComEventHandler(bool enabled)
        {
            ConnectComEvent?.Invoke(enabled);
        }

        public static void GetDeviceStatusDataEventHandler(AddModbusData addData, byte[] datas)
        {
            GetDeviceStatusDataEvent?.Invoke(addData, datas);
        }

        public static void ParametersEditEventHandler(AddModbusData addData, byte[] datas)
        {
            ParametersEditDataEvent?.Invoke(addData, datas);
        }

        public static void JogAddModbusDataEventHandler(AddModbusData addData, byte[] datas)
        {
            JogAddModbusDataEvent?.Invoke(addData, datas);
        }

        public static void KZMB_AddModbusDataEventHandler(AddModbusData addData, byte[] datas)
        {
            KZMB_AddModbusDataEvent?.Invoke(addData, datas);
        }

        public static void GetBoodLoadDataEventtHandler(byte[] datas)
        {
            GetBoodLoadDataEvent?.Invoke(datas);
        }

        public static void UpdateVFDHZCoeffEventHandler(int p022)
        {
            UpdateVFDHZCoeffEvent?.Invoke(p022);
        }

        /// <summary>
        /// frmCursor sends 0, 1 or 2 for the X, Y1 or Y2 axis, 3 or 4 to fix or free the cursor
        /// distance, and 5 when it closes.
        /// </summary>
        public static void FrmCursorChangeEventHandler(int typeCursor)
        {
            FrmCursorChangeEvent?.Invoke(typeCursor);
        }

        /// <summary>
        /// frmCursor takes value1 and value2 as cursors A and B. On the X axis (typeCursor 0) it
        /// shows 1000 / |B - A| Hz, so cursors at 2 and 7 give 200 Hz.
        /// </summary>
        public static void SetCursorValueEventHandler(int typeCursor, double value1, double value2)
        {
            SetCursorValueEvent?.Invoke(typeCursor, value1, value2);
        }
    }
}
