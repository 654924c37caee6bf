using System.Collections.Generic;
using System.Text;
using System.Xml;
using Core.Common;

namespace Core.Objects
{
	/// <summary>
	/// One installed Bible, read from its module file in bibles/:
	/// &lt;bible short="KJV" long="King James Version" language="English"&gt;&lt;description/&gt;
	/// &lt;book n="1"&gt;&lt;chapter n="1"&gt;&lt;v n="1"&gt;text, words tagged &lt;w s="H430"&gt;God&lt;/w&gt;&lt;/v&gt;...
	/// </summary>
	public class Bible
	{
		#region Fields

		private string bibleNameShort;
		private string bibleNameLong;
		private string language;
		private int bibleID;
		private List<Book> books = new List<Book>();
		private string[] bookNames;

		#endregion

		#region Constructor

		internal Bible(XmlDocument doc, int id)
		{
			XmlElement root = doc.DocumentElement;
			this.bibleID = id;
			this.bibleNameShort = root.GetAttribute("short");
			this.bibleNameLong = root.GetAttribute("long");
			this.language = root.GetAttribute("language") == "" ? "English" : root.GetAttribute("language");
			this.bookNames = Config.LongBookNames(this.language);
			for (int i = 0; i < 66; i++)
				this.books.Add(new Book(this, i, this.bookNames[i]));
			foreach (XmlElement b in root.GetElementsByTagName("book"))
			{
				Book book = this.books[int.Parse(b.GetAttribute("n")) - 1];
				foreach (XmlElement c in b.GetElementsByTagName("chapter"))
				{
					// Chapters missing from the module are left empty so numbering stays aligned.
					int n = int.Parse(c.GetAttribute("n"));
					while (book.Chapters.Count < n)
						book.Chapters.Add(new Chapter(book, book.Chapters.Count));
					book.Chapters[n - 1].Load(c);
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Short name (e.g. "KJV"): the Bible tab caption and key.
		/// </summary>
		public string BibleNameShort
		{
			get { return this.bibleNameShort; }
		}

		/// <summary>
		/// Full name (e.g. "King James Version").
		/// </summary>
		public string BibleNameLong
		{
			get { return this.bibleNameLong; }
		}

		/// <summary>
		/// The Bible's index in BibleCollection.
		/// </summary>
		public int BibleID
		{
			get { return this.bibleID; }
		}

		/// <summary>
		/// Language of the text, the key of Config.LongBookNames.
		/// </summary>
		public string Language
		{
			get { return this.language; }
		}

		/// <summary>
		/// The 66 books in canonical order (0 = Genesis).
		/// </summary>
		public List<Book> Books
		{
			get { return this.books; }
		}

		/// <summary>
		/// The 66 book names in this Bible's language.
		/// </summary>
		public string[] BookNames
		{
			get { return this.bookNames; }
		}

		#endregion

		#region Verses

		/// <summary>
		/// The verse, or null when this Bible lacks it (0-based numbers).
		/// </summary>
		internal Verse GetVerse(int book, int chapter, int verse)
		{
			if (book < 0 || book >= 66 || chapter < 0 || chapter >= this.books[book].Chapters.Count)
				return null;
			return this.books[book].Chapters[chapter].FindVerse(verse + 1);
		}

		/// <summary>
		/// True when the verse exists in this Bible (all numbers 1-based).
		/// </summary>
		public bool VerseExists(int book, int chapter, int verse)
		{
			return GetVerse(book - 1, chapter - 1, verse - 1) != null;
		}

		/// <summary>
		/// The verses from one reference to another inclusive, across chapters and books (1-based):
		/// Complex gives one verse per line with its reference, ParaSimple a paragraph without numbers,
		/// ParaComplex a paragraph with verse numbers; as HTML or plain text.
		/// </summary>
		public string GetVerseRange(int fromBook, int fromChapter, int fromVerse, int toBook, int toChapter, int toVerse, ChapterDisplayType format, bool html)
		{
			StringBuilder sb = new StringBuilder();
			int lastChapter = -1;
			for (int b = fromBook - 1; b <= toBook - 1 && b < 66; b++)
			{
				List<Chapter> chapters = this.books[b].Chapters;
				for (int c = (b == fromBook - 1 ? fromChapter - 1 : 0); c < chapters.Count && (b < toBook - 1 || c <= toChapter - 1); c++)
				{
					foreach (Verse v in chapters[c].Verses)
					{
						if ((b == fromBook - 1 && c == fromChapter - 1 && v.Number < fromVerse) || (b == toBook - 1 && c == toChapter - 1 && v.Number > toVerse))
							continue;
						string text = html ? Module.Encode(v.Text) : v.Text;
						string number = (b * 1000 + c == lastChapter) ? v.Number.ToString() : (c + 1) + ":" + v.Number;
						lastChapter = b * 1000 + c;
						switch (format)
						{
							case ChapterDisplayType.ParaSimple:
								sb.Append(text + " ");
								break;
							case ChapterDisplayType.ParaComplex:
								sb.Append(html ? "<sup>" + number + "</sup>" + text + " " : number + " " + text + " ");
								break;
							default:
								string name = this.bookNames[b] + " " + (c + 1) + ":" + v.Number;
								sb.Append(html ? "<b>" + Module.Encode(name) + "</b> " + text + "<br>\r\n" : name + " " + text + "\r\n");
								break;
						}
					}
				}
			}
			string range = string.Format("({0} {1}:{2} - {3} {4}:{5} {6})", this.bookNames[fromBook - 1], fromChapter, fromVerse, this.bookNames[toBook - 1], toChapter, toVerse, this.bibleNameShort);
			if (format == ChapterDisplayType.ParaSimple || format == ChapterDisplayType.ParaComplex)
				return html ? "<p>" + sb.ToString().Trim() + " " + Module.Encode(range) + "</p>" : sb.ToString().Trim() + " " + range;
			return sb.ToString();
		}

		#endregion
	}
}
