/*
 * Table of Modbus register addresses for parameter operations, with values chosen by a type code.
 * InitAddress fills them with one set for type 0 and another for any other type. The struct holds
 * zero in every address until InitAddress runs.
 */
namespace Common
{
    public struct ParamSettingAddress
    {
        public ushort AddrSoftVer;
        public ushort AddrParamReset;
        public ushort AddrSoftReset;
        public ushort AddrFactoryPassword;
        public ushort AddrSysTimeStartReg;
        public ushort AddrSelfLearning;
        public ushort AddrVFDHzCoeff;

        public void InitAddress(int type)
        {
            // Any type other than 0 takes the second set, in which the parameter-reset and
            // software-reset addresses are the same register.
            AddrSoftVer = type == 0 ? (ushort)256 : (ushort)63243;//0x0100 : 0xF70B;
            AddrParamReset = type == 0 ? (ushort)543 : (ushort)7937;//0x021F : 0x1F01;
            AddrSoftReset = type == 0 ? (ushort)3328 : (ushort)7937;//0x0D00 : 0x1F01;
            AddrFactoryPassword = type == 0 ? (ushort)553 : (ushort)553;//0x0229 : 0x0229;
            AddrSysTimeStartReg = type == 0 ? (ushort)0 : (ushort)0;//0x0000 : 0x0000;
            AddrSelfLearning = type == 0 ? (ushort)3331 : (ushort)61733;//0x0D03 : 0xF125;
            // The same address for every type.
            AddrVFDHzCoeff = 61462;//P0-22 0xF016
        }
    }
}
