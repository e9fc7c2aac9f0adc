using System;
using System.ServiceModel;

namespace OpenMas
{
	/// <summary>
	/// 消息服务
	/// </summary>
	public class Sms:ISms
	{
		/// <summary>
		/// A WCF channel proxy. Every method of this class forwards to it, so faults and
		/// communication errors reach the caller unchanged.
		/// </summary>
		private ISms smsClient;
		/// <summary>
		/// 初始化一个<see cref="Sms"/>类的实例
		/// </summary>
		/// <param name="serviceUrl">短信提供商的服务地址</param>
		public Sms(string serviceUrl)
		{
			// An https address gets transport security, so that applicationId and password go over
			// the wire encrypted; a plain http address has none.
			BasicHttpBinding axBasicHttp=new BasicHttpBinding(new Uri(serviceUrl).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
			EndpointAddress axEndpoint=new EndpointAddress(serviceUrl);
			// The factory is not kept in a field, so it and the channel are never closed by this
			// class.
			ChannelFactory<ISms> axFactory= new ChannelFactory<ISms>(axBasicHttp,axEndpoint);
			// One channel is shared by all calls on this instance. After a fault the channel stays
			// unusable, and a new Sms must be created.
			smsClient= axFactory.CreateChannel();
		}

		/// <summary>
		/// 建立一个提醒短信任务
		/// </summary>
		/// <param name="periodType">任务周期类型</param>
		/// <param name="periodValue">提醒任务周期值</param>
		/// <param name="periodTime">提醒任务周期时间点</param>
		/// <param name="destinationAddresses">目标地址</param>
		/// <param name="message">消息内容</param>
		/// <param name="extendCode">扩展码</param>
		/// <param name="applicationId">客户端名称</param>
		/// <param name="password">客户端密码</param>
		/// <returns>返回已成功建立的任务编号</returns>
		public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message,
			string extendCode, string applicationId, string password)
		{
			// Period values are validated only by their own setters. PeriodType and the address
			// list are passed through unchecked.
			return smsClient.AddTask(periodType, periodValue, periodTime, destinationAddresses, message, extendCode, applicationId, password);
		}

		/// <summary>
		/// 建立一个带时间限制的提醒短信任务
		/// </summary>
		/// <param name="periodType">任务周期类型</param>
		/// <param name="periodValue">提醒任务周期值</param>
		/// <param name="periodTime">提醒任务周期时间点</param>
		/// <param name="destinationAddresses">目标地址</param>
		/// <param name="message">消息内容</param>
		/// <param name="extendCode">扩展码</param>
		/// <param name="applicationId">客户端名称</param>
		/// <param name="password">客户端密码</param>
		/// <param name="beginTime">任务开始时间</param>
		/// <param name="endTime">任务结束时间</param>
		/// <returns>返回已成功建立的任务编号</returns>
		public string AddTask(PeriodType periodType, PeriodValue periodValue, PeriodTime periodTime, string[] destinationAddresses, string message,
			string extendCode, string applicationId, string password, DateTime beginTime, DateTime endTime)
		{
			// This overload limits the task to the beginTime to endTime window. Their order is not
			// checked here.
			return smsClient.AddTask(periodType, periodValue, periodTime, destinationAddresses, message, extendCode, applicationId, password, beginTime, endTime);
		}

		/// <summary>
		/// 获取短信
		/// </summary>
		/// <param name="messageId">短信编号</param>
		/// <returns>返回短信实体</returns>
		public SmsMessage GetMessage(string messageId)
		{
			return smsClient.GetMessage(messageId);
		}

		/// <summary>
		/// 删除提醒短信任务
		/// </summary>
		/// <param name="taskId">任务编号</param>
		public void RemoveTask(string taskId)
		{
			smsClient.RemoveTask(taskId);
		}

		/// <summary>
		/// 发送短信
		/// </summary>
		/// <param name="destinationAddresses">目标地址</param>
		/// <param name="message">消息内容</param>
		/// <param name="extendCode">扩展码</param>
		/// <param name="applicationId">客户端名称</param>
		/// <param name="password">客户端密码</param>
		/// <returns>返回成功已发送的短信编号</returns>
		public string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId,string password)
		{
			// Returns the gateway's message id, which can later be passed to GetMessage.
			return smsClient.SendMessage(destinationAddresses, message, extendCode, applicationId, password);
		}

		/// <summary>
		/// 发送定时短信
		/// </summary>
		/// <param name="destinationAddresses">目标地址</param>
		/// <param name="message">消息内容</param>
		/// <param name="extendCode">扩展码</param>
		/// <param name="applicationId">客户端名称</param>
		/// <param name="password">客户端密码</param>
		/// <param name="expectSendTime">指定时间</param>
		public string SendMessage(string[] destinationAddresses, string message, string extendCode, string applicationId, string password, DateTime expectSendTime)
		{
			return smsClient.SendMessage(destinationAddresses, message, extendCode, applicationId, password, expectSendTime);
		}

        /// <summary>
        /// The same as SendMessage, plus a URL for the WAP push. Nothing is checked client-side.
        /// </summary>
        public string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password)
        {
            return smsClient.SendWapPush(destinationAddresses, message, url, extendCode, applicationId, password);
        }

        /// <summary>
        /// Scheduled form. DateTime is sent as given, so its Kind and time zone decide how the
        /// service reads it.
        /// </summary>
        public string SendWapPush(string[] destinationAddresses, string message, string url, string extendCode, string applicationId, string password, DateTime expectSendTime)
        {
            return smsClient.SendWapPush(destinationAddresses, message, url, extendCode, applicationId, password, expectSendTime);
        }
    }
}
