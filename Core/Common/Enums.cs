namespace Core.Common
{
	#region Editions

	/// <summary>
	/// The edition of the program, fixed in the build (Preferences.AppFlavour). It decides
	/// the registration and trial dialogs, the CD offers, the web addresses and the splash picture.
	/// </summary>
	public enum ApplicationFlavour
	{
		BiblePro,
		Bible,
		Free,
		Word,
		Store,
		OnlineStandAlone,
		BibleWorld,
		BibleWorkbench,
		FreeForDVD,
		Pro
	}

	#endregion

	#region Text and export

	/// <summary>
	/// The pane a text comes from. The second name of each pair is an alias used by other callers
	/// (BibleMain, ComMain, Ref, SearchResults), so both names reach the same switch case.
	/// </summary>
	public enum TextType
	{
		Bible,
		Commentary,
		Reference,
		Search,
		BibleMain = Bible,
		ComMain = Commentary,
		Ref = Reference,
		SearchResults = Search
	}

	/// <summary>
	/// Where an export goes. A PDF is printed to the PDF printer (PDF = Print) and HTML is saved to
	/// a file (HTML = File).
	/// </summary>
	public enum TextDestinationType
	{
		Word,
		Print,
		File,
		PDF = Print,
		HTML = File
	}

	#endregion

	#region Modules and display

	/// <summary>
	/// The optional modules GeneralTools.IsInstalled looks for.
	/// </summary>
	public enum IsInstalledType
	{
		TalbeNor,
		SpurgeonMornEvenBook,
		StrongsNumbers
	}

	/// <summary>
	/// The layout of a chapter or verse range: one verse per line (Complex), a paragraph with or
	/// without verse numbers, or two columns.
	/// </summary>
	public enum ChapterDisplayType
	{
		Complex,
		ParaComplex,
		ParaSimple,
		TwoCol
	}

	/// <summary>
	/// Short or long book names in the Navigator and MyHistory trees.
	/// </summary>
	public enum BookNameSizeType
	{
		Short,
		Long
	}

	/// <summary>
	/// Where the chapter page puts the reference links of a verse.
	/// </summary>
	public enum ReferenceLinkDisplayType
	{
		BelowVerse,
		NextToVerse
	}

	#endregion
}
