using System;

namespace OpenMas
{
    /// <summary>
    /// 消息投递状态
    /// </summary>
    [Serializable]
    public enum DeliveryStatus
    {
        
        /// <summary>
        /// 成功编号0
        /// </summary>
        Delivered = 0,

        /// <summary>
        /// 等待投递状态报告
        /// </summary>
        WaitingForDelivery=1,

        /// <summary>
        /// 投递状态报告等待中
        /// </summary>
        WaitingForDeliveryStatus=2,

        /// <summary>
        /// 投递失败
        /// </summary>
        DeliveryFailed=3,

        /// <summary>
        /// 发送异常
        /// </summary>
        SendException=4,

        /// <summary>
        /// 发送失败
        /// </summary>
        SendFailed=5,
    }

}
