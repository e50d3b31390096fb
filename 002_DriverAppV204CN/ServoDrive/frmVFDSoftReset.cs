/*
 * Reuses frmSoftReset unchanged except for the form's Name and window title.
 */
namespace ServoDrive
{
    /// <summary>
    /// 变频器软件复位：与伺服的软件复位相同，复位地址按设备类型取自 GlobalVar.paramsAddr.AddrSoftReset
    /// </summary>
    public class frmVFDSoftReset : frmSoftReset
    {
        public frmVFDSoftReset()
        {
            this.Name = "frmVFDSoftReset";
            this.Text = "变频器软件复位";
        }
    }
}
