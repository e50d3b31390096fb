/*
 * Data record for one drive parameter: values and limits held as strings, a float coefficient, int
 * flags and a row number.
 */
namespace Model
{
    /// <summary>
    /// 参数
    /// </summary>
    public class OlParameters
    {
        public string PId { get; set; }
        public string PName { get; set; }
        public string GroupNo { get; set; }
        /// <summary>
        /// A 16-bit register address, the same ushort type used for the Modbus register reads and
        /// writes elsewhere.
        /// </summary>
        public ushort Address { get; set; }
        public string CurValue { get; set; }
        public string DefaultValue { get; set; }
        public string Minimum { get; set; }
        public string Maxmum { get; set; }
        public string Unit { get; set; }
        public float Coefficient { get; set; }
        public string DataType { get; set; }
        public int InputFlag { get; set; }
        public int WriteFlag { get; set; }
        public int SelectFlag { get; set; }
        public int CustomFlag { get; set; }
        public int RowNo { get; set; }
        public string Description { get; set; }
    }
}
