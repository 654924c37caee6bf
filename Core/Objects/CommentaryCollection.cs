using System.Collections;
using System.Collections.Generic;

namespace Core.Objects
{
	/// <summary>
	/// Every installed commentary, read once from the *.bix files of commentaries/ in file-name
	/// order (the commentary tab order and Preferences.LastCOMViewed).
	/// </summary>
	public class CommentaryCollection : IEnumerable<Commentary>
	{
		private static CommentaryCollection instance;
		private List<Commentary> commentaries = new List<Commentary>();

		private CommentaryCollection()
		{
			foreach (string file in Module.Files("commentaries", "*.bix"))
				this.commentaries.Add(new Commentary(Module.Load(file)));
		}

		#region Properties

		/// <summary>
		/// The one collection, loaded on first use.
		/// </summary>
		public static CommentaryCollection Instance
		{
			get
			{
				if (instance == null)
					instance = new CommentaryCollection();
				return instance;
			}
		}

		/// <summary>
		/// Number of installed commentaries.
		/// </summary>
		public int Count
		{
			get { return this.commentaries.Count; }
		}

		/// <summary>
		/// The commentary at an index; a bad index throws ArgumentOutOfRangeException.
		/// </summary>
		public Commentary this[int index]
		{
			get { return this.commentaries[index]; }
		}

		#endregion

		public IEnumerator<Commentary> GetEnumerator()
		{
			return this.commentaries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.commentaries.GetEnumerator();
		}
	}
}
