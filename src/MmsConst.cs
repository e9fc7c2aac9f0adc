namespace OpenMas
{
    /// <summary>
    /// Shared content types for the supported file extensions. The fields are public and not
    /// readonly, so any caller can replace one for the whole process.
    /// </summary>
    public static  class MmsConst
	{
		/// <summary>
		/// 后缀 AMR 
		/// </summary>
        public static MmsContentType AMR = new MmsContentType("audio/amr");
		/// <summary>
		/// 后缀 GIF
		/// </summary>
        public static MmsContentType GIF = new MmsContentType("image/gif");
		/// <summary>
		/// 后缀 JPEG,JPG
		/// </summary>
        public static MmsContentType JPEG = new MmsContentType("image/jpeg");
		/// <summary>
		/// 后缀 MID,MIDI
		/// </summary>
        public static MmsContentType MIDI = new MmsContentType("audio/midi");
		/// <summary>
		/// multipart/mixed
		/// </summary>
        public static MmsContentType MULTIPART_MIXED = new MmsContentType("multipart/mixed");
		/// <summary>
		/// multipart/related;start=&lt;START&gt;
		/// </summary>
        public static MmsContentType MULTIPART_RELATED = new MmsContentType("multipart/related;start=<START>");
		/// <summary>
		/// 后缀 PNG
		/// </summary>
        public static MmsContentType PNG = new MmsContentType("image/png");
		/// <summary>
		/// 后缀 SMIL
		/// </summary>
        public static MmsContentType SMIL = new MmsContentType("application/smil");
		/// <summary>
		/// 后缀 TXT, TEXT
		/// </summary>
        public static MmsContentType TEXT = new MmsContentType("text/plain");
		/// <summary>
		/// 后缀 WBMP
		/// </summary>
        public static MmsContentType WBMP = new MmsContentType("image/vnd.wap.wbmp");
        /// <summary>
        /// Not mapped from any file extension in MmsContent.CreateFromFile.
        /// </summary>
        public static MmsContentType XML = new MmsContentType("text/xml");
	}
}
