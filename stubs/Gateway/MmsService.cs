// A stand-in for the real messaging gateway: the multimedia message service.
using System;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Keeps multimedia messages, their masmms XML as given, and reminder tasks in memory. Nothing
    /// is delivered.
    /// </summary>
    public class MmsService : MessageService<MmsMessage>, IMms
    {
        public MmsService(Credentials credentials)
            : base(credentials)
        {
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
        {
            return AddTask(periodType, periodValue, periodTime, destinationAddresses, subject, content, extendCode, applicationId, password, DateTime.Now, DateTime.MaxValue);
        }

        public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
        {
            return Keep(Tasks, destinationAddresses, subject, content, extendCode, applicationId, password, beginTime);
        }

        public string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
        {
            return SendMessage(destinationAddresses, subject, content, extendCode, applicationId, password, DateTime.Now);
        }

        public string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return Keep(Messages, destinationAddresses, subject, content, extendCode, applicationId, password, expectSendTime);
        }

        private string Keep(Store<MmsMessage> store, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime time)
        {
            return Keep(store, applicationId, password, id => new MmsMessage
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
