using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;

namespace Core.UserControls.Popup
{
	/// <summary>
	/// The yellow popup that shows the verses a hovered link names. Creating it touches no data.
	/// </summary>
	public class ucPopup : UserControl
	{
		#region Fields

		private readonly Label label = new Label();

		#endregion

		#region Constructor

		/// <summary>Creates the (empty) popup with a fixed size.</summary>
		public ucPopup()
		{
			Size = new Size(360, 120);
			BackColor = Color.FromArgb(255, 255, 192);
			BorderStyle = BorderStyle.FixedSingle;
			label.Dock = DockStyle.Fill;
			label.Padding = new Padding(4);
			label.AutoEllipsis = true;
			Controls.Add(label);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the verses of the current Bible that text names: "&lt;book&gt; &lt;ch&gt;:&lt;v&gt;" or
		/// "&lt;book&gt; &lt;ch&gt;:&lt;v&gt;-&lt;v2&gt;", with a long or short book name (1-based numbers).
		/// Text that names no verse of that Bible is shown as it is.
		/// </summary>
		public void GetVerse(string text)
		{
			label.Text = VerseText(text ?? "");
		}

		/// <summary>The text of the verses text names, from the current Bible; the text itself when it names none.</summary>
		internal static string VerseText(string text)
		{
			Match m = Regex.Match(text.Trim(), @"^(.+?)\s*(\d+):(\d+)(?:\s*-\s*(\d+))?$");
			BibleCollection bibles = BibleCollection.Instance;
			int bibleIndex = Preferences.Instance.LastBibleViewed;
			if (!m.Success || bibles.Count == 0) return text;
			Bible bible = bibles[bibleIndex >= 0 && bibleIndex < bibles.Count ? bibleIndex : 0];
			int book = BookIndex(m.Groups[1].Value, bible);
			int chapter = int.Parse(m.Groups[2].Value), verse = int.Parse(m.Groups[3].Value);
			int last = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : verse;
			if (book < 0 || !bible.VerseExists(book + 1, chapter, verse)) return text;
			return bible.GetVerseRange(book + 1, chapter, verse, book + 1, chapter, Math.Max(verse, last), ChapterDisplayType.Complex, false).Trim();
		}

		private static int BookIndex(string name, Bible bible)
		{
			string key = Key(name);
			string[][] lists = { bible.BookNames, Config.LongBookNames(bible.Language), Config.ShortBookNames };
			foreach (string[] names in lists)
				for (int i = 0; i < names.Length; i++)
					if (Key(names[i]) == key) return i;
			return -1;
		}

		private static string Key(string name)
		{
			return Regex.Replace(name, @"[\s.]", "").ToLowerInvariant();
		}

		#endregion
	}
}
