/*
 * Wraps a WCF channel to the MMS web service at the given address. The constructor builds a basic
 * HTTP binding, raises its size limits for large replies and opens one channel, which every later
 * call shares. Each public method passes its arguments unchanged to that channel and returns its
 * reply, so service faults reach the caller as WCF exceptions.
 */
using System;
using System.ServiceModel;
using System.Xml;

namespace OpenMas
{
    public class Mms : IMms
    {
        /// <summary>
        /// Created once in the constructor and never closed or replaced by this class.
        /// </summary>
        private IMms mmsClient;

        public Mms(string serviceUrl)
        {
            // As in Sms, an https address gets transport security.
            BasicHttpBinding axBasicHttp = new BasicHttpBinding(new Uri(serviceUrl).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            // 2097152 is 2 × 1024 × 1024 characters, far above the default of 8192, so a long
            // string such as a message's Content can be read from a reply.
            quotas.MaxStringContentLength = 2097152;
            axBasicHttp.ReaderQuotas = quotas;
            // The reply as a whole may be as large as that string, not only the 65536-byte
            // default.
            axBasicHttp.MaxReceivedMessageSize = quotas.MaxStringContentLength;
            var axEndpoint = new EndpointAddress(serviceUrl);
            var axFactory = new ChannelFactory<IMms>(axBasicHttp, axEndpoint);
            mmsClient = axFactory.CreateChannel();
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
        {
            return mmsClient.AddTask(periodType, periodValue, periodTime, destinationAddresses, subject, content, extendCode, applicationId, password);
        }

        /// <summary>
        /// The same task as the shorter overload, limited to the window from beginTime to endTime;
        /// the window is not checked here.
        /// </summary>
        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
        {
            return mmsClient.AddTask(periodType, periodValue, periodTime, destinationAddresses, subject, content, extendCode, applicationId, password, beginTime, endTime);
        }

        public MmsMessage GetMessage(string messageId)
        {
            return mmsClient.GetMessage(messageId);
        }

        public void RemoveTask(string taskId)
        {
            mmsClient.RemoveTask(taskId);
        }

        public string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
        {
            return mmsClient.SendMessage(destinationAddresses, subject, content, extendCode, applicationId, password);
        }

        /// <summary>
        /// Sends at expectSendTime instead of at once; the time is passed through without any
        /// check.
        /// </summary>
        public string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return mmsClient.SendMessage(destinationAddresses, subject, content, extendCode, applicationId, password, expectSendTime);
        }
    }
}
