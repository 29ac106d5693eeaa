/*
 * Holds four string settings for one tracking query. Each property reads and writes its own
 * private field with no default or check, so any value left unset stays null.
 */
namespace Dalvovia.Carry
{
    /// <summary>
    /// 爱快递查询参数
    /// </summary>
    public class aikdiInfo
    {
        private string _id;
        /// <summary>
        /// 快递公司代码
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _order;
        /// <summary>
        /// 快递单号
        /// </summary>
        public string Order
        {
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        /// This is a free string rather than an enum, so nothing here limits which sort values are
        /// accepted. The same holds for Show.
        /// </summary>
        private string _ord;
        /// <summary>
        /// 排序
        /// </summary>
        public string Ord
        {
            get { return _ord; }
            set { _ord = value; }
        }

        private string _show;
        /// <summary>
        /// 返回格式
        /// </summary>
        public string Show
        {
            get { return _show; }
            set { _show = value; }
        }
    }
}
