using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Core.Common;
using Core.Objects;

namespace Core.Search
{
	/// <summary>
	/// Searches of the installed modules: Bibles, commentaries, reference topics and Strong's
	/// numbers, and the date lookup of the Morning and Evening readings. Results are HTML pages
	/// with the links HTMLTab decodes.
	/// </summary>
	public class SearchHelper
	{
		#region Bibles and commentaries

		/// <summary>
		/// Searches every book of a Bible (the search bar).
		/// </summary>
		public string SearchBooks(QueryType type, string text, int bibleId)
		{
			return SearchBooks(null, type, text, bibleId);
		}

		/// <summary>
		/// Searches the chosen books (1-based numbers as text, null for all) of the Bible at that
		/// index; at most Preferences.MaxSearchResults verses, as a page that starts with anchor "00".
		/// </summary>
		public string SearchBooks(string[] books, QueryType type, string text, int bibleIndex)
		{
			Bible bible = BibleCollection.Instance[bibleIndex];
			Regex[] words = Patterns(type, text);
			bool[] chosen = Chosen(books);
			StringBuilder sb = new StringBuilder();
			int found = 0, max = Preferences.Instance.MaxSearchResults;
			foreach (Book book in bible.Books)
				foreach (Chapter chapter in book.Chapters)
					foreach (Verse v in chapter.Verses)
						if (chosen[book.BookID] && Matches(v.Text, words, type) && found++ < max)
							sb.Append("<p>" + Module.Link("bible", "", "", book.BookID, chapter.ChapterID, v.Number - 1, bible.BookNames[book.BookID] + " " + (chapter.ChapterID + 1) + ":" + v.Number) + " " + Mark(v.Text, words) + "</p>");
			return ResultPage(text, bible.BibleNameLong, "verses", found, max, sb.ToString());
		}

		/// <summary>
		/// Searches the notes on the chosen books of the commentary at that index, like SearchBooks;
		/// each result links to the commentary at that chapter.
		/// </summary>
		public string SearchCommentary(string[] books, QueryType type, string text, int commentaryIndex)
		{
			Commentary com = CommentaryCollection.Instance[commentaryIndex];
			Regex[] words = Patterns(type, text);
			bool[] chosen = Chosen(books);
			StringBuilder sb = new StringBuilder();
			int found = 0, max = Preferences.Instance.MaxSearchResults;
			foreach (ModuleEntry e in com.Entries)
				if (e.Book > -1 && chosen[e.Book] && Matches(e.Text, words, type) && found++ < max)
					sb.Append("<p><b>" + Module.Link("autotabcom", com.TLA, "", e.Book, e.Chapter, Math.Max(e.Verse, 0), Module.VerseName(e.Book, e.Chapter, Math.Max(e.Verse, 0), e.VerseTo)) + "</b> " + Module.Encode(e.Title) + "<br>" + Mark(e.Text.Trim(), words) + "</p>");
			return ResultPage(text, com.Name, "notes", found, max, sb.ToString());
		}

		private static bool[] Chosen(string[] books)
		{
			bool[] chosen = new bool[66];
			for (int i = 0; i < 66; i++)
				chosen[i] = books == null || Array.IndexOf(books, (i + 1).ToString()) > -1;
			return chosen;
		}

		/// <summary>
		/// One pattern per word (whole words, any case), or one for the exact phrase.
		/// </summary>
		private static Regex[] Patterns(QueryType type, string text)
		{
			string[] words = text.Trim().Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (type == QueryType.ExactPhrase)
				words = new string[] { string.Join(" ", words) };
			List<Regex> list = new List<Regex>();
			foreach (string w in words)
				list.Add(new Regex(@"\b" + Regex.Escape(w).Replace(@"\ ", @"\W+") + @"\b", RegexOptions.IgnoreCase));
			return list.ToArray();
		}

		private static bool Matches(string text, Regex[] words, QueryType type)
		{
			int hits = 0;
			foreach (Regex r in words)
				if (r.IsMatch(text))
					hits++;
			return type == QueryType.AnyWord ? hits > 0 : hits == words.Length && hits > 0;
		}

		/// <summary>
		/// The text with the matched words in the SearchResult style.
		/// </summary>
		private static string Mark(string text, Regex[] words)
		{
			string html = Module.Encode(text);
			foreach (Regex r in words)
				html = r.Replace(html, "<span class=\"SearchResult\">$0</span>");
			return html;
		}

		private static string ResultPage(string text, string module, string what, int found, int max, string results)
		{
			string head = found == 0 ? string.Format("No {0} were found for \"{1}\" in {2}.", what, text, module)
				: found > max ? string.Format("The first {0} {1} found for \"{2}\" in {3} (the most set in Options).", max, what, text, module)
				: string.Format("{0} {1} found for \"{2}\" in {3}.", found, what, text, module);
			return GeneralTools.HtmlHeader() + "<a name=\"00\"></a><table class=\"Header\" width=\"100%\"><tr><td>" + Module.Encode(head) + "</td></tr></table>" + results + "</body></html>";
		}

		#endregion

		#region References

		/// <summary>
		/// The topics of the reference works whose names start with the text, as a list whose
		/// items have a Topic column.
		/// </summary>
		public IList ReferenceWords(string partialText)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Topic");
			List<string> topics = new List<string>();
			foreach (Reference r in ReferenceCollection.Instance)
				if (r.RefType == Reference.ReferenceType.Dictionary)
					foreach (ModuleEntry e in r.Entries)
						if (e.ID.StartsWith(partialText.Trim(), StringComparison.OrdinalIgnoreCase) && !topics.Contains(e.ID))
							topics.Add(e.ID);
			topics.Sort(StringComparer.OrdinalIgnoreCase);
			foreach (string topic in topics)
				table.Rows.Add(topic);
			return table.DefaultView;
		}

		/// <summary>
		/// One "&lt;topic&gt; - &lt;work name&gt;" line per reference work that holds the topic.
		/// </summary>
		public IList ReferenceAuthors(string topic)
		{
			ArrayList list = new ArrayList();
			foreach (Reference r in ReferenceCollection.Instance)
				if (r.RefType == Reference.ReferenceType.Dictionary && r.Find(topic) != null)
					list.Add(r.Find(topic).ID + " - " + r.Name);
			return list;
		}

		#endregion

		#region Strong's

		/// <summary>
		/// The Strong's entries of a language whose number starts with the text, or whose word or
		/// definition holds it; each links "tgreek|N" or "thebrew|N".
		/// </summary>
		public string SearchStrongs(string text, AncientLanguage language)
		{
			Reference strongs = ReferenceCollection.Instance.Strongs;
			if (strongs == null)
				return Module.Page("Strong's Numbers", "<p>Strong's Numbers (strong.bib) is not installed.</p>");
			string letter = language == AncientLanguage.OT ? "H" : "G";
			text = text.Trim();
			StringBuilder sb = new StringBuilder();
			foreach (ModuleEntry e in strongs.Entries)
			{
				bool hit = GeneralTools.IsNumeric(text) ? e.ID.StartsWith(letter + text) : e.ID.StartsWith(letter) &&
					(e.Title + " " + e.Text).IndexOf(text, StringComparison.OrdinalIgnoreCase) > -1;
				if (hit)
					sb.Append("<p><a href=\"t" + (letter == "H" ? "hebrew" : "greek") + "|" + e.ID.Substring(1) + "\">" + e.ID + "</a> " + Module.Encode(e.Title) + "<br>" + Module.Encode(e.Text.Trim()) + "</p>");
			}
			if (sb.Length == 0)
				sb.Append("<p>No Strong's entries match \"" + Module.Encode(text) + "\".</p>");
			return Module.Page("Strong's Numbers: " + text, sb.ToString());
		}

		/// <summary>
		/// One Strong's entry.
		/// </summary>
		public string SingleStrongHtml(AncientLanguage language, int number)
		{
			return SingleStrong(language, number, false);
		}

		/// <summary>
		/// One Strong's entry and the verses of the installed Bibles whose words carry it.
		/// </summary>
		public string SingleStrongHtmlComprehensive(AncientLanguage language, int number)
		{
			return SingleStrong(language, number, true);
		}

		private static string SingleStrong(AncientLanguage language, int number, bool verses)
		{
			string id = (language == AncientLanguage.OT ? "H" : "G") + number;
			Reference strongs = ReferenceCollection.Instance.Strongs;
			ModuleEntry entry = strongs == null ? null : strongs.Find(id);
			if (entry == null)
				return Module.Page("Strong's Numbers", "<p>" + id + " was not found.</p>");
			StringBuilder sb = new StringBuilder(strongs.EntryHtml(entry));
			if (verses)
			{
				sb.Append("<p><b>Verses that use " + id + ":</b></p>");
				foreach (Bible bible in BibleCollection.Instance)
					foreach (Book book in bible.Books)
						foreach (Chapter chapter in book.Chapters)
							foreach (Verse v in chapter.Verses)
							{
								string words = "";
								foreach (string[] part in v.Parts)
									if (part[1] == id)
										words += (words == "" ? "" : ", ") + part[0].Trim();
								if (words != "")
									sb.Append("<p>" + Module.Link("bible", "", "", book.BookID, chapter.ChapterID, v.Number - 1, bible.BookNames[book.BookID] + " " + (chapter.ChapterID + 1) + ":" + v.Number) + " (" + bible.BibleNameShort + ") <b>" + Module.Encode(words) + "</b>: " + Module.Encode(v.Text) + "</p>");
							}
			}
			return Module.Page("Strong's Numbers: " + id, sb.ToString());
		}

		#endregion

		#region Daily readings

		/// <summary>
		/// The 1-based book and chapter of the Morning and Evening reading (MornEve.bix, "SME") for
		/// that date: the morning reading before noon, the evening one after; 0 and 0 when there is none.
		/// </summary>
		public void MornEvenBookChapter(DateTime when, out int book, out int chapter)
		{
			book = 0;
			chapter = 0;
			foreach (Commentary com in CommentaryCollection.Instance)
				if (com.TLA == "SME")
					foreach (ModuleEntry e in com.Entries)
						if (e.Date == when.ToString("MM-dd") && e.Evening == (when.Hour >= 12))
						{
							book = e.Book + 1;
							chapter = e.Chapter + 1;
							return;
						}
		}

		#endregion
	}
}
