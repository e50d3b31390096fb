/*
 * Four int constants, 0 to 3, tag a queued Modbus request; as plain ints they compare directly
 * with int values.
 */
namespace Common
{
    /// <summary>
    /// 待发送Modbus数据的类型（AddModbusData.type），决定反馈数据交给哪个事件
    /// </summary>
    public static class EnumModbusType
    {
        public const int GetDeviceStatus = 0;
        public const int EditParameter = 1;
        public const int JogAddModbusData = 2;
        public const int KZMB_AddModbusData = 3;
    }
}
