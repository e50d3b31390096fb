/*
 * Mutable holder for one serial link's settings plus a slave address. It exposes get/set
 * properties over private fields with no validation, and a ToString that writes out every field
 * for logging.
 */
using System.IO.Ports;

namespace Common
{
    /// <summary>
    /// 串口通讯配置
    /// </summary>
    public class Configuration
    {
        private string _portName;
        private int _baudRate;
        private Parity _parity;
        private int _dataBits;
        private StopBits _stopBits;
        /// <summary>
        /// Stored as a byte, so the address is limited to 0–255.
        /// </summary>
        private byte _slaveAddress;

        /// <summary>
        /// 串口名称
        /// </summary>
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        /// <summary>
        /// 校验位
        /// </summary>
        public Parity Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }

        /// <summary>
        /// 从机地址
        /// </summary>
        public byte SlaveAddress
        {
            get { return _slaveAddress; }
            set { _slaveAddress = value; }
        }

        public override string ToString()
        {
            // The three pieces are joined with no separator between the stop bits and the slave
            // address, e.g. port COM1, 9600, None, 8, One, address 1 gives
            // "_portName:COM1,_baudRate:9600,_parity:None,_dataBits:8,_stopBits:One_slaveAddress:1".
            return string.Format("_portName:{0},_baudRate:{1},", _portName, _baudRate)
                + string.Format("_parity:{0},_dataBits:{1},_stopBits:{2}", _parity, _dataBits, _stopBits)
                + string.Format("_slaveAddress:{0}", _slaveAddress);
        }
    }
}
