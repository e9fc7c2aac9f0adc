// A stand-in for the real messaging gateway: the text message service.
using System;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Keeps text messages and reminder tasks in memory. Nothing is delivered.
    /// </summary>
    public class SmsService : MessageService<SmsMessage>, ISms
    {
        public SmsService(Credentials credentials)
            : base(credentials)
        {
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message, string extendCode, string applicationId, string password)
        {
            return AddTask(periodType, periodValue, periodTime, destinationAddresses, message, extendCode, applicationId, password, DateTime.Now, DateTime.MaxValue);
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
        {
            return Keep(Tasks, destinationAddresses, message, extendCode, applicationId, password, beginTime);
        }

        public string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password)
        {
            return SendMessage(destinationAddresses, message, extendCode, applicationId, password, DateTime.Now);
        }

        public string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return Keep(Messages, destinationAddresses, message, extendCode, applicationId, password, expectSendTime);
        }

        public string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password)
        {
            return SendWapPush(destinationAddresses, message, url, extendCode, applicationId, password, DateTime.Now);
        }

        public string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return Keep(Messages, destinationAddresses, message + " " + url, extendCode, applicationId, password, expectSendTime);
        }

        private string Keep(Store<SmsMessage> store, string[] destinationAddresses, string content, string extendCode, string applicationId, string password, DateTime time)
        {
            return Keep(store, applicationId, password, id => new SmsMessage(id, applicationId, content, extendCode, string.Join(",", destinationAddresses), extendCode, time));
        }
    }
}
