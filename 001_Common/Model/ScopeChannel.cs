/*
 * Data record for one oscilloscope channel: number, name, scaling coefficient, sign flag and an
 * integer min/max range.
 */
namespace Model
{
    /// <summary>
    /// 示波器通道
    /// </summary>
    public class ScopeChannel
    {
        public int iNO { get; set; }
        public string sName { get; set; }
        public double fCoef { get; set; }
        public bool bSign { get; set; }
        public int iMin { get; set; }
        public int iMax { get; set; }
    }
}
