using System;

namespace Core.UserControls
{
	#region Delegates

	/// <summary>Raised by an HTMLTab after its selected tab changed.</summary>
	public delegate void OnSelectedHTMLTabChangedHandler(object source, OnSelectedHTMLTabChangedArgs e);
	/// <summary>Raised by an HTMLTab when a link in one of its pages is clicked.</summary>
	public delegate void OnClickHTMLLinkEventHandler(object source, OnClickHTMLLinkEventArgs e);
	/// <summary>Raised by an HTMLTab when the pointer enters or leaves a verse link.</summary>
	public delegate void OnHoverEventHandler(object source, OnHoverEventArgs e);
	/// <summary>Raised by the HistoryTree when an entry is picked.</summary>
	public delegate void OnHistorySelectedHandler(object source, OnHistorySelectedArgs e);
	/// <summary>Raised by the BibleTree when a chapter is picked.</summary>
	public delegate void OnChapterSelectedHandler(object source, OnChapterSelectedArgs e);

	#endregion

	#region Event args

	/// <summary>No data: the handler reads the tab's SelectedIndex.</summary>
	public class OnSelectedHTMLTabChangedArgs : EventArgs
	{
	}

	/// <summary>No data: the tree has already written the position to Preferences.</summary>
	public class OnHistorySelectedArgs : EventArgs
	{
	}

	/// <summary>No data: the tree has already written the position to Preferences.</summary>
	public class OnChapterSelectedArgs : EventArgs
	{
	}

	/// <summary>The text to show for a hovered link; "" when the pointer left it.</summary>
	public class OnHoverEventArgs : EventArgs
	{
		private string text;

		/// <summary>Creates the args.</summary>
		public OnHoverEventArgs(string text)
		{
			this.text = text;
		}

		/// <summary>The verse text of the link, e.g. "John 3:16"; "" hides the popup.</summary>
		public string Text
		{
			get { return text; }
		}
	}

	/// <summary>
	/// A clicked link, decoded from its href "KIND|TLA|UniqueID|Book|Chapter|Verse".
	/// </summary>
	public class OnClickHTMLLinkEventArgs : EventArgs
	{
		private HTMLTabPageType type;
		private int book = -1;
		private int chapter = -1;
		private int verse = -1;
		private string tla = "";
		private string uniqueID = "";
		private string url = "";

		/// <summary>Creates the args.</summary>
		public OnClickHTMLLinkEventArgs(HTMLTabPageType type, string tla, string uniqueID, int book, int chapter, int verse, string url)
		{
			this.type = type;
			this.tla = tla ?? "";
			this.uniqueID = uniqueID ?? "";
			this.book = book;
			this.chapter = chapter;
			this.verse = verse;
			this.url = url ?? "";
		}

		/// <summary>What the link points to.</summary>
		public HTMLTabPageType HTMLTabPageType
		{
			get { return type; }
		}

		/// <summary>0-based book, -1 for none.</summary>
		public int Book
		{
			get { return book; }
		}

		/// <summary>0-based chapter, -1 for none.</summary>
		public int Chapter
		{
			get { return chapter; }
		}

		/// <summary>0-based verse, -1 for none.</summary>
		public int Verse
		{
			get { return verse; }
		}

		/// <summary>Code of the reference or commentary ("STR" is Strong's); "" for none.</summary>
		public string TLA
		{
			get { return tla; }
		}

		/// <summary>Entry ID or Strong's number; "" for none, never null.</summary>
		public string UniqueID
		{
			get { return uniqueID; }
		}

		/// <summary>The raw link.</summary>
		public string URL
		{
			get { return url; }
		}
	}

	#endregion
}
