// STAND-IN: this project stands in for a web-browser engine, which Mono does not have (its
// WebBrowser paints nothing). It is not a browser: it reads a page's HTML into plain text with
// simple styles, its links and its named anchors, and HtmlView shows that text. CSS, images and
// scripts are ignored; the pages keep their HTML and CSS for a real browser.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;

namespace HtmlEngine
{
	#region TextStyle

	/// <summary>The look of a run of text.</summary>
	internal sealed class TextStyle
	{
		public bool Bold, Italic, Underline;
		public float Scale = 1f;
		public Color Fore = Color.Empty;
		public Color Back = Color.Empty;
		public int Link = -1;
		public string Tag = "";

		public TextStyle Copy(string tag)
		{
			TextStyle s = (TextStyle)MemberwiseClone();
			s.Tag = tag;
			return s;
		}

		public bool SameLook(TextStyle o)
		{
			return Bold == o.Bold && Italic == o.Italic && Underline == o.Underline && Scale == o.Scale
				&& Fore == o.Fore && Back == o.Back && Link == o.Link;
		}
	}

	#endregion

	#region HtmlLink

	/// <summary>A link of the page: its href, its text and where the text lies in the page text.</summary>
	public sealed class HtmlLink
	{
		internal int start, length;
		internal string href;
		internal string text = "";

		/// <summary>The href as written in the page.</summary>
		public string Href { get { return href; } }
		/// <summary>The text of the link.</summary>
		public string Text { get { return text; } }
	}

	#endregion

	#region HtmlDocument

	/// <summary>A page read into text runs, links and anchors.</summary>
	internal sealed class HtmlDocument
	{
		internal struct Run
		{
			public int Start, Length;
			public TextStyle Style;
		}

		public readonly StringBuilder Text = new StringBuilder();
		public readonly List<Run> Runs = new List<Run>();
		public readonly List<HtmlLink> Links = new List<HtmlLink>();
		public readonly Dictionary<string, int> Anchors = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		public string Stylesheet;

		private readonly List<TextStyle> stack = new List<TextStyle>();
		private bool space = true;

		private static readonly string[] Breaks = { "br", "div", "tr", "li", "dd", "dt", "ul", "ol", "center", "caption" };
		private static readonly string[] Paragraphs = { "p", "h1", "h2", "h3", "h4", "h5", "h6", "table", "hr", "blockquote" };
		private static readonly string[] Hidden = { "head", "style", "script", "title" };
		private static readonly string[] Empty = { "br", "hr", "img", "link", "meta", "input", "col", "base" };

		#region Parse

		/// <summary>Reads the HTML of a page.</summary>
		public HtmlDocument(string html)
		{
			html = html ?? "";
			stack.Add(new TextStyle());
			int i = 0;
			while (i < html.Length)
			{
				int lt = html.IndexOf('<', i);
				if (lt < 0) lt = html.Length;
				if (lt > i) AddText(WebUtility.HtmlDecode(html.Substring(i, lt - i)));
				if (lt >= html.Length) break;
				if (string.CompareOrdinal(html, lt, "<!--", 0, 4) == 0)
				{
					int end = html.IndexOf("-->", lt + 4, StringComparison.Ordinal);
					i = end < 0 ? html.Length : end + 3;
					continue;
				}
				int gt = TagEnd(html, lt);
				string tag = html.Substring(lt + 1, gt - lt - 1);
				Tag(tag);
				i = gt + 1;
				string name = TagName(tag);
				if (!tag.StartsWith("/") && Array.IndexOf(Hidden, name) >= 0)
				{
					// Skip everything up to the closing tag, noting the head's stylesheet link.
					int close = html.IndexOf("</" + name, i, StringComparison.OrdinalIgnoreCase);
					if (close < 0) close = html.Length;
					if (name == "head")
					{
						int link = html.IndexOf("<link", i, close - i, StringComparison.OrdinalIgnoreCase);
						if (link >= 0) Tag(html.Substring(link + 1, TagEnd(html, link) - link - 1));
					}
					i = close;
				}
			}
			while (Text.Length > 0 && char.IsWhiteSpace(Text[Text.Length - 1])) Text.Length--;
			for (int r = Runs.Count - 1; r >= 0 && Runs[r].Start + Runs[r].Length > Text.Length; r--)
			{
				Run run = Runs[r];
				run.Length = Math.Max(0, Text.Length - run.Start);
				Runs[r] = run;
			}
			foreach (HtmlLink l in Links)
			{
				l.length = Math.Max(0, Math.Min(l.length, Text.Length - l.start));
				l.text = Text.ToString(l.start, l.length).Trim();
			}
		}

		private static int TagEnd(string html, int lt)
		{
			char quote = '\0';
			for (int j = lt + 1; j < html.Length; j++)
			{
				char c = html[j];
				if (quote != '\0') { if (c == quote) quote = '\0'; }
				else if (c == '"' || c == '\'') quote = c;
				else if (c == '>') return j;
			}
			return html.Length - 1;
		}

		private static string TagName(string tag)
		{
			int j = 0;
			if (tag.StartsWith("/")) j = 1;
			int k = j;
			while (k < tag.Length && (char.IsLetterOrDigit(tag[k]) || tag[k] == '!')) k++;
			return tag.Substring(j, k - j).ToLowerInvariant();
		}

		private static string Attribute(string tag, string name)
		{
			int i = 0;
			while ((i = tag.IndexOf(name, i, StringComparison.OrdinalIgnoreCase)) >= 0)
			{
				bool start = i > 0 && char.IsWhiteSpace(tag[i - 1]);
				int j = i + name.Length;
				while (j < tag.Length && tag[j] == ' ') j++;
				if (start && j < tag.Length && tag[j] == '=')
				{
					j++;
					while (j < tag.Length && tag[j] == ' ') j++;
					if (j >= tag.Length) return "";
					char q = tag[j];
					if (q == '"' || q == '\'')
					{
						int e = tag.IndexOf(q, j + 1);
						return WebUtility.HtmlDecode(e < 0 ? tag.Substring(j + 1) : tag.Substring(j + 1, e - j - 1));
					}
					int k = j;
					while (k < tag.Length && !char.IsWhiteSpace(tag[k]) && tag[k] != '>') k++;
					return WebUtility.HtmlDecode(tag.Substring(j, k - j));
				}
				i = j;
			}
			return null;
		}

		private void Tag(string tag)
		{
			string name = TagName(tag);
			if (name.Length == 0 || name[0] == '!') return;
			bool close = tag.StartsWith("/");
			if (Array.IndexOf(Paragraphs, name) >= 0) Paragraph();
			else if (Array.IndexOf(Breaks, name) >= 0) { if (name == "br") NewLine(true); else NewLine(false); }
			else if ((name == "td" || name == "th") && !close && !space) Append("\t", Top);
			if (close)
			{
				for (int j = stack.Count - 1; j > 0; j--)
				{
					if (stack[j].Tag != name) continue;
					if (name == "a" && stack[j].Link >= 0)
					{
						HtmlLink l = Links[stack[j].Link];
						l.length = Text.Length - l.start;
					}
					stack.RemoveRange(j, stack.Count - j);
					break;
				}
				return;
			}
			if (name != "link" && (Array.IndexOf(Empty, name) >= 0 || tag.EndsWith("/"))) return;
			TextStyle s = Top.Copy(name);
			switch (name)
			{
				case "b": case "strong": case "th": s.Bold = true; break;
				case "i": case "em": case "cite": s.Italic = true; break;
				case "u": s.Underline = true; break;
				case "h1": s.Bold = true; s.Scale = 1.6f; break;
				case "h2": s.Bold = true; s.Scale = 1.4f; break;
				case "h3": s.Bold = true; s.Scale = 1.2f; break;
				case "h4": case "h5": case "h6": s.Bold = true; break;
				// Sup and sub are only shrunk here; a browser also raises or lowers them from the
				// line.
				case "small": case "sup": case "sub": s.Scale *= 0.8f; break;
				case "link":
					if ((Attribute(tag, "rel") ?? "").ToLowerInvariant() == "stylesheet" && Stylesheet == null) Stylesheet = Attribute(tag, "href");
					return;
				case "a":
					string anchor = Attribute(tag, "name") ?? Attribute(tag, "id");
					if (anchor != null && !Anchors.ContainsKey(anchor)) Anchors[anchor] = Text.Length;
					string href = Attribute(tag, "href");
					if (href != null)
					{
						Links.Add(new HtmlLink { href = href, start = Text.Length });
						s.Link = Links.Count - 1;
						s.Underline = true;
					}
					break;
			}
			string color = Attribute(tag, "color");
			if (color != null) s.Fore = ToColor(color, s.Fore);
			string bg = Attribute(tag, "bgcolor");
			// A bgcolor on table or body is dropped here, while a browser fills the table or the
			// page with it.
			if (bg != null && name != "table" && name != "body") s.Back = ToColor(bg, s.Back);
			string style = Attribute(tag, "style");
			if (style != null)
			{
				// Of an inline style only color, background-color, background, font-weight and
				// font-style take effect here; a browser applies the other declarations too, such
				// as font-size.
				foreach (string decl in style.Split(';'))
				{
					string[] kv = decl.Split(new[] { ':' }, 2);
					if (kv.Length < 2) continue;
					string key = kv[0].Trim().ToLowerInvariant(), value = kv[1].Trim();
					if (key == "color") s.Fore = ToColor(value, s.Fore);
					else if (key == "background-color" || key == "background") s.Back = ToColor(value, s.Back);
					else if (key == "font-weight") s.Bold = value.StartsWith("bold");
					else if (key == "font-style") s.Italic = value == "italic";
				}
			}
			string id = Attribute(tag, "id");
			if (name != "a" && id != null && !Anchors.ContainsKey(id)) Anchors[id] = Text.Length;
			stack.Add(s);
		}

		private static Color ToColor(string value, Color fallback)
		{
			try { return ColorTranslator.FromHtml(value.Split(' ')[0]); }
			catch { return fallback; }
		}

		#endregion

		#region Text

		private TextStyle Top
		{
			get { return stack[stack.Count - 1]; }
		}

		private void AddText(string s)
		{
			StringBuilder b = new StringBuilder(s.Length);
			foreach (char c in s)
			{
				if (char.IsWhiteSpace(c) && c != '\u00a0')
				{
					if (!space) b.Append(' ');
					space = true;
				}
				else
				{
					b.Append(c);
					space = false;
				}
			}
			if (b.Length > 0) Append(b.ToString(), Top);
		}

		private void Append(string s, TextStyle style)
		{
			int n = Runs.Count;
			if (n > 0 && Runs[n - 1].Style.SameLook(style) && Runs[n - 1].Start + Runs[n - 1].Length == Text.Length)
			{
				Run r = Runs[n - 1];
				r.Length += s.Length;
				Runs[n - 1] = r;
			}
			else
			{
				Runs.Add(new Run { Start = Text.Length, Length = s.Length, Style = style });
			}
			Text.Append(s);
			if (s == "\t") space = true;
		}

		private void NewLine(bool always)
		{
			if (!always && (Text.Length == 0 || Text[Text.Length - 1] == '\n')) return;
			TrimSpace();
			Append("\n", stack[0]);
			space = true;
		}

		private void Paragraph()
		{
			if (Text.Length == 0) return;
			NewLine(false);
			if (Text.Length < 2 || Text[Text.Length - 2] != '\n') NewLine(true);
		}

		private void TrimSpace()
		{
			int n = Runs.Count;
			if (n == 0 || Text.Length == 0 || Text[Text.Length - 1] != ' ') return;
			Run r = Runs[n - 1];
			if (r.Start + r.Length != Text.Length || r.Style.Link >= 0) return;
			Text.Length--;
			r.Length--;
			if (r.Length == 0) Runs.RemoveAt(n - 1); else Runs[n - 1] = r;
		}

		#endregion

		#region Selection as HTML

		/// <summary>The HTML of the text between two offsets, with its bold, italic and links.</summary>
		public string ToHtml(int start, int end)
		{
			StringBuilder b = new StringBuilder();
			foreach (Run r in Runs)
			{
				int s = Math.Max(start, r.Start), e = Math.Min(end, r.Start + r.Length);
				if (e <= s) continue;
				string t = WebUtility.HtmlEncode(Text.ToString(s, e - s)).Replace("\n", "<br>\r\n").Replace("\t", "&nbsp;&nbsp;");
				if (r.Style.Bold) t = "<b>" + t + "</b>";
				if (r.Style.Italic) t = "<i>" + t + "</i>";
				if (r.Style.Back != Color.Empty) t = "<span style=\"background-color:" + ColorTranslator.ToHtml(r.Style.Back) + "\">" + t + "</span>";
				if (r.Style.Link >= 0) t = "<a href=\"" + WebUtility.HtmlEncode(Links[r.Style.Link].href) + "\">" + t + "</a>";
				b.Append(t);
			}
			return b.ToString();
		}

		#endregion
	}

	#endregion
}
