/*
 * Converts MMS parts to an XML string and back. AddContent checks and collects parts;
 * BuildContentToXml writes them under a masmms root, one content element each, with metadata as
 * attributes and bytes as Base64 text; BuildXmlToContent parses such a string back into new parts.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;

namespace OpenMas
{
    public class MmsBuilder
    {
        /// <summary>
        /// The parts in the order added; the list overload of BuildContentToXml replaces it with
        /// the caller's own list.
        /// </summary>
        private IList<MmsContent> mmsContentList = new List<MmsContent>();

        public void AddContent(MmsContent mmsContent)
        {
            // Both checks matter because BuildContentToXml calls ContentType.ToString and writes
            // ContentId; parts from CreateFromBytes or CreateFromStream have both null until set.
            if (string.IsNullOrEmpty(mmsContent.ContentId))
            {
                throw new Exception("ContentId 不能为空");
            }
            if (mmsContent.ContentType == null)
            {
                throw new Exception("ContentType 不能为空");
            }
            mmsContentList.Add(mmsContent);
        }

        public string BuildContentToXml()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                XmlTextWriter xmlTextWriter = new XmlTextWriter(stream, new UTF8Encoding(false));
                xmlTextWriter.WriteStartDocument();
                xmlTextWriter.WriteStartElement("masmms");
                if (mmsContentList.Count > 0)
                {
                    foreach (MmsContent content in mmsContentList)
                    {
                        xmlTextWriter.WriteStartElement("content");
                        xmlTextWriter.WriteAttributeString("contentType", content.ContentType.ToString());
                        xmlTextWriter.WriteAttributeString("charset", content.Charset);
                        xmlTextWriter.WriteAttributeString("contentId", content.ContentId);
                        xmlTextWriter.WriteAttributeString("contentLocation", content.ContentLocation);
                        // Only ContentLength bytes of the Content copy are written; for example,
                        // the bytes 1, 2, 3 become the text AQID.
                        xmlTextWriter.WriteBase64(content.Content, 0, content.ContentLength);
                        xmlTextWriter.WriteEndElement();
                    }
                }
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                // Close flushes buffered output into the stream before ToArray reads it; ToArray
                // still works on the closed MemoryStream.
                xmlTextWriter.Close();
                return UTF8Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public string BuildContentToXml(IList<MmsContent> contentList)
        {
            // After this call the builder keeps the caller's list, so later AddContent calls add
            // to it, and its parts skip the AddContent checks.
            mmsContentList = contentList;
            return BuildContentToXml();
        }

        public static IList<MmsContent> BuildXmlToContent(string xml)
        {
            IList<MmsContent> mmsContentListT = new List<MmsContent>();
            XmlTextReader xmlTextReader = new XmlTextReader(new StringReader(xml));
            xmlTextReader.XmlResolver = null;
            while (xmlTextReader.Read())
            {
                // Element names match in any case; an element without attributes is skipped, even
                // if it holds data.
                if (xmlTextReader.NodeType == XmlNodeType.Element &&
                    xmlTextReader.Name.ToUpper(CultureInfo.InvariantCulture) == "CONTENT" && xmlTextReader.HasAttributes)
                {
                    // An absent attribute stays empty: an empty contentType yields a type with
                    // empty parts, and an empty charset makes ContentString fall back to the
                    // default encoding.
                    string contentType = "", charset = "", contentLocation = "", contentId = "";
                    while (xmlTextReader.MoveToNextAttribute())
                    {
                        if (xmlTextReader.Name.Equals("contentType", StringComparison.OrdinalIgnoreCase))
                        {
                            contentType = xmlTextReader.Value;
                        }
                        if (xmlTextReader.Name.Equals("charset", StringComparison.OrdinalIgnoreCase))
                        {
                            charset = xmlTextReader.Value;
                        }
                        if (xmlTextReader.Name.Equals("contentId", StringComparison.OrdinalIgnoreCase))
                        {
                            contentId = xmlTextReader.Value;
                        }
                        if (xmlTextReader.Name.Equals("contentLocation", StringComparison.OrdinalIgnoreCase))
                        {
                            contentLocation = xmlTextReader.Value;
                        }
                    }
                    // The element's text is decoded from Base64; text that is not valid Base64
                    // throws FormatException and ends the whole read.
                    MmsContent mmsContent = MmsContent.CreateFromBase64String(xmlTextReader.ReadString(), charset);
                    mmsContent.ContentType = new MmsContentType(contentType);
                    mmsContent.ContentId = contentId;
                    mmsContent.ContentLocation = contentLocation;
                    mmsContentListT.Add(mmsContent);
                }
            }

            return mmsContentListT;
        }
    }
}
