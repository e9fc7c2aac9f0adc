/*
 * Mirrors a delivery report in the web service's XML form: every member, the status included, is a
 * string, and the lower-case property names and the XmlType namespace decide the element names and
 * namespace that XmlSerializer reads and writes.
 */
using System.Xml.Serialization;

namespace OpenMas.Proxy
{
    [XmlTypeAttribute(Namespace="http://entity.openmas.meltato.com/xsd")]
    public class DeliveryReport
    {

        /// <summary>
        /// The status stays text here, unlike the DeliveryStatus enum in OpenMas.DeliveryReport; no
        /// conversion between the two is done in this class.
        /// </summary>
        private string messageDeliveryStatusField;

        private string messageIdField;

        private string receivedAddressField;

        private string sendAddressField;

        private string statusCodeField;

        /// <summary>
        /// Renaming a property changes its XML element name, so it would no longer match the
        /// service's elements.
        /// </summary>
        public string messageDeliveryStatus
        {
            get
            {
                return messageDeliveryStatusField;
            }
            set
            {
                messageDeliveryStatusField = value;
            }
        }
        public string messageId
        {
            get
            {
                return messageIdField;
            }
            set
            {
                messageIdField = value;
            }
        }
        public string receivedAddress
        {
            get
            {
                return receivedAddressField;
            }
            set
            {
                receivedAddressField = value;
            }
        }
        public string sendAddress
        {
            get
            {
                return sendAddressField;
            }
            set
            {
                sendAddressField = value;
            }
        }
        public string statusCode
        {
            get
            {
                return statusCodeField;
            }
            set
            {
                statusCodeField = value;
            }
        }
    }
}
