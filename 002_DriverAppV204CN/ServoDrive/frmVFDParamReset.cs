/*
 * Reuses frmParametersReset unchanged except for the form's Name and window title.
 */
namespace ServoDrive
{
    /// <summary>
    /// 变频器参数复位：与伺服的参数复位相同，复位地址按设备类型取自 GlobalVar.paramsAddr.AddrParamReset
    /// </summary>
    public class frmVFDParamReset : frmParametersReset
    {
        public frmVFDParamReset()
        {
            this.Name = "frmVFDParamReset";
            this.Text = "变频器参数复位";
        }
    }
}
