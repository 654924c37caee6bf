using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Core.Common;
using ICSharpCode.SharpZipLib.Zip;

namespace Core.Objects
{
	/// <summary>
	/// One entry of a commentary or reference module: a chapter note, a daily reading, a dictionary
	/// topic or a Strong's number. Book, Chapter and Verse are 0-based, -1 for none.
	/// </summary>
	internal class ModuleEntry
	{
		internal string ID = "";
		internal string Title = "";
		internal int Book = -1;
		internal int Chapter = -1;
		internal int Verse = -1;
		internal int VerseTo = -1;
		internal string Date = "";
		internal bool Evening;
		internal XmlElement Body;
		internal string Text = "";
		/// <summary>The verses the entry's &lt;ref&gt; elements point to: book, chapter, verse, last verse (0-based).</summary>
		internal List<int[]> Refs = new List<int[]>();

		internal ModuleEntry(XmlElement body)
		{
			this.Body = body;
			this.Text = GeneralTools.PlainText(Module.Html(body, ""));
			foreach (XmlElement r in body.GetElementsByTagName("ref"))
			{
				int v = Module.Int(r, "v", 0) - 1;
				this.Refs.Add(new int[] { Module.Int(r, "b", 0) - 1, Module.Int(r, "c", 0) - 1, v, Module.Int(r, "to", v + 1) - 1 });
			}
		}

		/// <summary>
		/// True when the entry is about that verse (or, for a chapter-wide entry, that chapter).
		/// </summary>
		internal bool Covers(int book, int chapter, int verse)
		{
			return this.Book == book && this.Chapter == chapter &&
				(verse < 0 || this.Verse < 0 || (verse >= this.Verse && verse <= Math.Max(this.Verse, this.VerseTo)));
		}

		/// <summary>
		/// True when one of the entry's references points into that chapter (and verse, when verse > -1).
		/// </summary>
		internal bool Cites(int book, int chapter, int verse)
		{
			foreach (int[] r in this.Refs)
				if (r[0] == book && r[1] == chapter && (verse < 0 || (verse >= r[2] && verse <= Math.Max(r[2], r[3]))))
					return true;
			return false;
		}
	}

	/// <summary>
	/// Reading of the plain XML module files and the bits of HTML every page shares.
	/// </summary>
	internal static class Module
	{
		#region Files

		/// <summary>
		/// The module files of a data folder next to the program, in file-name order.
		/// </summary>
		internal static string[] Files(string folder, params string[] patterns)
		{
			string path = Path.Combine(Config.ApplicationPath, folder);
			List<string> files = new List<string>();
			if (Directory.Exists(path))
				foreach (string pattern in patterns)
					files.AddRange(Directory.GetFiles(path, pattern));
			files.Sort(StringComparer.Ordinal);
			return files.ToArray();
		}

		/// <summary>
		/// Loads a module file; a .zip gives its first .bix or .bib file.
		/// </summary>
		internal static XmlDocument Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			if (path.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
			{
				using (ZipFile zip = new ZipFile(path))
					doc.Load(zip.GetInputStream(zip.Cast<ZipEntry>().First(e => Regex.IsMatch(e.Name, @"\.bi[xb]$", RegexOptions.IgnoreCase))));
			}
			else
				doc.Load(path);
			return doc;
		}

		internal static int Int(XmlElement e, string attribute, int fallback)
		{
			string s = e.GetAttribute(attribute);
			return s == "" ? fallback : int.Parse(s);
		}

		/// <summary>
		/// The text of a child element, or "" when there is none.
		/// </summary>
		internal static string Child(XmlElement e, string name)
		{
			XmlElement c = e[name];
			return c == null ? "" : c.InnerText.Trim();
		}

		#endregion

		#region HTML

		internal static string Encode(string text)
		{
			return HttpUtility.HtmlEncode(text);
		}

		/// <summary>
		/// A link HTMLTab decodes: &lt;a href="KIND|TLA|UniqueID|Book|Chapter|Verse"&gt;text&lt;/a&gt; (0-based, -1 for none).
		/// </summary>
		internal static string Link(string kind, string tla, string id, int book, int chapter, int verse, string text)
		{
			return string.Format("<a href=\"{0}|{1}|{2}|{3}|{4}|{5}\">{6}</a>", kind, tla, id, book, chapter, verse, Encode(text));
		}

		/// <summary>
		/// "John 3:16" or "John 3:16-18" from 0-based numbers, with the long book names.
		/// </summary>
		internal static string VerseName(int book, int chapter, int verse, int verseTo)
		{
			string s = Config.LongBookNames("English")[book] + " " + (chapter + 1) + ":" + (verse + 1);
			return verseTo > verse ? s + "-" + (verseTo + 1) : s;
		}

		/// <summary>
		/// Module text as HTML: &lt;ref b c v [to]&gt; become verse links of the given kind, other markup is kept.
		/// </summary>
		internal static string Html(XmlNode node, string kind)
		{
			StringBuilder sb = new StringBuilder();
			foreach (XmlNode n in node.ChildNodes)
			{
				XmlElement e = n as XmlElement;
				if (e == null)
					sb.Append(Encode(n.Value ?? ""));
				else if (e.Name == "ref")
				{
					int b = Int(e, "b", 0) - 1, c = Int(e, "c", 0) - 1, v = Int(e, "v", 0) - 1;
					string text = e.InnerText != "" ? e.InnerText : VerseName(b, c, v, Int(e, "to", 0) - 1);
					sb.Append(Link(kind, "", "", b, c, v, text));
				}
				else
					sb.Append("<" + e.Name + ">" + (e.HasChildNodes ? Html(e, kind) + "</" + e.Name + ">" : ""));
			}
			return sb.ToString();
		}

		/// <summary>
		/// A whole page: the shared header with the stylesheet, a title bar, the body and the end tags.
		/// </summary>
		internal static string Page(string title, string body)
		{
			return GeneralTools.HtmlHeader() + "<table class=\"Header\" width=\"100%\"><tr><td>" + Encode(title) + "</td></tr></table>" + body + "</body></html>";
		}

		#endregion
	}
}
