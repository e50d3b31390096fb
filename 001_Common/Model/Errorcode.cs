/*
 * Data record for one fault entry: a code with subcode and level, plus name, cause, confirmation
 * and solution text.
 */
namespace Model
{
    /// <summary>
    /// 故障码
    /// </summary>
    public class Errorcode
    {
        public int iErrorCode { get; set; }
        public int iSubCode { get; set; }
        public int iLevel { get; set; }
        public string sErrorName { get; set; }
        public string sCause { get; set; }
        public string sConfirm { get; set; }
        public string sSolve { get; set; }
    }
}
