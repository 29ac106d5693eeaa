namespace Dalvovia.Carry
{
    /// <summary>
    /// 物流状态
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// 没有记录
        /// </summary>
        NoRecord = 0,
        /// <summary>
        /// 已揽收
        /// </summary>
        Collected = 1
    }

    /// <summary>
    /// 错误代码
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 正常
        /// </summary>
        None = 0,
        /// <summary>
        /// 单号不存在
        /// </summary>
        NotFound = 1
    }
}
