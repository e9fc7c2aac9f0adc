// A stand-in for the real messaging gateway: the multimedia message service.
using System;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Keeps multimedia messages, their masmms XML as given, and reminder tasks in memory. Nothing
    /// is delivered.
    /// </summary>
    public class MmsService : IMms
    {
        private Credentials credentials;

        private Store<MmsMessage> messages = new Store<MmsMessage>("message");

        /// <summary>
        /// A task is kept as the message it sends.
        /// </summary>
        private Store<MmsMessage> tasks = new Store<MmsMessage>("task");

        public MmsService(Credentials credentials)
        {
            this.credentials = credentials;
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
        {
            return AddTask(periodType, periodValue, periodTime, destinationAddresses, subject, content, extendCode, applicationId, password, DateTime.Now, DateTime.MaxValue);
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
        {
            return Keep(tasks, destinationAddresses, subject, content, extendCode, applicationId, password, beginTime);
        }

        public MmsMessage GetMessage(string messageId)
        {
            return messages.Get(messageId);
        }

        public void RemoveTask(string taskId)
        {
            tasks.Remove(taskId);
        }

        public string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
        {
            return SendMessage(destinationAddresses, subject, content, extendCode, applicationId, password, DateTime.Now);
        }

        public string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return Keep(messages, destinationAddresses, subject, content, extendCode, applicationId, password, expectSendTime);
        }

        private string Keep(Store<MmsMessage> store, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime time)
        {
            credentials.Check(applicationId, password);
            return store.Add(id => new MmsMessage
            {
                Id = id,
                ApplicationId = applicationId,
                Subject = subject,
                Content = content,
                To = string.Join(",", destinationAddresses),
                From = extendCode,
                ExtendCode = extendCode,
                ReceivedTime = time
            });
        }
    }
}
