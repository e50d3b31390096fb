/*
 * Data record for one selectable option of a parameter: value and description, keyed by PId.
 */
namespace Model
{
    /// <summary>
    /// 参数选项
    /// </summary>
    public class OlSelects
    {
        public string PId { get; set; }
        public string SValue { get; set; }
        public string Description { get; set; }
    }
}
