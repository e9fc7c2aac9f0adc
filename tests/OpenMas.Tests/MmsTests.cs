using System;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// The Mms jobs, through the stand-in gateway.
    /// </summary>
    [Collection("Gateway")]
    public class MmsTests
    {
        private Mms mms;

        public MmsTests(GatewayFixture gateway)
        {
            // The fixture's Url has no trailing slash, so the service path is joined directly.
            mms = new Mms(gateway.Url + "/mms");
        }

        [Fact]
        public void SendAMessageOver64KilobytesAndReadItsPartsBack()
        {
            // Seed 1 makes the 60 * 1024 = 61440 random bytes the same on each run, so a failing
            // comparison can be rerun alike.
            byte[] picture = new byte[60 * 1024];
            new Random(1).NextBytes(picture);
            MmsContent text = MmsContent.CreateFromstring("hello", "utf-8");
            text.ContentType = MmsConst.TEXT;
            text.ContentId = "text.txt";
            MmsContent image = MmsContent.CreateFromBytes(picture);
            image.ContentType = MmsConst.GIF;
            image.ContentId = "picture.gif";
            MmsBuilder builder = new MmsBuilder();
            builder.AddContent(text);
            builder.AddContent(image);

            string id = mms.SendMessage(new string[] { "13800000000" }, "subject", builder.BuildContentToXml(), "01", GatewayFixture.ApplicationId, GatewayFixture.Password);
            MmsMessage message = mms.GetMessage(id);

            Assert.Equal("subject", message.Subject);
            IList<MmsContent> parts = MmsBuilder.BuildXmlToContent(message.Content);
            Assert.Equal(2, parts.Count);
            Assert.Equal("hello", parts[0].ContentString);
            Assert.Equal("picture.gif", parts[1].ContentId);
            Assert.True(parts[1].ContentType.Match(MmsConst.GIF));
            // The whole byte array must come back unchanged through SOAP, the store and XML
            // parsing.
            Assert.Equal(picture, parts[1].Content);
        }

        [Fact]
        public void SendAMessageAtAGivenTime()
        {
            DateTime at = new DateTime(2030, 1, 2, 3, 4, 5);
            string id = mms.SendMessage(new string[] { "13800000000" }, "later", "<masmms />", "01", GatewayFixture.ApplicationId, GatewayFixture.Password, at);
            Assert.Equal(at, mms.GetMessage(id).ReceivedTime);
        }

        [Fact]
        public void AddTaskBothFormsAndRemoveThem()
        {
            PeriodValue value = new PeriodValue();
            value.Week = DayOfWeek.Monday;
            PeriodTime time = new PeriodTime();
            // The first form takes no begin or end time; the second bounds the task to the next 30
            // days.
            string weekly = mms.AddTask(PeriodType.Week, value, time, new string[] { "13800000000" }, "week", "<masmms />", "01", GatewayFixture.ApplicationId, GatewayFixture.Password);
            string bounded = mms.AddTask(PeriodType.Week, value, time, new string[] { "13800000000" }, "week", "<masmms />", "01", GatewayFixture.ApplicationId, GatewayFixture.Password, DateTime.Today, DateTime.Today.AddDays(30));
            mms.RemoveTask(weekly);
            mms.RemoveTask(bounded);
            // Removing an id a second time is a SOAP fault, which reaches the client as
            // FaultException.
            Assert.Throws<System.ServiceModel.FaultException>(() => mms.RemoveTask(bounded));
        }
    }
}
