/*
 * Configures the shared parameter page as the timer function: its title, starting register 0xAB03,
 * an on/off choice and two minute values up to 65000.
 */
namespace ServoDrive
{
    /// <summary>
    /// 定时功能：AB03 定时功能选择，AB04 定时运行时间，AB05 定时停机时间
    /// </summary>
    public class UC_Fun1_Timer : UC_FunParams
    {
        public UC_Fun1_Timer() : base("UC_Fun1_Timer", "定时功能", 0xAB03,
            new ParamItem { Name = "定时功能选择", Options = new[] { "0：关闭", "1：开启" } },
            new ParamItem { Name = "定时运行时间", Unit = "min", Max = 65000 },
            new ParamItem { Name = "定时停机时间", Unit = "min", Max = 65000 })
        {
        }
    }
}
