using System;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// A plug-in as its author writes it, told by the gateway of a message sent through the
    /// stand-in.
    /// </summary>
    [Collection("Gateway")]
    public class PluginTests
    {
        private GatewayFixture gateway;

        public PluginTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        private class TextPlugin : PluginBase
        {
            private Sms sms;

            /// <summary>
            /// Holds the last message that NotifySms fetched; it is null until NotifySms is called.
            /// </summary>
            private SmsMessage received;

            public TextPlugin(Sms sms)
            {
                this.sms = sms;
            }

            public SmsMessage Received
            {
                get
                {
                    return received;
                }
            }

            public override bool IsAvailable()
            {
                return true;
            }

            public override void NotifySms(string messageId)
            {
                // The callback receives only the id, so the plug-in fetches the message itself.
                received = sms.GetMessage(messageId);
            }
        }

        [Fact]
        public void NotifySmsReadsTheMessageAndOtherCallbacksThrowUnlessOverridden()
        {
            Sms sms = new Sms(gateway.Url + "/sms");
            string id = sms.SendMessage(new string[] { "13800000000" }, "for the plug-in", "01", GatewayFixture.ApplicationId, GatewayFixture.Password);
            PluginBase plugin = new TextPlugin(sms);

            Assert.True(plugin.IsAvailable());
            plugin.NotifySms(id);

            Assert.Equal("for the plug-in", ((TextPlugin)plugin).Received.Content);
            // PluginBase's own callbacks throw, so a plug-in must override each one the gateway
            // may call.
            Assert.Throws<NotImplementedException>(() => plugin.NotifyMms(id));
            Assert.Throws<NotImplementedException>(() => plugin.NotifySmsDeliveryReport(new DeliveryReport(id, "13800000000", GatewayFixture.ApplicationId, DeliveryStatus.Delivered, "0")));
        }
    }
}
