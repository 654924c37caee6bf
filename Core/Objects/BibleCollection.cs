using System.Collections;
using System.Collections.Generic;

namespace Core.Objects
{
	/// <summary>
	/// Every installed Bible, read once from the *.bix files of bibles/ in file-name order. The
	/// index is the Bible tab, the compare combo index and Preferences.LastBibleViewed.
	/// </summary>
	public class BibleCollection : IEnumerable<Bible>
	{
		#region Fields

		private static BibleCollection instance;
		private List<Bible> bibles = new List<Bible>();

		#endregion

		private BibleCollection()
		{
			foreach (string file in Module.Files("bibles", "*.bix"))
				this.bibles.Add(new Bible(Module.Load(file), this.bibles.Count));
		}

		#region Properties

		/// <summary>
		/// The one collection, loaded on first use.
		/// </summary>
		public static BibleCollection Instance
		{
			get
			{
				if (instance == null)
					instance = new BibleCollection();
				return instance;
			}
		}

		/// <summary>
		/// Number of installed Bibles.
		/// </summary>
		public int Count
		{
			get { return this.bibles.Count; }
		}

		/// <summary>
		/// The Bible at an index; a bad index throws ArgumentOutOfRangeException.
		/// </summary>
		public Bible this[int index]
		{
			get { return this.bibles[index]; }
		}

		/// <summary>
		/// The Bibles' short names in index order (the compare combos' data source).
		/// </summary>
		public IList BibleTLAs
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (Bible bible in this.bibles)
					list.Add(bible.BibleNameShort);
				return list;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Drops the cached chapter pages of every Bible, so they render again with the current preferences.
		/// </summary>
		public static void ClearCashe()
		{
			foreach (Bible bible in Instance)
				foreach (Book book in bible.Books)
					foreach (Chapter chapter in book.Chapters)
						chapter.Clear();
		}

		public IEnumerator<Bible> GetEnumerator()
		{
			return this.bibles.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.bibles.GetEnumerator();
		}

		#endregion
	}
}
