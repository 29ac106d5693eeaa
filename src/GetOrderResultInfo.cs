/*
 * Carries the outcome of one order call: a ResultType, a message, the waybill number in KDjlbh, a
 * note and a sorted map of carrier-specific values. Nothing is initialised, so a fresh instance
 * reports ResultType.Success, the enum's 0 member. AppPram stays null until assigned.
 */
using System.Collections.Generic;

namespace Dalvovia
{
    /// <summary>
    /// 下单返回信息
    /// </summary>
    public class GetOrderResultInfo
    {
        private ResultType _ResultType;
        /// <summary>
        /// 返回类型
        /// </summary>
        public ResultType ResultType
        {
            get { return _ResultType; }
            set { _ResultType = value; }
        }

        private string _msg;
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        private string _KDjlbh;
        /// <summary>
        /// 运单号
        /// </summary>
        public string KDjlbh
        {
            get { return _KDjlbh; }
            set { _KDjlbh = value; }
        }

        private string _bz;
        /// <summary>
        /// 备注
        /// </summary>
        public string Bz
        {
            get { return _bz; }
            set { _bz = value; }
        }

        /// <summary>
        /// Keys enumerate in sorted order under the default string comparer.
        /// </summary>
        private SortedDictionary<string, string> _appPram;
        /// <summary>
        /// 不同物流公司返回参数
        /// </summary>
        public SortedDictionary<string, string> AppPram
        {
            get { return _appPram; }
            set { _appPram = value; }
        }
    }
}
