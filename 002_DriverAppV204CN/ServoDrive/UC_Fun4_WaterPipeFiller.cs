/*
 * Configures the shared parameter page as soft pipe filling from register 0xAB06: an on/off
 * choice, a frequency up to 50 Hz and a time up to 3600 s.
 */
namespace ServoDrive
{
    /// <summary>
    /// 水管软填充功能：AB06 软填充选择，AB07 填充运行频率，AB08 填充时间
    /// </summary>
    public class UC_Fun4_WaterPipeFiller : UC_FunParams
    {
        public UC_Fun4_WaterPipeFiller() : base("UC_Fun4_WaterPipeFiller", "水管软填充功能", 0xAB06,
            new ParamItem { Name = "软填充选择", Options = new[] { "0：关闭", "1：开启" } },
            new ParamItem { Name = "填充运行频率", Unit = "Hz", Max = 50 },
            new ParamItem { Name = "填充时间", Unit = "s", Max = 3600 })
        {
        }
    }
}
