/*
 * Holds one MMS part: its bytes in a private MemoryStream, plus the type, id, location and charset
 * that MmsBuilder writes out as attributes. Parts are made only through the static factories, from
 * bytes, Base64 text, a file, a stream or a string. The file factory also fills in type, id and
 * location, while the others leave type and id null for the caller to set. The bytes can be read
 * back as a copy, as a length or decoded with the charset, and Dispose closes the stream.
 */
using System;
using System.IO;
using System.Text;

namespace OpenMas
{
	public class MmsContent : IDisposable
	{
		private string _charset;
		private string _contentId;
		private string _contentLocation;
		private MmsContentType _contentType;
		/// <summary>
		/// Holds the part's bytes; every read of Content, ContentLength or ContentString copies the
		/// whole buffer.
		/// </summary>
		private MemoryStream byteOutput;

		/// <summary>
		/// Registers the code pages, so that gb2312, the default charset, is known on .NET.
		/// </summary>
		static MmsContent()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		private MmsContent()
		{
			_contentType = new MmsContentType();
			_contentId = "";
			_contentLocation = "";
			_charset = "gb2312";
			byteOutput = new MemoryStream();
		}

		/// <summary>
		/// Only charset and bytes are set here, so ContentType, ContentId and ContentLocation stay
		/// null; null content throws NullReferenceException, which the IOException handler does not
		/// catch.
		/// </summary>
		private MmsContent(byte[] content)
		{
			_charset = "gb2312";
			byteOutput = new MemoryStream();
			try
			{
				byteOutput.Write(content, 0, content.Length);
			}
			catch (IOException ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// 从Base64字符串创建MmsContent
		/// </summary>
		public static MmsContent CreateFromBase64String(string content, string charset)
		{
			// Convert.FromBase64String throws FormatException on bad text; the given charset
			// replaces the default gb2312 even when it is empty.
			var mmsContent = new MmsContent(Convert.FromBase64String(content));
			mmsContent.Charset = charset;
			return mmsContent;
		}

		/// <summary>
		/// 从一个字节数组创建
		/// </summary>
		public static MmsContent CreateFromBytes(byte[] data)
		{
			return new MmsContent(data);
		}

		/// <summary>
		/// 从文件创建
		/// </summary>
		public static MmsContent CreateFromFile(string fileName)
		{
			try
			{
				MmsContent mmsContent;
				using (var byteOutput = new MemoryStream())
				{

					// A missing file or a read error is an IOException and gives null; errors of
					// other kinds, such as denied access, propagate.
					using (var fileInput = new FileStream(fileName, FileMode.Open, FileAccess.Read))
					{
						int n;
						byte[] data = null;
						byte[] buffer = new byte[1024];
						// Copies in 1024-byte chunks until Read returns 0 at the end of the file.
						while ((n = fileInput.Read(buffer, 0, buffer.Length)) > 0)
						{
							byteOutput.Write(buffer, 0, n);
						}
						data = byteOutput.ToArray();
						byteOutput.Close();
						MmsContent content = new MmsContent(data);
						// The extension decides the type case-insensitively: photo.JPG gives JPG
						// and so the JPEG type; an unknown or missing extension leaves ContentType
						// null.
						string file_ext = Path.GetExtension(fileName).Replace(".", "");
						if (file_ext.Equals("GIF", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.GIF;
						else if (file_ext.Equals("AMR", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.AMR;
						else if (file_ext.Equals("JPEG", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.JPEG;
						else if (file_ext.Equals("JPG", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.JPEG;
						else if (file_ext.Equals("MID", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.MIDI;
						else if (file_ext.Equals("MIDI", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.MIDI;
						else if (file_ext.Equals("PNG", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.PNG;
						else if (file_ext.Equals("SMIL", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.SMIL;
						else if (file_ext.Equals("TXT", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.TEXT;
						else if (file_ext.Equals("TEXT", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.TEXT;
						else if (file_ext.Equals("WBMP", StringComparison.OrdinalIgnoreCase))
							content.ContentType = MmsConst.WBMP;
						// Both the location and the id are the bare file name, so a/b/photo.JPG
						// gives photo.JPG.
						content.ContentLocation = Path.GetFileName(fileName);
						content.ContentId = Path.GetFileName(fileName);
						mmsContent = content;
					}
				}
				return mmsContent;
			}
			catch (IOException ex)
			{
				Console.WriteLine(ex);
				return null;
			}
		}

		/// <summary>
		/// 从流里读取
		/// </summary>
		public static MmsContent CreateFromStream(Stream input)
		{
			using (var output = new MemoryStream())
			{
				byte[] bytes = null;
				int b;
				try
				{
					// Reading stops at the end of the stream, where ReadByte returns -1.
					while ((b = input.ReadByte()) >= 0)
					{
						output.WriteByte((byte)b);
					}
					bytes = output.ToArray();
				}
				catch (IOException ex)
				{
					// As in CreateFromFile, a read error is written to the console and gives null.
					Console.WriteLine(ex);
					return null;
				}
				return new MmsContent(bytes);
			}
		}

		/// <summary>
		/// 从流中定长读取
		/// </summary>
		public static MmsContent CreateFromStream(Stream input, int length)
		{
			using (var output = new MemoryStream())
			{
				byte[] bytes = null;
				int b;
				try
				{
					// The caller's input stream is left open, for the parts that follow.
					using (var stream = new BinaryReader(input, Encoding.UTF8, true))
					{
						// Length is checked before each read, so at most length bytes are taken
						// and nothing past them is consumed; a length of 0 or less gives an empty
						// part.
						while (output.Length < length && (b = input.ReadByte()) >= 0)
						{
							output.WriteByte((byte)b);
						}
						// A stream shorter than length gives the bytes it has.
						bytes = output.ToArray();
					}
				}
				catch (IOException ex)
				{
					Console.WriteLine(ex);
					return null;
				}
				return new MmsContent(bytes);
			}
		}

		/// <summary>
		/// 从字符串创建
		/// </summary>
		public static MmsContent CreateFromstring(string content)
		{
			// Encoded with gb2312, the charset that the part declares.
			return new MmsContent(Encoding.GetEncoding("gb2312").GetBytes(content));
		}
		public static MmsContent CreateFromstring(string content, string charset)
		{
			try
			{
				// Encoding.GetEncoding throws for a name it does not know, which leads to the
				// fallback below.
				var mmsContent = new MmsContent(Encoding.GetEncoding(charset).GetBytes(content));
				mmsContent.Charset = charset;
				return mmsContent;
			}
			catch (Exception)
			{
				// An unknown charset: the bytes and the declared charset are the default encoding's.
				var mmsContent = new MmsContent(Encoding.Default.GetBytes(content));
				mmsContent.Charset = Encoding.Default.HeaderName;
				return mmsContent;
			}
		}


		#region IDisposable 成员
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// Closes the stream only when called through Dispose(); the class holds nothing else to
		/// release.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && byteOutput != null)
			{
				byteOutput.Close();
			}
		}
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			// ContentString decodes the whole buffer, so a part holding binary data such as an
			// image prints as garbled text.
			buffer.AppendLine("ContentType=" + ContentType);
			buffer.AppendLine("ContentID=" + ContentId);
			buffer.AppendLine("ContentLocation=" + ContentLocation);
			buffer.AppendLine("Charset=" + Charset);
			buffer.AppendLine("byteOutput=" + ContentString);
			return buffer.ToString();
		}
		/// <summary>
		/// 获得或设置编码类型
		/// </summary>
		public string Charset
		{
			get { return _charset; }
			set { _charset = value; }
		}

		/// <summary>
		/// 获得或设置二进制内容
		/// </summary>
		public byte[] Content
		{
			get { return byteOutput.ToArray(); }
			// The setter replaces the existing bytes; null leaves the part empty.
			set
			{
				try
				{
					// Truncating first makes the setter replace the bytes rather than append to
					// them.
					byteOutput.SetLength(0);
					byteOutput.Write(value, 0, value.Length);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// 获得或设置节点ID
		/// </summary>
		public string ContentId
		{
			get { return _contentId; }
			set { _contentId = value; }
		}
		/// <summary>
		/// 获得二进制内容长度
		/// </summary>
		public int ContentLength
		{
			// Counts bytes by copying the buffer; BuildContentToXml uses it as the Base64 length.
			get { return byteOutput.ToArray().Length; }
		}
		/// <summary>
		/// 获得或设置节点位置
		/// </summary>
		public string ContentLocation
		{
			get { return _contentLocation; }
			set { _contentLocation = value; }
		}
		/// <summary>
		/// 获得二进制内容的字符表达
		/// </summary>
		public string ContentString
		{
			get
			{
				// An empty charset is replaced by the default encoding's name and kept, so the
				// part's Charset changes after this read.
				if (string.IsNullOrEmpty(_charset))
				{
					_charset = Encoding.Default.HeaderName;
				}
				return Encoding.GetEncoding(Charset).GetString(byteOutput.ToArray());
			}
		}
		/// <summary>
		/// 获得或设置内容类型
		/// </summary>
		public MmsContentType ContentType
		{
			get { return _contentType; }
			set { _contentType = value; }
		}
	}
}
