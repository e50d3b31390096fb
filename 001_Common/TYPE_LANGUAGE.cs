namespace Common
{
    /// <summary>
    /// 语言类型，0：中文，1：英文
    /// </summary>
    public enum TYPE_LANGUAGE
    {
        /// <summary>
        /// These values match the plain ints stored in GlobalVar.typeLanguage.
        /// </summary>
        Chinese = 0,
        English = 1
    }
}
