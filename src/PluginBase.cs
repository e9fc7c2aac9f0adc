/*
 * Gives plugins a base that implements all four receiver interfaces at once. Only IsAvailable must
 * be written; each Notify method throws NotImplementedException until a subclass overrides it, so
 * a plugin must override every notification it can be sent.
 */
using System;

namespace OpenMas
{
     /// <summary>
    /// 插件基类
    /// </summary>
    public abstract class PluginBase : IPlugin,ISmsReciever,ISmsDeliveryReportReciever,IMmsReciever,IMmsDeliveryReportReciever
    {
        /// <summary>
        /// 初始化一个<see cref="PluginBase"/>类的实例
        /// </summary>
        protected PluginBase()
        {
        }
        /// <summary>
        /// 插件是否可用
        /// </summary>
        /// <returns>如果插件可用返回<c>true</c></returns>
        public abstract bool IsAvailable();

        /// <summary>
        /// Receives only an id; a subclass can look the message up with Mms.GetMessage.
        /// </summary>
        public virtual void NotifyMms(string messageId)
        {
            throw new NotImplementedException();
        }

        public virtual void NotifyMmsDeliveryReport(DeliveryReport deliveryReport)
        {
            throw new NotImplementedException();
        }

        public virtual void NotifySms(string messageId)
        {
            throw new NotImplementedException();
        }

        public virtual void NotifySmsDeliveryReport(DeliveryReport deliveryReport)
        {
            throw new NotImplementedException();
        }
    }
}
