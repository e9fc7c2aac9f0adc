/*
 * A plug-in that, when told of a message id, fetches that message through the Sms or Mms client
 * given to its constructor and prints it to the console. For multimedia it also parses the
 * message's content into parts and prints each part's type, id and length. Delivery reports are
 * printed as they arrive, with no gateway call.
 */
using System;

namespace OpenMas.Example
{
    /// <summary>
    /// A plug-in that reads each message it is told of from the gateway and prints it, and prints
    /// each delivery report.
    /// </summary>
    public class ExamplePlugin : PluginBase
    {
        private Sms sms;

        private Mms mms;

        public ExamplePlugin(Sms sms, Mms mms)
        {
            this.sms = sms;
            this.mms = mms;
        }

        public override bool IsAvailable()
        {
            return true;
        }

        public override void NotifySms(string messageId)
        {
            Console.WriteLine("New SMS: " + sms.GetMessage(messageId));
        }

        public override void NotifyMms(string messageId)
        {
            MmsMessage message = mms.GetMessage(messageId);
            Console.WriteLine("New MMS: " + message);
            // message.Content holds the masmms XML as the sender built it, and BuildXmlToContent
            // parses it back into parts.
            foreach (MmsContent part in MmsBuilder.BuildXmlToContent(message.Content))
            {
                Console.WriteLine("  part " + part.ContentType + ", id " + part.ContentId + ", " + part.ContentLength + " bytes");
            }
        }

        public override void NotifySmsDeliveryReport(DeliveryReport deliveryReport)
        {
            Console.WriteLine("SMS delivery report: " + deliveryReport);
        }

        public override void NotifyMmsDeliveryReport(DeliveryReport deliveryReport)
        {
            Console.WriteLine("MMS delivery report: " + deliveryReport);
        }
    }
}
