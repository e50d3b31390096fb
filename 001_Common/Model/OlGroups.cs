/*
 * Data record pairing a parameter group's number with its name.
 */
namespace Model
{
    /// <summary>
    /// 参数组
    /// </summary>
    public class OlGroups
    {
        public string GroupNo { get; set; }
        public string GroupName { get; set; }
    }
}
