/*
 * Checks the multimedia content model without the gateway. Parts built from strings, streams,
 * bytes and files are joined into masmms XML by MmsBuilder and parsed back. The checks also cover
 * content types guessed from file extensions, the refusal of parts with no type or id, and content
 * type parsing and matching. They also cover gb2312 text, reading a fixed count of bytes from a
 * stream, and replacing a part's bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// Composing multimedia content and reading it back from the masmms XML.
    /// </summary>
    public class MmsContentTests
    {
        /// <summary>
        /// Eight bytes including zero bytes, so the round trip is checked on binary data; the same
        /// array serves as file content and stream input.
        /// </summary>
        private static readonly byte[] Binary = new byte[] { 0x47, 0x49, 0x46, 0x00, 0x01, 0x02, 0x00, 0x03 };

        [Fact]
        public void ComposedPartsReadBackTheSame()
        {
            MmsContent text = MmsContent.CreateFromstring("你好", "gb2312");
            text.ContentType = MmsConst.TEXT;
            text.ContentId = "text";
            text.ContentLocation = "text.txt";
            MmsContent image = MmsContent.CreateFromStream(new MemoryStream(Binary));
            image.ContentType = MmsConst.GIF;
            image.ContentId = "image";
            image.ContentLocation = "image.gif";
            MmsBuilder builder = new MmsBuilder();
            builder.AddContent(text);
            builder.AddContent(image);

            string xml = builder.BuildContentToXml();
            // Building from the builder's own list and from an explicit list of the same parts
            // must give the same XML.
            Assert.Equal(xml, new MmsBuilder().BuildContentToXml(new List<MmsContent> { text, image }));
            IList<MmsContent> parts = MmsBuilder.BuildXmlToContent(xml);

            Assert.Equal(2, parts.Count);
            Assert.Equal("text/plain", parts[0].ContentType.ToString());
            Assert.Equal("text", parts[0].ContentId);
            Assert.Equal("text.txt", parts[0].ContentLocation);
            // The charset given to CreateFromstring survives the XML round trip, and ContentString
            // decodes with it.
            Assert.Equal("gb2312", parts[0].Charset);
            Assert.Equal("你好", parts[0].ContentString);
            Assert.True(parts[1].ContentType.Match(MmsConst.GIF));
            Assert.Equal("image", parts[1].ContentId);
            Assert.Equal("image.gif", parts[1].ContentLocation);
            Assert.Equal(Binary, parts[1].Content);
        }

        [Fact]
        public void CreateFromFileTakesTypeFromTheExtensionAndIdFromTheName()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Extension matching ignores case, so b.JPEG is a JPEG, and an unknown extension
                // leaves ContentType null.
                foreach (string name in new string[] { "a.jpg", "b.JPEG", "c.txt", "d.xyz" })
                {
                    File.WriteAllBytes(Path.Combine(folder, name), Binary);
                }
                MmsContent jpg = MmsContent.CreateFromFile(Path.Combine(folder, "a.jpg"));
                Assert.Equal("image/jpeg", jpg.ContentType.ToString());
                Assert.Equal("a.jpg", jpg.ContentId);
                Assert.Equal("a.jpg", jpg.ContentLocation);
                Assert.Equal(Binary, jpg.Content);
                Assert.Equal("image/jpeg", MmsContent.CreateFromFile(Path.Combine(folder, "b.JPEG")).ContentType.ToString());
                Assert.Equal("text/plain", MmsContent.CreateFromFile(Path.Combine(folder, "c.txt")).ContentType.ToString());

                MmsContent unknown = MmsContent.CreateFromFile(Path.Combine(folder, "d.xyz"));
                Assert.Null(unknown.ContentType);
                // A part with no content type is refused when it is added, with an exception of
                // exactly type Exception, since Assert.Throws does not accept subclasses.
                Assert.Throws<Exception>(() => new MmsBuilder().AddContent(unknown));
                // A missing file gives null rather than throwing, which the example program checks
                // for.
                Assert.Null(MmsContent.CreateFromFile(Path.Combine(folder, "missing.gif")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AddContentRefusesAnEmptyContentId()
        {
            MmsContent part = MmsContent.CreateFromBytes(Binary);
            part.ContentType = MmsConst.GIF;
            part.ContentId = "";
            Assert.Throws<Exception>(() => new MmsBuilder().AddContent(part));
        }

        [Fact]
        public void ContentTypeDropsParametersAndMatchesTypeAndSubtype()
        {
            // Parameters after the semicolon are dropped. Match compares primary type and subtype,
            // and a bare subtype such as jpeg does not match.
            MmsContentType related = new MmsContentType("multipart/related;start=<START>");
            Assert.Equal("multipart", related.PrimaryType);
            Assert.Equal("related", related.SubType);
            Assert.True(related.Match(MmsConst.MULTIPART_RELATED));
            Assert.False(related.Match(MmsConst.MULTIPART_MIXED));
            Assert.True(MmsConst.JPEG.Match("image/jpeg"));
            Assert.False(MmsConst.JPEG.Match("image/png"));
            Assert.False(MmsConst.JPEG.Match("jpeg"));
        }

        [Fact]
        public void TextPartsReadBackInGb2312()
        {
            // Without a charset the text still reads back. With gb2312, each of these two
            // characters takes two bytes, four in all.
            Assert.Equal("你好", MmsContent.CreateFromstring("你好").ContentString);
            MmsContent declared = MmsContent.CreateFromstring("你好", "gb2312");
            Assert.Equal(new byte[] { 0xC4, 0xE3, 0xBA, 0xC3 }, declared.Content);
            Assert.Equal("你好", declared.ContentString);
        }

        [Fact]
        public void CreateFromStreamWithALengthKeepsTheFirstBytes()
        {
            MemoryStream input = new MemoryStream(Binary);
            // Reading with a length takes that many bytes and leaves the stream just after them,
            // so the next read of 3 gets the last three of the eight bytes; a length of 20, past
            // the end of 8 bytes, gives just the 8.
            MmsContent part = MmsContent.CreateFromStream(input, 5);
            Assert.Equal(new byte[] { 0x47, 0x49, 0x46, 0x00, 0x01 }, part.Content);
            Assert.Equal(new byte[] { 0x02, 0x00, 0x03 }, MmsContent.CreateFromStream(input, 3).Content);
            Assert.Equal(Binary, MmsContent.CreateFromStream(new MemoryStream(Binary), 20).Content);
        }

        [Fact]
        public void SettingContentReplacesTheBytes()
        {
            MmsContent part = MmsContent.CreateFromBytes(Binary);
            part.Content = new byte[] { 0x01 };
            Assert.Equal(new byte[] { 0x01 }, part.Content);
            // Setting null gives back an empty array, not null.
            part.Content = null;
            Assert.Empty(part.Content);
        }
    }
}
