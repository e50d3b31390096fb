/*
 * Configures the shared parameter page as fire crossing from register 0xAB24: an on/off choice and
 * a frequency up to 50 Hz.
 */
namespace ServoDrive
{
    /// <summary>
    /// 火灾穿越功能：AB24 火灾穿越选择，AB25 穿越运行频率
    /// </summary>
    public class UC_Fun6_FireCrossing : UC_FunParams
    {
        public UC_Fun6_FireCrossing() : base("UC_Fun6_FireCrossing", "火灾穿越功能", 0xAB24,
            new ParamItem { Name = "火灾穿越选择", Options = new[] { "0：关闭", "1：开启" } },
            new ParamItem { Name = "穿越运行频率", Unit = "Hz", Max = 50 })
        {
        }
    }
}
