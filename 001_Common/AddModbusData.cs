/*
 * Value record for one Modbus request waiting to be sent: function code, register address and
 * count, and two data words.
 */
namespace Common
{
    /// <summary>
    /// 待发送的Modbus数据
    /// </summary>
    public struct AddModbusData
    {
        public int type;
        public byte cmdCode;
        public ushort addrReg;
        public ushort countReg;
        public ushort uDatasL;
        public ushort uDatasH;
    }
}
