using System;
using System.ServiceModel;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// The Sms jobs, through the stand-in gateway.
    /// </summary>
    [Collection("Gateway")]
    public class SmsTests
    {
        private Sms sms;

        public SmsTests(GatewayFixture gateway)
        {
            sms = new Sms(gateway.Url + "/sms");
        }

        [Fact]
        public void SendMessageToTwoAddressesAndReadItBack()
        {
            string id = sms.SendMessage(new string[] { "13800000000", "13900000000" }, "hello", "01", GatewayFixture.ApplicationId, GatewayFixture.Password);
            SmsMessage message = sms.GetMessage(id);
            Assert.Equal(id, message.Id);
            Assert.Equal("hello", message.Content);
            // The addresses come back joined by commas in the order given, with no space.
            Assert.Equal("13800000000,13900000000", message.To);
            Assert.Equal("01", message.ExtendCode);
            Assert.Equal(GatewayFixture.ApplicationId, message.ApplicationId);
        }

        [Fact]
        public void SendMessageAtAGivenTime()
        {
            DateTime at = new DateTime(2030, 1, 2, 3, 4, 5);
            string id = sms.SendMessage(new string[] { "13800000000" }, "later", "01", GatewayFixture.ApplicationId, GatewayFixture.Password, at);
            // The send time asked for is the one read back as ReceivedTime.
            Assert.Equal(at, sms.GetMessage(id).ReceivedTime);
        }

        [Fact]
        public void SendWapPushNowAndAtAGivenTime()
        {
            DateTime at = new DateTime(2030, 1, 2, 3, 4, 5);
            string now = sms.SendWapPush(new string[] { "13800000000" }, "news", "http://example.com/a", "01", GatewayFixture.ApplicationId, GatewayFixture.Password);
            string later = sms.SendWapPush(new string[] { "13800000000" }, "news", "http://example.com/b", "01", GatewayFixture.ApplicationId, GatewayFixture.Password, at);
            // The wap push text and url land together in Content, so the checks look for each with
            // Contains rather than an exact match.
            Assert.Contains("http://example.com/a", sms.GetMessage(now).Content);
            SmsMessage message = sms.GetMessage(later);
            Assert.Contains("news", message.Content);
            Assert.Contains("http://example.com/b", message.Content);
            Assert.Equal(at, message.ReceivedTime);
        }

        [Fact]
        public void AddTaskBothFormsAndRemoveThemOnce()
        {
            PeriodValue value = new PeriodValue();
            // Day 15 and hour 8 are within range, and the same period value is reused for the
            // daily task.
            value.Day = 15;
            PeriodTime time = new PeriodTime();
            time.Hour = 8;
            string monthly = sms.AddTask(PeriodType.Month, value, time, new string[] { "13800000000" }, "pay", "01", GatewayFixture.ApplicationId, GatewayFixture.Password);
            string bounded = sms.AddTask(PeriodType.Day, value, time, new string[] { "13800000000" }, "wake", "01", GatewayFixture.ApplicationId, GatewayFixture.Password, DateTime.Today, DateTime.Today.AddDays(7));
            // Each task gets its own id.
            Assert.NotEqual(monthly, bounded);
            sms.RemoveTask(monthly);
            sms.RemoveTask(bounded);
            // The second removal of the same id is refused with a SOAP fault.
            Assert.Throws<FaultException>(() => sms.RemoveTask(monthly));
        }
    }
}
