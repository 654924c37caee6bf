using System.Collections.Generic;
using System.Text;
using System.Xml;
using Core.Common;

namespace Core.Objects
{
	/// <summary>
	/// One installed commentary, read from its module file in commentaries/:
	/// &lt;commentary short="SCN" long=".."&gt;&lt;book n="1"&gt;&lt;chapter n="1"&gt;&lt;note v="1" to="5"&gt;text&lt;/note&gt;...
	/// A daily-reading module (MornEve.bix, "SME") holds
	/// &lt;reading date="MM-dd" time="morning|evening" b="43" c="3" title=".."&gt;text&lt;/reading&gt; instead.
	/// Text may hold &lt;ref b c v [to]/&gt; verse links (1-based) and simple markup (p, b, i).
	/// </summary>
	public class Commentary
	{
		#region Fields

		private string tla;
		private string name;
		private List<ModuleEntry> entries = new List<ModuleEntry>();

		#endregion

		internal Commentary(XmlDocument doc)
		{
			XmlElement root = doc.DocumentElement;
			this.tla = root.GetAttribute("short");
			this.name = root.GetAttribute("long");
			foreach (XmlElement book in root.GetElementsByTagName("book"))
				foreach (XmlElement chapter in book.GetElementsByTagName("chapter"))
					foreach (XmlElement note in chapter.GetElementsByTagName("note"))
					{
						ModuleEntry e = new ModuleEntry(note);
						e.Book = int.Parse(book.GetAttribute("n")) - 1;
						e.Chapter = int.Parse(chapter.GetAttribute("n")) - 1;
						e.Verse = Module.Int(note, "v", 0) - 1;
						e.VerseTo = Module.Int(note, "to", e.Verse + 1) - 1;
						this.entries.Add(e);
					}
			foreach (XmlElement reading in root.GetElementsByTagName("reading"))
			{
				ModuleEntry e = new ModuleEntry(reading);
				e.Book = Module.Int(reading, "b", 0) - 1;
				e.Chapter = Module.Int(reading, "c", 0) - 1;
				e.Date = reading.GetAttribute("date");
				e.Evening = reading.GetAttribute("time") == "evening";
				e.Title = (e.Evening ? "Evening, " : "Morning, ") + System.DateTime.ParseExact(e.Date, "MM-dd", null).ToString("MMMM d") + ": " + reading.GetAttribute("title");
				this.entries.Add(e);
			}
		}

		#region Properties

		/// <summary>
		/// Three-letter code, the commentary tab's key ("SME" = Morning and Evening).
		/// </summary>
		public string TLA
		{
			get { return this.tla; }
		}

		/// <summary>
		/// Full name.
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}

		internal List<ModuleEntry> Entries
		{
			get { return this.entries; }
		}

		#endregion

		/// <summary>
		/// The commentary on a chapter (0-based book and chapter) as a page; for the daily readings,
		/// the readings keyed to that chapter.
		/// </summary>
		public string GetCommentaryHTML(int book, int chapter)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ModuleEntry e in this.entries)
			{
				if (!e.Covers(book, chapter, -1))
					continue;
				string link = Module.Link("commentary", "", "", book, chapter, e.Verse < 0 ? 0 : e.Verse, Module.VerseName(book, chapter, e.Verse < 0 ? 0 : e.Verse, e.VerseTo));
				sb.Append("<p>" + (e.Title != "" ? "<b>" + Module.Encode(e.Title) + "</b><br>" : "") + link + "<br>" + Module.Html(e.Body, "commentary") + "</p>");
			}
			string title = this.name + ": " + Config.LongBookNames("English")[book] + " " + (chapter + 1);
			if (sb.Length == 0)
				sb.Append("<p>" + Module.Encode(this.name) + " has nothing on this chapter.</p>");
			return Module.Page(title, sb.ToString());
		}
	}
}
