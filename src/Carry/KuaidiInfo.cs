/*
 * Holds a carrier code and a waybill number for one tracking lookup. Each property reads and
 * writes its own field with no checks, so an unset value stays null.
 */
namespace Dalvovia.Carry
{
    /// <summary>
    /// 快递100查询参数
    /// </summary>
    public class KuaidiInfo
    {
        private string _KuaidiType;
        /// <summary>
        /// 快递公司代码
        /// </summary>
        public string KuaidiType
        {
            get { return _KuaidiType; }
            set { _KuaidiType = value; }
        }

        private string _KuaidiID;
        /// <summary>
        /// 快递单号
        /// </summary>
        public string KuaidiID
        {
            get { return _KuaidiID; }
            set { _KuaidiID = value; }
        }
    }
}
