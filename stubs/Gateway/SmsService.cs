// A stand-in for the real messaging gateway: the text message service.
using System;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Keeps text messages and reminder tasks in memory. Nothing is delivered.
    /// </summary>
    public class SmsService : ISms
    {
        private Credentials credentials;

        private Store<SmsMessage> messages = new Store<SmsMessage>("message");

        /// <summary>
        /// A task is kept as the message it sends.
        /// </summary>
        private Store<SmsMessage> tasks = new Store<SmsMessage>("task");

        public SmsService(Credentials credentials)
        {
            this.credentials = credentials;
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message, string extendCode, string applicationId, string password)
        {
            return AddTask(periodType, periodValue, periodTime, destinationAddresses, message, extendCode, applicationId, password, DateTime.Now, DateTime.MaxValue);
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
        {
            return Keep(tasks, destinationAddresses, message, extendCode, applicationId, password, beginTime);
        }

        public SmsMessage GetMessage(string messageId)
        {
            return messages.Get(messageId);
        }

        public void RemoveTask(string taskId)
        {
            tasks.Remove(taskId);
        }

        public string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password)
        {
            return SendMessage(destinationAddresses, message, extendCode, applicationId, password, DateTime.Now);
        }

        public string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return Keep(messages, destinationAddresses, message, extendCode, applicationId, password, expectSendTime);
        }

        public string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password)
        {
            return SendWapPush(destinationAddresses, message, url, extendCode, applicationId, password, DateTime.Now);
        }

        public string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return Keep(messages, destinationAddresses, message + " " + url, extendCode, applicationId, password, expectSendTime);
        }

        private string Keep(Store<SmsMessage> store, string[] destinationAddresses, string content, string extendCode, string applicationId, string password, DateTime time)
        {
            credentials.Check(applicationId, password);
            return store.Add(id => new SmsMessage(id, applicationId, content, extendCode, string.Join(",", destinationAddresses), extendCode, time));
        }
    }
}
