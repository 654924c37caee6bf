namespace Core.UserControls
{
	#region HTMLTabPageType

	/// <summary>
	/// The kind of an HTML tab page, and the kind of a link clicked in one
	/// (what the link points to, not the page it is on).
	/// </summary>
	public enum HTMLTabPageType
	{
		/// <summary>A Bible chapter page; a verse link that moves the Bible pane.</summary>
		Bible,
		/// <summary>A page of a reference work (one tab per reference).</summary>
		ReferenceCollection,
		/// <summary>A page of a commentary (one tab per commentary).</summary>
		CommentaryCollection,
		/// <summary>A verse link inside a commentary or search page; search tabs reuse it as their page type.</summary>
		Commentary,
		/// <summary>A link to an entry of a reference work (Strong's is TLA "STR").</summary>
		Reference,
		/// <summary>A link that switches the commentary pane to a commentary at a book and chapter.</summary>
		AutoTabCOM
	}

	#endregion
}
