/*
 * Holds one delivery report for a sent message: its id, the two addresses, a DeliveryStatus and a
 * status code kept as text. Values come in through the five-argument constructor or the setters,
 * and ToString joins them into one line.
 */
using System;

namespace OpenMas
{
     [Serializable]
    public class DeliveryReport
    {
        private DeliveryStatus messageDeliveryStatus;

        private string messageId;

        private string receivedAddress;

        private string sendAddress;

        private string statusCode;

        /// <summary>
        /// Leaves every string null and the status at its zero value, Delivered, until the setters
        /// run.
        /// </summary>
        public DeliveryReport()
        {
        }

        /// <summary>
        /// The addresses come before the status and the code comes last; four of the arguments are
        /// plain strings, so a swap among them still compiles.
        /// </summary>
        public DeliveryReport(string messageId, string receivedAddress, string sendAddress, DeliveryStatus messageDeliveryStatus, string statusCode)
        {
            this.MessageId = messageId;
            this.ReceivedAddress = receivedAddress;
            this.StatusCode = statusCode;
            this.MessageDeliveryStatus = messageDeliveryStatus;
            this.SendAddress = sendAddress;
        }

        public override string ToString()
        {
            // For example, id 7, status DeliveryFailed, code ERR and null addresses give
            // MessageId:7,ReceivedAddress:,SendAddress:,DeliveryStatusEnum:DeliveryFailed,StatusCode:ERR.
            return "MessageId:" + MessageId + ",ReceivedAddress:" + ReceivedAddress + ",SendAddress:" + SendAddress + ",DeliveryStatusEnum:" + this.MessageDeliveryStatus.ToString() +
                ",StatusCode:" + StatusCode;
        }

        public DeliveryStatus MessageDeliveryStatus
        {
            get
            {
                return messageDeliveryStatus;
            }
            set
            {
                messageDeliveryStatus = value;
            }
        }

        public string MessageId
        {
            get
            {
                return messageId;
            }
            set
            {
                messageId = value;
            }
        }

        public string ReceivedAddress
        {
            get
            {
                return receivedAddress;
            }
            set
            {
                receivedAddress = value;
            }
        }

        public string SendAddress
        {
            get
            {
                return sendAddress;
            }
            set
            {
                sendAddress = value;
            }
        }

        public string StatusCode
        {
            get
            {
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
    }
}
