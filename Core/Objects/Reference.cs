using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Core.Common;

namespace Core.Objects
{
	/// <summary>
	/// One installed reference work, read from its module file in references/:
	/// &lt;reference short="NTB" long=".." type="Dictionary"&gt;&lt;entry id="BAPTISM"&gt;text with &lt;ref b c v [to]/&gt;&lt;/entry&gt;...
	/// Strong's (strong.bib, type="Strongs") holds &lt;entry id="H430" word=".." translit=".." pron=".."&gt;definition&lt;/entry&gt;;
	/// Bible words tagged &lt;w s="H430"&gt; point to those entries.
	/// </summary>
	public class Reference
	{
		/// <summary>
		/// Kind of reference work; Strong's numbers are shown differently.
		/// </summary>
		public enum ReferenceType
		{
			Dictionary,
			Strongs
		}

		#region Fields

		private string tla;
		private string name;
		private ReferenceType refType;
		private List<ModuleEntry> entries = new List<ModuleEntry>();

		#endregion

		internal Reference(XmlDocument doc)
		{
			XmlElement root = doc.DocumentElement;
			this.tla = root.GetAttribute("short");
			this.name = root.GetAttribute("long");
			this.refType = root.GetAttribute("type") == "Strongs" ? ReferenceType.Strongs : ReferenceType.Dictionary;
			foreach (XmlElement entry in root.GetElementsByTagName("entry"))
			{
				ModuleEntry e = new ModuleEntry(entry);
				e.ID = entry.GetAttribute("id");
				if (entry.GetAttribute("word") != "")
					e.Title = entry.GetAttribute("word") + " " + entry.GetAttribute("translit") + " (" + entry.GetAttribute("pron") + ")";
				this.entries.Add(e);
			}
		}

		#region Properties

		/// <summary>
		/// Three-letter code, the reference tab's key ("STR" = Strong's).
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

		/// <summary>
		/// The entry IDs (headwords or Strong's numbers) for the Reference Navigator combo.
		/// </summary>
		public IList Names
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (ModuleEntry e in this.entries)
					list.Add(e.ID);
				return list;
			}
		}

		/// <summary>
		/// Kind of reference work.
		/// </summary>
		public ReferenceType RefType
		{
			get { return this.refType; }
		}

		internal List<ModuleEntry> Entries
		{
			get { return this.entries; }
		}

		#endregion

		#region Pages

		/// <summary>
		/// The entries about a chapter (0-based); for Strong's, the numbers used in it.
		/// </summary>
		public string GetReferenceHTML(int book, int chapter)
		{
			return GetReferenceHTML(book, chapter, -1);
		}

		/// <summary>
		/// The entries about one verse (0-based, -1 for the whole chapter); for Strong's, the numbers
		/// of that verse's tagged words.
		/// </summary>
		public string GetReferenceHTML(int book, int chapter, int verse)
		{
			StringBuilder sb = new StringBuilder();
			if (this.refType == ReferenceType.Strongs)
			{
				List<string> done = new List<string>();
				foreach (Verse v in TaggedVerses(book, chapter, verse))
					foreach (string[] part in v.Parts)
					{
						ModuleEntry e = Find(part[1]);
						if (e == null || done.Contains(e.ID))
							continue;
						done.Add(e.ID);
						sb.Append("<p>" + Module.Encode(part[0].Trim()) + " - " + Module.Link("reference", this.tla, e.ID.Substring(1), book, chapter, v.Number - 1, e.ID) + " " + Module.Encode(e.Title) + "<br>" + Module.Html(e.Body, "bible") + "</p>");
					}
			}
			else
				foreach (ModuleEntry e in this.entries)
					if (e.Cites(book, chapter, verse))
						sb.Append(EntryHtml(e));
			string title = this.name + ": " + (verse < 0 ? Config.LongBookNames("English")[book] + " " + (chapter + 1) : Module.VerseName(book, chapter, verse, -1));
			if (sb.Length == 0)
				sb.Append("<p>" + Module.Encode(this.name) + " has no entries for this passage.</p>");
			return Module.Page(title, sb.ToString());
		}

		/// <summary>
		/// For Strong's, "STRONGS" gives the start page listing the numbers of the testament on show
		/// (a number link is read as Hebrew in the Old Testament, Greek in the New); for another work
		/// the entry with that key.
		/// </summary>
		public string GetReferenceHTML(string key)
		{
			if (this.refType != ReferenceType.Strongs || key != "STRONGS")
				return GetReferenceHTMLByUniqueID(key);
			string letter = Letter;
			StringBuilder sb = new StringBuilder("<p>" + (letter == "H" ? "Hebrew numbers of the Old Testament." : "Greek numbers of the New Testament.") + " Click a number to see its entry and the verses that use it.</p><p>");
			foreach (ModuleEntry e in this.entries)
				if (e.ID.StartsWith(letter))
					sb.Append(Module.Link("reference", this.tla, e.ID.Substring(1), -1, -1, -1, e.ID) + " " + Module.Encode(e.Title) + "<br>");
			return Module.Page(this.name, sb.ToString() + "</p>");
		}

		/// <summary>
		/// One entry by its ID or headword (any case); failing that the first entry starting with it.
		/// </summary>
		public string GetReferenceHTMLByUniqueID(string id)
		{
			ModuleEntry found = Find(this.refType == ReferenceType.Strongs && GeneralTools.IsNumeric(id) ? Letter + id : id);
			if (found == null && id != "")
				found = this.entries.Find(delegate(ModuleEntry e) { return e.ID.StartsWith(id, StringComparison.OrdinalIgnoreCase); });
			if (found == null)
				return Module.Page(this.name, "<p>" + Module.Encode(id) + " was not found in " + Module.Encode(this.name) + ".</p>");
			return Module.Page(this.name + ": " + found.ID, EntryHtml(found));
		}

		#endregion

		#region Helpers

		/// <summary>
		/// "H" while an Old Testament book is on show, else "G", as MainForm reads a Strong's number link.
		/// </summary>
		private static string Letter
		{
			get { return Preferences.Instance.LastBookViewed < 39 ? "H" : "G"; }
		}

		internal ModuleEntry Find(string id)
		{
			return this.entries.Find(delegate(ModuleEntry e) { return string.Compare(e.ID, id, StringComparison.OrdinalIgnoreCase) == 0; });
		}

		/// <summary>
		/// One entry: anchor (the Strong's number without its letter), heading and text with verse links.
		/// </summary>
		internal string EntryHtml(ModuleEntry e)
		{
			string anchor = this.refType == ReferenceType.Strongs ? e.ID.Substring(1) : e.ID;
			return "<p><a name=\"" + Module.Encode(anchor) + "\"></a><b>" + Module.Encode(e.ID) + "</b> " + Module.Encode(e.Title) + "<br>" + Module.Html(e.Body, "bible") + "</p>";
		}

		/// <summary>
		/// The tagged verses of a chapter (or one verse) in the Bible on show, or else in the first Bible that has them.
		/// </summary>
		internal static List<Verse> TaggedVerses(int book, int chapter, int verse)
		{
			List<Bible> bibles = new List<Bible>(BibleCollection.Instance);
			int shown = Preferences.Instance.LastBibleViewed;
			if (shown > 0 && shown < bibles.Count)
				bibles.Insert(0, bibles[shown]);
			foreach (Bible bible in bibles)
			{
				if (book < 0 || chapter < 0 || chapter >= bible.Books[book].Chapters.Count)
					continue;
				List<Verse> list = bible.Books[book].Chapters[chapter].Verses.FindAll(delegate(Verse v) { return v.HasStrongs && (verse < 0 || v.Number == verse + 1); });
				if (list.Count > 0)
					return list;
			}
			return new List<Verse>();
		}

		#endregion
	}
}
