/*
 * Checks two file-backed helpers from Common against files under the shared test directory. The
 * INI test writes a small file and reads keys back after it updates one key, adds another and adds
 * a whole section. It then shows that a write to a missing file creates nothing and that a read
 * from it ignores the default. The data test opens a shipped device data file and queries its
 * group and parameter tables. It then points the class-level connection string at a missing file
 * and expects both checks to fail.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Common;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        private static readonly string Dir = UI.Dir;

        [Fact]
        public void IniFile_WriteThenRead_MissingKeyGivesDefault_NoFileNoWrite()
        {
            string ini = Path.Combine(Dir, "test-config.ini");
            File.WriteAllText(ini, "[Modbus]\nCom = COM3\n\n[Device]\nType=1\n");
            // Section and key lookups ignore case, so "modbus" and "com" find Com under [Modbus],
            // and the spaces around '=' are not part of the value.
            Assert.Equal("COM3", OperateIniFile.ReadIniData("modbus", "com", "Com1", ini));
            Assert.True(OperateIniFile.WriteIniData("Modbus", "BaudRate", "19200", ini));
            Assert.True(OperateIniFile.WriteIniData("Device", "Type", "0", ini));
            // A section that is not in the file yet is created by the write, and the call still
            // reports success.
            Assert.True(OperateIniFile.WriteIniData("Upgrade", "BaudRate", "57600", ini));
            Assert.Equal("19200", OperateIniFile.ReadIniData("Modbus", "BaudRate", "9600", ini));
            Assert.Equal("0", OperateIniFile.ReadIniData("Device", "Type", "1", ini));
            Assert.Equal("57600", OperateIniFile.ReadIniData("Upgrade", "BaudRate", "", ini));
            Assert.Equal("COM3", OperateIniFile.ReadIniData("Modbus", "Com", "Com1", ini));
            // A key that is not present returns the default supplied by the caller.
            Assert.Equal("None", OperateIniFile.ReadIniData("Modbus", "Parity", "None", ini));

            string missing = Path.Combine(Dir, "no-such.ini");
            Assert.False(OperateIniFile.WriteIniData("Modbus", "Com", "COM1", missing));
            Assert.False(File.Exists(missing));
            // Against the missing file the read gives empty text, not the default passed in.
            Assert.Equal("", OperateIniFile.ReadIniData("Modbus", "Com", "Com1", missing));
        }

        [Fact]
        public void AccessData_QueriesAShippedFile_AndRefusesAMissingOne()
        {
            AcsData.setConnectionString(Dir + "DATA\\VFD\\CN\\VF-A204.dat");
            AcsData data = new AcsData();
            Assert.True(data.TestConnect());
            Assert.True(data.IsTableExists("errorcode"));
            Assert.False(data.IsTableExists("NoSuchTable"));

            DataTable groups = data.GetDataTable("select GroupNo,GroupName from [OlGroups] order by Index");
            Assert.Equal(2, groups.Columns.Count);
            Assert.Equal("P0", groups.Rows[0][0]);
            Assert.True(groups.Rows.Count > 9);

            DataTable p0 = data.GetDataTable("select PId,GroupNO,Address,Max from [OlParameters] where GroupNO='P0' order by PId");
            Assert.Equal("P0-22", p0.Rows[p0.Rows.Count - 1]["PId"]);
            Assert.Equal(0xF016, Convert.ToInt32(p0.Rows[p0.Rows.Count - 1]["Address"]));
            // The query names the column GroupNO but the check reads GroupNo; DataRow lookup by
            // column name ignores case, so both refer to the same column.
            Assert.All(p0.Rows.Cast<DataRow>(), r => Assert.Equal("P0", r["GroupNo"]));

            AcsData.setConnectionString(Dir + "DATA\\VFD\\CN\\missing.dat");
            AcsData none = new AcsData();
            Assert.False(none.TestConnect());
            Assert.False(none.IsTableExists("OlGroups"));
        }
    }
}
