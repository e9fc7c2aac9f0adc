/*
 * Declares WCF service contracts for sending and scheduling MMS and SMS messages, fetching a
 * message by id, removing tasks, and querying license and system-service information. IMms and
 * ISms overload AddTask and SendMessage, so each overload gets its own Name in OperationContract,
 * because two operations in one contract cannot share a name on the wire. Send and scheduling
 * calls carry an application id and password on every request. The contracts in the plugin
 * namespace carry only notifications or an availability check.
 */
using System;
using System.ServiceModel;

namespace OpenMas
{
    [ServiceContract(Namespace = "http://openmas.chinamobile.com/mms")]
    public interface IMms
    {
        /// <summary>
        /// Name separates this overload from the one below, which adds beginTime and endTime.
        /// Renaming either changes the operation name that clients bind to.
        /// </summary>
        [OperationContract(Name="AddTask3")]
        string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
;
        [OperationContract(Name="AddTask4")]
        string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
;
        
        /// <summary>
        /// This contract has only one GetMessage, so the default operation name, the method name,
        /// is enough. Adding an overload would need explicit Names.
        /// </summary>
        [OperationContract()]
        MmsMessage GetMessage(string messageId)
;
        /// <summary>
        /// ISms also has a RemoveTask. The two do not collide because each contract has its own
        /// namespace.
        /// </summary>
        [OperationContract(Name="RemoveTask")]
        void RemoveTask(string taskId)
;
        /// <summary>
        /// The overload below that adds expectSendTime is exposed as SendMessage4. These wire names
        /// must stay distinct within IMms.
        /// </summary>
        [OperationContract(Name="SendMessage3")]
        string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password)
;
        
        [OperationContract(Name="SendMessage4")]
        string SendMessage(string[] destinationAddresses, string subject, string content, string extendCode, string applicationId, string password, DateTime expectSendTime)
;
    }

    [ServiceContract(Namespace = "http://openmas.chinamobile.com/plugin")]
    public interface IMmsDeliveryReportReciever
    {
        /// <summary>
        /// The whole report arrives as one DeliveryReport argument, and the operation returns
        /// nothing.
        /// </summary>
        [OperationContract()]
        void NotifyMmsDeliveryReport(DeliveryReport deliveryReport);
    }

    [ServiceContract(Namespace = "http://openmas.chinamobile.com/plugin")]
    public interface IMmsReciever
    {
        /// <summary>
        /// Only the message id is passed, the same string type that GetMessage takes.
        /// </summary>
        [OperationContract()]
        void NotifyMms(string messageId);
    }

    [ServiceContract(Namespace = "http://openmas.chinamobile.com/plugin")]
    public interface IPlugin
    {
        [OperationContract()]
        bool IsAvailable();
    }

    [ServiceContract(Namespace = "http://openmas.chinamobile.com/sms")]
    public interface ISms
    {
        [OperationContract(Name="AddTask1")]
        string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message, string extendCode, string applicationId, string password)
;
        [OperationContract(Name="AddTask2")]
        string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
;
        
        [OperationContract()]
        SmsMessage GetMessage(string messageId)
;
        [OperationContract(Name="RemoveTask")]
        void RemoveTask(string taskId)
;
        [OperationContract(Name="SendMessage3")]
        string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password)
;
        
        [OperationContract(Name="SendMessage4")]
        string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime expectSendTime)
;
        
        /// <summary>
        /// SendWapPush puts a url argument between message and extendCode. Its overload with
        /// expectSendTime is named SendWapPush2.
        /// </summary>
        [OperationContract(Name="SendWapPush1")]
        string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password)
;
        
        [OperationContract(Name="SendWapPush2")]
        string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password, DateTime expectSendTime)
;
    }

    [ServiceContract(Namespace = "http://openmas.chinamobile.com/plugin")]
    public interface ISmsDeliveryReportReciever
    {
        [OperationContract()]
        void NotifySmsDeliveryReport(DeliveryReport deliveryReport);
    }

    [ServiceContract(Namespace = "http://openmas.chinamobile.com/plugin")]
    public interface ISmsReciever
    {
        [OperationContract()]
        void NotifySms(string messageId);
    }

    /// <summary>
    /// This contract uses the same namespace as ISms, so its operation names must not clash with
    /// those in ISms.
    /// </summary>
    [ServiceContract(Namespace = "http://openmas.chinamobile.com/sms")]
    public interface ISystemService
    {
        [OperationContract(Name="GetLicenseInfo")]
        string GetLicenseInfo()
;
        
        /// <summary>
        /// Takes the same applicationId and password pair as the send calls and returns an array of
        /// SystemServiceInfo.
        /// </summary>
        [OperationContract(Name="GetSystemService")]
        SystemServiceInfo[] GetSystemService(string applicationId, string password)
;
    }
}
