using System.Collections.Generic;

namespace Core.Objects
{
	/// <summary>
	/// One book of a Bible with its chapters (0-based). A book the module lacks has no chapters.
	/// </summary>
	public class Book
	{
		#region Fields

		private Bible bible;
		private int bookID;
		private string name;
		private List<Chapter> chapters = new List<Chapter>();

		#endregion

		internal Book(Bible bible, int bookID, string name)
		{
			this.bible = bible;
			this.bookID = bookID;
			this.name = name;
		}

		#region Properties

		/// <summary>
		/// The Bible the book belongs to.
		/// </summary>
		public Bible Bible
		{
			get { return this.bible; }
		}

		/// <summary>
		/// 0-based canonical index (0 = Genesis).
		/// </summary>
		public int BookID
		{
			get { return this.bookID; }
		}

		/// <summary>
		/// The book's name in its Bible's language.
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}

		/// <summary>
		/// The chapters, 0-based; a bad index throws ArgumentOutOfRangeException.
		/// </summary>
		public List<Chapter> Chapters
		{
			get { return this.chapters; }
		}

		#endregion
	}
}
