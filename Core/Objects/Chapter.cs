using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Core.Common;

namespace Core.Objects
{
	/// <summary>
	/// One verse: its 1-based number, its plain text and the runs of that text, each with the
	/// Strong's number ("H430", "G26" or "") it is tagged with.
	/// </summary>
	internal class Verse
	{
		internal int Number;
		internal string Text = "";
		internal List<string[]> Parts = new List<string[]>();
		internal bool HasStrongs;
	}

	/// <summary>
	/// One chapter of a Bible book: renders the chapter page for the main pane and keeps the
	/// user's highlights of it.
	/// </summary>
	public class Chapter
	{
		#region Fields

		private Book book;
		private int chapterID;
		private List<Verse> verses = new List<Verse>();
		private string cacheKey = "";
		private string cacheHtml;

		#endregion

		#region Constructor

		internal Chapter(Book book, int chapterID)
		{
			this.book = book;
			this.chapterID = chapterID;
		}

		/// <summary>
		/// Reads the &lt;v n=".."&gt; elements of a &lt;chapter&gt;; whitespace runs become one space.
		/// </summary>
		internal void Load(XmlElement chapter)
		{
			foreach (XmlElement v in chapter.GetElementsByTagName("v"))
			{
				Verse verse = new Verse();
				verse.Number = int.Parse(v.GetAttribute("n"));
				foreach (XmlNode n in v.ChildNodes)
				{
					XmlElement w = n as XmlElement;
					string strong = w == null ? "" : w.GetAttribute("s");
					verse.Parts.Add(new string[] { Regex.Replace(n.InnerText, @"\s+", " "), strong });
					verse.HasStrongs |= strong != "";
				}
				foreach (string[] part in verse.Parts)
					verse.Text += part[0];
				// Trim the runs at both ends so Text and the joined runs stay equal.
				verse.Parts[0][0] = verse.Parts[0][0].TrimStart();
				verse.Parts[verse.Parts.Count - 1][0] = verse.Parts[verse.Parts.Count - 1][0].TrimEnd();
				verse.Text = verse.Text.Trim();
				this.verses.Add(verse);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// 0-based chapter index.
		/// </summary>
		public int ChapterID
		{
			get { return this.chapterID; }
		}

		internal List<Verse> Verses
		{
			get { return this.verses; }
		}

		internal Verse FindVerse(int number)
		{
			return this.verses.Find(delegate(Verse v) { return v.Number == number; });
		}

		#endregion

		#region Chapter page

		/// <summary>
		/// The chapter page for the main pane: verse anchors "1".."n", the layout of
		/// Preferences.ChapterDisplayType, Strong's links on tagged words, the user's highlights, the
		/// commentary and reference links of each verse when ShowReferenceLinksUnderVerses is on, the
		/// chapter note and, in compare mode, the two chosen Bibles side by side. Kept until Clear()
		/// or a change of the compare or display choices.
		/// </summary>
		public string GetChapterHTML()
		{
			Preferences p = Preferences.Instance;
			string key = string.Join("|", new object[] { p.BibleCompareModeON, p.BibleCompareMainBibleID, p.BibleCompareMainToBibleID, p.ChapterDisplayType, p.ShowReferenceLinksUnderVerses, p.RefLinkDisplayType });
			if (this.cacheHtml != null && key == this.cacheKey)
				return this.cacheHtml;

			int b = this.book.BookID;
			bool links = p.ShowReferenceLinksUnderVerses;
			bool nextTo = links && p.RefLinkDisplayType == ReferenceLinkDisplayType.NextToVerse;
			string title = this.book.Name + " " + (this.chapterID + 1);
			StringBuilder sb = new StringBuilder();

			string note = GeneralTools.GetANote(b, this.chapterID);
			sb.Append(note.IndexOf("GREYBOX") > 0 ? note : "<div class=\"Note\" style=\"background-color:#E8E8E8;border:1px solid #A0A0A0;padding:4px\">" + note + "</div>");

			if (p.BibleCompareModeON)
			{
				Bible first = BibleCollection.Instance[p.BibleCompareMainBibleID];
				Bible second = BibleCollection.Instance[p.BibleCompareMainToBibleID];
				title += " (" + first.BibleNameShort + " / " + second.BibleNameShort + ")";
				sb.Append("<table class=\"MainVerse\" width=\"100%\"><tr><th></th><th width=\"50%\">" + Module.Encode(first.BibleNameLong) + "</th><th width=\"50%\">" + Module.Encode(second.BibleNameLong) + "</th></tr>");
				for (int n = 1; first.GetVerse(b, this.chapterID, n - 1) != null || second.GetVerse(b, this.chapterID, n - 1) != null; n++)
				{
					sb.Append("<tr><td class=\"VerseNum\" valign=\"top\"><a name=\"" + n + "\"></a>" + n + "</td>");
					foreach (Bible bible in new Bible[] { first, second })
					{
						Verse v = bible.GetVerse(b, this.chapterID, n - 1);
						sb.Append("<td valign=\"top\">" + (v == null ? "" : VerseHtml(v, Highlights.Get(bible.BibleNameShort, b, this.chapterID))));
						if (links && v != null && bible == first)
							sb.Append("<br><span class=\"RefLinks\">" + RefLinks(v) + "</span>");
						sb.Append("</td>");
					}
					sb.Append("</tr>");
				}
				sb.Append("</table>");
			}
			else
			{
				List<object[]> marks = Highlights.Get(this.book.Bible.BibleNameShort, b, this.chapterID);
				switch (p.ChapterDisplayType)
				{
					case ChapterDisplayType.ParaSimple:
					case ChapterDisplayType.ParaComplex:
						sb.Append("<p class=\"MainVerse\">");
						foreach (Verse v in this.verses)
						{
							sb.Append("<a name=\"" + v.Number + "\"></a>");
							if (p.ChapterDisplayType == ChapterDisplayType.ParaComplex)
								sb.Append("<sup class=\"VerseNum\">" + v.Number + "</sup>");
							sb.Append(VerseHtml(v, marks) + " ");
							if (links)
								sb.Append("<span class=\"RefLinks\">[" + RefLinks(v) + "]</span> ");
						}
						sb.Append("</p>");
						break;
					case ChapterDisplayType.TwoCol:
						int half = (this.verses.Count + 1) / 2;
						sb.Append("<table class=\"MainVerse\" width=\"100%\"><tr>");
						for (int col = 0; col < 2; col++)
						{
							sb.Append("<td width=\"50%\" valign=\"top\">");
							for (int i = col * half; i < Math.Min(this.verses.Count, (col + 1) * half); i++)
							{
								Verse v = this.verses[i];
								sb.Append("<a name=\"" + v.Number + "\"></a><span class=\"VerseNum\">" + v.Number + "</span> " + VerseHtml(v, marks));
								sb.Append((links ? "<br><span class=\"RefLinks\">" + RefLinks(v) + "</span>" : "") + "<br>");
							}
							sb.Append("</td>");
						}
						sb.Append("</tr></table>");
						break;
					default:
						sb.Append("<table class=\"MainVerse\" width=\"100%\">");
						foreach (Verse v in this.verses)
						{
							sb.Append("<tr><td class=\"VerseNum\" valign=\"top\"><a name=\"" + v.Number + "\"></a>" + v.Number + "</td><td valign=\"top\">" + VerseHtml(v, marks));
							if (links && !nextTo)
								sb.Append("<br><span class=\"RefLinks\">" + RefLinks(v) + "</span>");
							sb.Append("</td>" + (nextTo ? "<td class=\"RefLinks\" valign=\"top\">" + RefLinks(v) + "</td>" : "") + "</tr>");
						}
						sb.Append("</table>");
						break;
				}
			}
			this.cacheKey = key;
			this.cacheHtml = Module.Page(title, sb.ToString());
			return this.cacheHtml;
		}

		/// <summary>
		/// The verse text with Strong's links on tagged words and the highlights of that verse.
		/// </summary>
		private string VerseHtml(Verse v, List<object[]> marks)
		{
			int[] colour = new int[v.Text.Length];
			for (int i = 0; i < colour.Length; i++)
				colour[i] = -1;
			foreach (object[] mark in marks)
			{
				int start = (int)mark[0] == v.Number ? v.Text.IndexOf((string)mark[1], StringComparison.Ordinal) : -1;
				for (int i = start; start > -1 && i < start + ((string)mark[1]).Length; i++)
					colour[i] = (int)mark[2];
			}
			bool strongs = ReferenceCollection.Instance.IsInstalled("STR");
			StringBuilder sb = new StringBuilder();
			int pos = 0;
			foreach (string[] part in v.Parts)
			{
				int end = pos + part[0].Length;
				while (pos < end)
				{
					int run = pos;
					while (run < end && colour[run] == colour[pos])
						run++;
					string text = v.Text.Substring(pos, run - pos);
					string html = strongs && part[1] != "" ? Module.Link("reference", "STR", part[1].Substring(1), this.book.BookID, this.chapterID, v.Number - 1, text) : Module.Encode(text);
					if (colour[pos] > -1)
						html = "<span class=\"Highlight" + colour[pos] + "\" style=\"background-color:" + Highlights.Colours[colour[pos]] + "\">" + html + "</span>";
					sb.Append(html);
					pos = run;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The links of a verse: each commentary with a note on it (a chapter-wide note under the
		/// first verse), each reference entry that cites it, and Strong's for a tagged verse.
		/// </summary>
		private string RefLinks(Verse v)
		{
			int b = this.book.BookID, c = this.chapterID, n = v.Number - 1;
			List<string> links = new List<string>();
			foreach (Commentary com in CommentaryCollection.Instance)
				if (com.Entries.Exists(delegate(ModuleEntry e) { return e.Covers(b, c, n) && (e.Verse > -1 || n == 0); }))
					links.Add(Module.Link("autotabcom", com.TLA, "", b, c, n, com.TLA));
			foreach (Reference r in ReferenceCollection.Instance)
			{
				if (r.RefType == Reference.ReferenceType.Strongs)
				{
					if (v.HasStrongs)
						links.Add(Module.Link("reference", r.TLA, "", b, c, n, "Strong's"));
				}
				else
					foreach (ModuleEntry e in r.Entries)
						if (e.Cites(b, c, n))
							links.Add(Module.Link("reference", r.TLA, e.ID, b, c, n, r.TLA + ": " + e.ID));
			}
			return string.Join(" ", links.ToArray());
		}

		#endregion

		#region Cache and highlights

		/// <summary>
		/// Drops the cached page so the next GetChapterHTML renders it again.
		/// </summary>
		public void Clear()
		{
			this.cacheHtml = null;
		}

		/// <summary>
		/// Finds the selected text (plain text copied from the page) in the chapter's verses and
		/// keeps it as a highlight of colour 0-9 in the user's files. A selection over several verses
		/// is matched line by line; a leading verse number on a line is ignored.
		/// </summary>
		public void SetHighlight(string text, int colorId)
		{
			int start = 0;
			foreach (string raw in text.Replace("\r", "").Split('\n'))
			{
				string line = Regex.Replace(raw, @"\s+", " ").Trim();
				if (Regex.IsMatch(line, @"^\d*$"))
					continue;
				string unnumbered = Regex.Replace(line, @"^\d+ ", "");
				for (int i = start; i < this.verses.Count; i++)
				{
					string found = this.verses[i].Text.Contains(line) ? line : this.verses[i].Text.Contains(unnumbered) ? unnumbered : null;
					if (found != null)
					{
						Highlights.Add(this.book.Bible.BibleNameShort, this.book.BookID, this.chapterID, this.verses[i].Number, found, colorId);
						start = i + 1;
						break;
					}
				}
			}
			Clear();
		}

		/// <summary>
		/// Removes all of the user's highlights from this chapter.
		/// </summary>
		public void ClearHighlight()
		{
			Highlights.Remove(this.book.Bible.BibleNameShort, this.book.BookID, this.chapterID);
			Clear();
		}

		#endregion
	}
}
