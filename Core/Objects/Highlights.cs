using System.Collections.Generic;
using System.IO;
using System.Xml;
using Core.Common;

namespace Core.Objects
{
	/// <summary>
	/// The user's highlights, kept in Highlights.xml of the user data folder:
	/// &lt;highlights&gt;&lt;highlight bible="KJV" book="0" chapter="0" verse="1" color="3"&gt;text&lt;/highlight&gt;...
	/// The file is read each time a chapter is rendered, so it is the only record.
	/// </summary>
	internal static class Highlights
	{
		/// <summary>
		/// Background colours of the ten highlighter colours (3 pink, 4 purple, 5 red, 6 orange,
		/// 7 yellow, 8 green, 9 blue).
		/// </summary>
		internal static readonly string[] Colours = { "#D3D3D3", "#AFEEEE", "#F5DEB3", "#FFC0CB", "#DDA0DD", "#FF6347", "#FFA500", "#FFFF00", "#90EE90", "#87CEFA" };

		private static string FilePath
		{
			get { return Path.Combine(Config.UserDataPath, "Highlights.xml"); }
		}

		private static XmlDocument Open()
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(FilePath))
				doc.Load(FilePath);
			else
				doc.LoadXml("<highlights/>");
			return doc;
		}

		private static string Match(string bible, int book, int chapter)
		{
			return string.Format("highlight[@bible='{0}' and @book='{1}' and @chapter='{2}']", bible, book, chapter);
		}

		/// <summary>
		/// The chapter's highlights: for each, the 1-based verse, the highlighted text and the colour.
		/// </summary>
		internal static List<object[]> Get(string bible, int book, int chapter)
		{
			List<object[]> list = new List<object[]>();
			foreach (XmlElement e in Open().DocumentElement.SelectNodes(Match(bible, book, chapter)))
				list.Add(new object[] { int.Parse(e.GetAttribute("verse")), e.InnerText, int.Parse(e.GetAttribute("color")) });
			return list;
		}

		internal static void Add(string bible, int book, int chapter, int verse, string text, int color)
		{
			XmlDocument doc = Open();
			XmlElement e = doc.CreateElement("highlight");
			e.SetAttribute("bible", bible);
			e.SetAttribute("book", book.ToString());
			e.SetAttribute("chapter", chapter.ToString());
			e.SetAttribute("verse", verse.ToString());
			e.SetAttribute("color", color.ToString());
			e.InnerText = text;
			doc.DocumentElement.AppendChild(e);
			doc.Save(FilePath);
		}

		internal static void Remove(string bible, int book, int chapter)
		{
			XmlDocument doc = Open();
			foreach (XmlNode n in doc.DocumentElement.SelectNodes(Match(bible, book, chapter)))
				doc.DocumentElement.RemoveChild(n);
			doc.Save(FilePath);
		}
	}
}
