using System;
using System.ServiceModel;

namespace OpenMas
{
	/// <summary>
	/// 系统服务
	/// </summary>
	public class SystemService:ISystemService
	{
		/// <summary>
		/// A WCF channel, set up the same way as in Sms. It is never closed by this class.
		/// </summary>
		private ISystemService system;

		/// <summary>
		/// 初始化一个<see cref="SystemService"/>类的实例
		/// </summary>
		/// <param name="serviceUrl">短信提供商的服务地址</param>
		public SystemService(string serviceUrl)
		{
			BasicHttpBinding axBasicHttp = new BasicHttpBinding(new Uri(serviceUrl).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
			EndpointAddress axEndpoint = new EndpointAddress(serviceUrl);
			ChannelFactory<ISystemService> axFactory = new ChannelFactory<ISystemService>(axBasicHttp, axEndpoint);
			system = axFactory.CreateChannel();
		}

		/// <summary>
		/// 获取系统授权信息
		/// </summary>
		public string GetLicenseInfo()
		{
			return system.GetLicenseInfo();
		}

        /// <summary>
        /// Credentials are sent encrypted only to an https address.
        /// </summary>
        public SystemServiceInfo[] GetSystemService(string applicationId, string password)
        {
            return system.GetSystemService(applicationId, password);
        }
    }

}
