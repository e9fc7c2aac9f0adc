/*
 * Carries one MMS message as Mms.GetMessage returns it: id, application, sender and receiver,
 * priority, subject, content, extend code and time of receipt. Every member is a plain field
 * behind a getter and setter with no checks, and ToString gives a one-line summary.
 */
using System;

namespace OpenMas
{
     [Serializable]
    public class MmsMessage
    {
        private string applicationId;

        /// <summary>
        /// Held as one string with no size check here; the Mms binding reads up to 2097152
        /// characters of string content.
        /// </summary>
        private string content;

        private string extendCode;

        private string from;

        private string id;

        private Priority priority;

        /// <summary>
        /// No time zone handling happens here; an unset value is DateTime.MinValue.
        /// </summary>
        private DateTime receivedTime;

        private string subject;

        /// <summary>
        /// One string, unlike the address array that SendMessage takes.
        /// </summary>
        private string to;

        /// <summary>
        /// A null Content, Subject, From or To prints as empty. ExtendCode, Id and ReceivedTime are
        /// left out of the text.
        /// </summary>
        public override string ToString()
        {
            // There is no space after To:, Subject: or Content:, unlike after From:.
            return "MessageType:MMS;From: " + From + ";To:" + To + ";Priority:" + this.Priority.ToString() + ";Subject:" + Subject + ";Content:" + Content + ";";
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

        public Priority Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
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

        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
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
