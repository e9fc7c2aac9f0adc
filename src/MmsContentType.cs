/*
 * Splits a MIME type string into a primary type and a subtype, drops any parameters after a
 * semicolon, and compares or prints the pair; MmsConst and MmsBuilder build their part types with
 * it.
 */
using System;

namespace OpenMas
{
    public  sealed class MmsContentType
	{
		private string _primaryType;
		private string _subType;

		/// <summary>
		/// 初始化一个<see cref="MmsContentType"/>类的实例
		/// </summary>
		public MmsContentType()
		{
			_primaryType = "";
			_subType = "";
		}

		/// <summary>
		/// 初始化一个<see cref="MmsContentType"/>类的实例
		/// </summary>
		public MmsContentType(string type)
		{
			_primaryType = "";
			_subType = "";
			// The slash must come after at least one character: multipart/related;start=<START>
			// gives multipart and related, while /gif or gif leaves both parts empty and only
			// prints a warning.
			int p = type.IndexOf("/", StringComparison.CurrentCultureIgnoreCase);
			if (p > 0)
			{
				PrimaryType = type.Substring(0, p);
				SubType = type.Substring(p + 1);
				int q = SubType.IndexOf(";", StringComparison.CurrentCultureIgnoreCase);
				if (q > 0)
				{
					SubType = SubType.Substring(0, q);
				}
			}
			else
			{
				Console.Out.WriteLine("该类型不是标准类型！type=" + type);
			}
		}

		/// <summary>
		/// 获得或设置主类型
		/// </summary>
		public string PrimaryType
		{
			get { return _primaryType; }
			set { _primaryType = value; }
		}

		/// <summary>
		/// 获得或设置子类型
		/// </summary>
		public string SubType
		{
			get { return _subType; }
			set { _subType = value; }
		}

		/// <summary>
		/// 匹配类型
		/// </summary>
		public bool Match(MmsContentType type)
		{
			// Only the argument's parts are trimmed, and the comparison is case-sensitive, so
			// IMAGE/gif does not match image/gif.
			string t = type.PrimaryType.Trim();
			string st = type.SubType.Trim();
			return t.Equals(PrimaryType, StringComparison.CurrentCulture) && st.Equals(SubType, StringComparison.CurrentCulture);
		}

		/// <summary>
		/// 匹配类型
		/// </summary>
		public bool Match(string type)
		{
			int p = type.IndexOf("/", StringComparison.CurrentCulture);

			if (p <= 0)
			{
				return false;
			}
			else
			{
				string t = type.Substring(0, p);
				// Parameters are not cut here, unlike in the constructor, so image/gif;x does not
				// match a gif type.
				string st = type.Substring(p + 1);
				if (!t.Trim().Equals(PrimaryType, StringComparison.CurrentCulture))
				{
					return false;
				}
				return st.Trim().Equals(SubType, StringComparison.CurrentCulture);
			}
		}

		/// <summary>
		/// 数据表达
		/// </summary>
		public override string ToString()
		{
			return PrimaryType + "/" + SubType;
		}
	}
}
