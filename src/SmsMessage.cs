/*
 * Carries one SMS message: id, application, sender, receiver, text, extend code and time of
 * receipt. Values come in through the seven-argument constructor or the setters, none of which
 * check them, and ToString prints them on one line.
 */
using System;

namespace OpenMas
{
     [Serializable]
    public class SmsMessage
    {
        private string applicationId;

        private string content;

        private string extendCode;

        private string from;

        private string id;

        private DateTime receivedTime;

        private string to;

        /// <summary>
        /// Leaves every string null and ReceivedTime at DateTime.MinValue.
        /// </summary>
        public SmsMessage() { }

        /// <summary>
        /// The argument order differs from the field order: messageId comes first, then
        /// applicationId, content, from, to and extendCode, so swapped strings still compile.
        /// </summary>
        public SmsMessage(string messageId, string applicationId, string content, string from, string to, string extendCode, DateTime receivedTime)
        {
            Id = messageId;
            ApplicationId = applicationId;
            From = from;
            To = to;
            Content = content;
            ExtendCode = extendCode;
            ReceivedTime = receivedTime;
        }

        /// <summary>
        /// All text fields are only concatenated, so null shows as empty.
        /// </summary>
        public override string ToString()
        {
            // The time uses the invariant culture and a 24-hour yyyy-MM-dd HH:mm:ss pattern, so
            // the text is the same on every machine; it shows no time zone or fraction of a
            // second.
            return "MessageType:SMS;From: " + From + ";To:" + To + ";Content:" + Content + ";ExtendCode:" + ExtendCode + ";ReceivedTime:" + ReceivedTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ApplicationId
        {
            get
            {
                return applicationId;
            }
            set
            {
                applicationId = value;
            }
        }

        public string Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }

        public string ExtendCode
        {
            get
            {
                return extendCode;
            }
            set
            {
                extendCode = value;
            }
        }

        public string From
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
            }
        }

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public DateTime ReceivedTime
        {
            get
            {
                return receivedTime;
            }
            set
            {
                receivedTime = value;
            }
        }

        public string To
        {
            get
            {
                return to;
            }
            set
            {
                to = value;
            }
        }
    }
}
