/*
 * These tests pin the exact ToString text of SmsMessage, MmsMessage and DeliveryReport, including
 * field order, separators and spacing.
 */
using System;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// The text forms of the messages and the delivery report.
    /// </summary>
    public class TextFormTests
    {
        [Fact]
        public void SmsMessageListsItsFieldsWithAnInvariantTime()
        {
            SmsMessage message = new SmsMessage("7", "app", "hello", "10086", "13800000000,13900000000", "01", new DateTime(2020, 1, 2, 3, 4, 5));
            // The time must come out as yyyy-MM-dd HH:mm:ss whatever the current culture is. The
            // space after "From:" and the missing trailing semicolon are part of the expected
            // text.
            Assert.Equal("MessageType:SMS;From: 10086;To:13800000000,13900000000;Content:hello;ExtendCode:01;ReceivedTime:2020-01-02 03:04:05", message.ToString());
        }

        [Fact]
        public void MmsMessageListsItsFields()
        {
            MmsMessage message = new MmsMessage();
            message.From = "10086";
            message.To = "13800000000";
            message.Priority = Priority.High;
            message.Subject = "hi";
            message.Content = "<masmms />";
            // Unlike the SMS form, this ends with a semicolon, and Priority is written by its enum
            // name.
            Assert.Equal("MessageType:MMS;From: 10086;To:13800000000;Priority:High;Subject:hi;Content:<masmms />;", message.ToString());
        }

        [Fact]
        public void DeliveryReportSeparatesItsFieldsWithCommas()
        {
            DeliveryReport report = new DeliveryReport("7", "13800000000", "app", DeliveryStatus.DeliveryFailed, "E1");
            // Fields are joined by commas, and the status is written by its enum name,
            // DeliveryFailed.
            Assert.Equal("MessageId:7,ReceivedAddress:13800000000,SendAddress:app,DeliveryStatusEnum:DeliveryFailed,StatusCode:E1", report.ToString());
        }
    }
}
