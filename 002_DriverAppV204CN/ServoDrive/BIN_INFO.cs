using System;

namespace ServoDrive
{
    /// <summary>
    /// BIN文件信息定义（.bin文件偏移1024处的16字节）
    /// </summary>
    struct BIN_INFO
    {
        //byte[0]
        public Byte H00VIN_H; //VIN
        //byte[1]
        public Byte H01VIN_L; //VIN
        //byte[2]
        public Byte H02DeviceType; //设备类型 //0交流伺服 1直流无刷 2数字电源 3温控器 4开关电源...
        //byte[3]
        public Byte H03DeviceSeries; //设备系列...
        //byte[4]
        public Byte H04ProductDescription; //产品介绍
        //byte[5]
        public Byte H05ProductDescription; //产品介绍
        //byte[6~7]
        public UInt16 H0607SoftVer; //程序版本信息
        //byte[8]
        public Byte H08IAP_VER; //IAP程序版本
        //byte[9]
        public Byte H09IAP_VER_Boot; //BOOT程序版本
        //byte[10]
        public Byte H0AChipTypes; //芯片类型
        //byte[11]
        public Byte H0BChipset; //芯片系列
        //byte[12~13]
        public UInt16 H0C0DAttributeCode; //属性码 byte[13]=0x63
        //byte[14~15]
        public UInt16 H0E0FAttributeCode; //属性码 byte[14]=0x34
    }
}
