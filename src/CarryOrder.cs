/*
 * Dispatches an order request to a carrier according to CarryBaseInfo.CarryType: SF and JDDJ go to
 * their own library classes, while EMS is handled here in two calls to EmsApi, first fetching bill
 * numbers and then sending label print data for them. GetOrder turns any exception from these
 * paths into an Error result, so callers receive a GetOrderResultInfo rather than a throw; only
 * the constructor throws, on null settings.
 */
using Dalvovia.EMS;
using Dalvovia.JDDJ;
using Dalvovia.SF;
using System;

namespace Dalvovia
{
    /// <summary>
    /// 下单
    /// </summary>
    public class CarryOrder
    {
        private CarryBaseInfo BaseInfo;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_BaseInfo">基类信息</param>
        public CarryOrder(CarryBaseInfo _BaseInfo)
        {
            BaseInfo = _BaseInfo;
            // The null check runs after the field is set, but the object is never returned in that
            // case, so no instance holds null settings.
            if (_BaseInfo == null)
            {
                throw new Exception(ErrorMsg.E1001("CarryBaseInfo"));
            }

        }

        /// <summary>
        /// 获取运单号
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public GetOrderResultInfo GetOrder(GetOrderInfo info)
        {
            try
            {
                // Each case creates a fresh library object over the same settings, so no
                // per-carrier state survives between calls.
                switch (BaseInfo.CarryType)
                {
                    case CarryType.SF:
                        SFLib lib = new SFLib(BaseInfo);
                        return lib.GetOrder(info);
                    case CarryType.EMS:
                        return GetEMSOrderNo(BaseInfo, info);
                    case CarryType.JDDJ:
                        JDDJLib jddj = new JDDJLib(BaseInfo);
                        return jddj.GetJDDJOrderNo(info);
                    default:
                        return new GetOrderResultInfo()
                        {
                            ResultType = ResultType.Error,
                            Msg = ErrorMsg.E1001("CarryType")
                        };
                }
            }
            catch (Exception ex)
            {
                // Exceptions such as a missing AppPram key or a network failure end up here as an
                // Error whose message ErrorMsg.E1002 builds from the exception.
                return new GetOrderResultInfo()
                {
                    ResultType = ResultType.Error,
                    Msg = ErrorMsg.E1002("开单", "", ex)
                };
            }
        }
        /// <summary>
        /// 获取邮政物流单号
        /// </summary>
        /// <param name="baseinfo"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public GetOrderResultInfo GetEMSOrderNo(CarryBaseInfo baseinfo, GetOrderInfo info)
        {
            GetOrderResultInfo result = new GetOrderResultInfo();
            Dalvovia.EMS.EmsApi EmsApi = new Dalvovia.EMS.EmsApi();
            // Each AppPram lookup throws if its key is absent, and GetOrder's catch then reports
            // that as an Error.
            Dalvovia.EMS.GetEMSOrderInput eMSOrderInput = new Dalvovia.EMS.GetEMSOrderInput()
            {
                sysAccount = baseinfo.AppPram["sysAccount"],
                passWord = baseinfo.AppPram["passWord"],
                billNoAmount = baseinfo.AppPram["billNoAmount"],
                businessType = baseinfo.AppPram["businessType"],
                appKey = baseinfo.AppPram["appKey"]
            };
            //下单订单描叙返回
            string rmsg = "";
            // GetEMSOrder returns null both on an exception, leaving its message in rmsg, and on a
            // reply whose result is not 0.
            Dalvovia.EMS.GetEMSOrderOutput GetEMSOrderOutput = EmsApi.GetEMSOrder(baseinfo.OrderUri, eMSOrderInput, ref rmsg);
            result.ResultType = ResultType.Success;
            string bills = "";
            // Bill numbers are joined with no separator: A1 and B2 give A1B2, and that joined
            // string becomes both KDjlbh and the single label's billno.
            foreach (Dalvovia.EMS.assignId item in GetEMSOrderOutput.assignIds)
            {
                bills += item.billno;
            }

            //运单编号
            result.KDjlbh = bills;

            //发送面单
            Dalvovia.EMS.SendOrderInputOutput sendOrderOutput;
            Dalvovia.EMS.SendOrderInput sendOrderInput = new Dalvovia.EMS.SendOrderInput()
            {
                printKind = "2",//打印
                appKey = baseinfo.AppPram["appKey"],
                sysAccount = baseinfo.AppPram["sysAccount"],
                passWord = baseinfo.AppPram["passWord"],
                printDatas = new printData[]
                {
                    new printData()
                    {
                        // The caller's order number becomes the label's own identifier, while the
                        // sender fields come from AppPram and the recipient fields from info.
                        bigAccountDataId=info.OrderNumber,
                        billno=bills,
                        businessType="1",
                        scontactor= baseinfo.AppPram["scontactor"],
                        scustAddr=baseinfo.AppPram["scustAddr"],
                        scustMobile=baseinfo.AppPram["scustMobile"],
                        tcontactor=info.Contact,
                        tcustAddr=info.Address,
                        tcustMobile=info.Mobile
                    }
                    
                }
            };
            // ResultType was set to Success just above, so the label print data is always sent
            // once bill numbers were obtained; a send that fails or reports an error then gives Error or Fail.
            if (result.ResultType == ResultType.Success)
            {
                 sendOrderOutput = EmsApi.SendOrder(baseinfo.OrderUri, sendOrderInput, ref rmsg);
                 // A null reply means SendOrder caught an exception, whose message it placed in
                 // rmsg.
                 if (sendOrderOutput == null)
                 {
                     result.ResultType = ResultType.Error;
                     result.Msg = rmsg;
                 }
                 else if (sendOrderOutput.result != "0")
                 {
                     result.ResultType = ResultType.Fail;
                     result.Msg = sendOrderOutput.errorCode + ":" + sendOrderOutput.errorDesc;
                 }
                 else if (sendOrderOutput.assignIds.Count > 0)
                 {
                     // A success code that still carries per-item details counts as Fail and
                     // reports only the first detail's code and text; an empty list leaves
                     // Success.
                     result.ResultType = ResultType.Fail;
                     result.Msg = sendOrderOutput.assignIds[0].dErrorCode + ":" + sendOrderOutput.assignIds[0].dataError;
                 }
            }
            return result;
        }
    }
}
