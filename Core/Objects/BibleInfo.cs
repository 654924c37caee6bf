using System.Xml;

namespace Core.Objects
{
	/// <summary>
	/// The name and description of a Bible module file (.bix, or a .zip holding one), read without installing it.
	/// </summary>
	public class BibleInfo
	{
		private string bibleNameLong;
		private string description;

		/// <summary>
		/// Reads the module's long name and its &lt;description&gt;.
		/// </summary>
		public static BibleInfo GetBibleInfo(string path)
		{
			XmlElement root = Module.Load(path).DocumentElement;
			BibleInfo info = new BibleInfo();
			info.bibleNameLong = root.GetAttribute("long");
			info.description = Module.Child(root, "description").Replace("\n", "\r\n");
			return info;
		}

		/// <summary>
		/// Full name of the Bible.
		/// </summary>
		public string BibleNameLong
		{
			get { return this.bibleNameLong; }
		}

		/// <summary>
		/// Description (several lines).
		/// </summary>
		public string Description
		{
			get { return this.description; }
		}
	}
}
