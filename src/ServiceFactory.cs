/*
 * Creates a WCF client channel for contract T over a default BasicHttpBinding to the given
 * address. A null or empty address is rejected with a missing-parameter message.
 */
using System;
using System.ServiceModel;

namespace Dalvovia
{
    public class ServiceFactory
    {
        public static T GetService<T>(string uri)
        {
            if (string.IsNullOrEmpty(uri))
            {
                throw new Exception(ErrorMsg.E1001("目标服务路径"));
            }
            EndpointAddress address = new EndpointAddress(uri);
            ChannelFactory<T> factory = new ChannelFactory<T>(new BasicHttpBinding(), address);

            return factory.CreateChannel();
        }
    }
}
