namespace Dalvovia
{
    /// <summary>
    /// 下单程序类型
    /// </summary>
    public enum CarryType
    {
        /// <summary>
        /// 顺丰
        /// </summary>
        SF = 1,
        /// <summary>
        /// 邮政
        /// </summary>
        EMS = 2,
        /// <summary>
        /// 京东到家
        /// </summary>
        JDDJ = 3
    }
}
