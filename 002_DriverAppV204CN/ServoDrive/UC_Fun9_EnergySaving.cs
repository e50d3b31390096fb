/*
 * Configures the shared parameter page as energy saving from 0xAB26: an on/off choice, a drop
 * amount with coefficient 0.1 and maximum 50, and a time up to 3600 s.
 */
namespace ServoDrive
{
    /// <summary>
    /// 节能运行：AB26 节能运行选择，AB27 节能降频幅度，AB28 节能检测时间
    /// </summary>
    public class UC_Fun9_EnergySaving : UC_FunParams
    {
        public UC_Fun9_EnergySaving() : base("UC_Fun9_EnergySaving", "节能运行", 0xAB26,
            new ParamItem { Name = "节能运行选择", Options = new[] { "0：关闭", "1：开启" } },
            new ParamItem { Name = "节能降频幅度", Unit = "%", Coef = 0.1, Max = 50 },
            new ParamItem { Name = "节能检测时间", Unit = "s", Max = 3600 })
        {
        }
    }
}
