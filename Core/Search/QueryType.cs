namespace Core.Search
{
	/// <summary>
	/// How the words of a search are matched. The Search Center parses its combo text (spaces
	/// removed) into these names. KeywordANDSearch2 is the search bar's: every word must occur.
	/// </summary>
	public enum QueryType
	{
		AnyWord,
		AllWords,
		ExactPhrase,
		KeywordANDSearch2
	}

	/// <summary>
	/// The language of a Strong's number: Greek (New Testament) or Hebrew (Old Testament).
	/// Greek and Hebrew are the same values as GNT and OT.
	/// </summary>
	public enum AncientLanguage
	{
		GNT,
		OT,
		Greek = GNT,
		Hebrew = OT
	}
}
