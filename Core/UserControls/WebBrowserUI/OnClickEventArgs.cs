using System;

namespace Core.UserControls.WebBrowserUI
{
	#region OnClickLink

	/// <summary>Raised by an HtmlControl when a link is clicked.</summary>
	public delegate void OnClickLinkEventHandler(object source, OnClickEventArgs e);

	/// <summary>
	/// A clicked link. URL is the href with the kind upper-cased and a one-letter "t" type
	/// prefix dropped: "tgreek|123" arrives as "GREEK|123".
	/// </summary>
	public class OnClickEventArgs : EventArgs
	{
		private string url;

		/// <summary>Creates the args.</summary>
		public OnClickEventArgs(string url)
		{
			this.url = url;
		}

		/// <summary>The normalised link.</summary>
		public string URL
		{
			get { return url; }
		}
	}

	#endregion
}
