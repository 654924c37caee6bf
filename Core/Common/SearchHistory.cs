namespace Core.Common
{
	/// <summary>
	/// One earlier search: its text and the result page shown in its search tab.
	/// </summary>
	public class SearchHistory
	{
		#region Constructor

		/// <summary>
		/// A search and its result page.
		/// </summary>
		public SearchHistory(string query, string html)
		{
			Query = query;
			Html = html;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The search text.
		/// </summary>
		public string Query { get; private set; }

		/// <summary>
		/// The result page (HTML) of the search.
		/// </summary>
		public string Html { get; private set; }

		#endregion
	}
}
