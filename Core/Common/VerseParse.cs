using System;
using System.Text.RegularExpressions;

namespace Core.Common
{
	/// <summary>
	/// Reads a verse reference such as "John+3:16" or "1 John 3:16-18" (the beginning of a short or long book name).
	/// Book and Chapter come out 0-based, Verse 1-based (it is the page anchor).
	/// </summary>
	public class VerseParse
	{
		#region Fields

		private static readonly Regex pattern = new Regex(@"^\s*(.*?\S)\s*[+ ]\s*(\d{1,3})(?:\s*:\s*(\d{1,3})(?:\s*-\s*\d{1,3})?)?\s*$");

		#endregion

		#region Constructor

		/// <summary>
		/// Parses the text; Successful tells whether it could be read.
		/// </summary>
		public VerseParse(string text)
		{
			Match m = pattern.Match(text ?? "");
			if (!m.Success)
				return;
			Book = FindBook(m.Groups[1].Value);
			Chapter = int.Parse(m.Groups[2].Value) - 1;
			Verse = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 1;
			Successful = Book >= 0 && Chapter >= 0 && Verse >= 1;
		}

		#endregion

		#region Properties

		/// <summary>
		/// False when the text could not be read.
		/// </summary>
		public bool Successful { get; private set; }

		/// <summary>
		/// The book, 0-based (0 = Genesis).
		/// </summary>
		public int Book { get; private set; }

		/// <summary>
		/// The chapter, 0-based.
		/// </summary>
		public int Chapter { get; private set; }

		/// <summary>
		/// The verse, 1-based.
		/// </summary>
		public int Verse { get; private set; }

		#endregion

		#region Helpers

		private static int FindBook(string name)
		{
			string[] shortNames = Config.ShortBookNames;
			string[] longNames = Config.LongBookNames(Preferences.Instance.CurrentBibleLanguage);
			for (int i = 0; i < shortNames.Length; i++)
			{
				if (shortNames[i].StartsWith(name, StringComparison.OrdinalIgnoreCase) || longNames[i].StartsWith(name, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}

		#endregion
	}
}
