using System;
using System.IO;
using Core.Common;

namespace WinUI.Help
{
	/// <summary>
	/// Opens the program's help page (help\index.html beside the program) at a topic.
	/// </summary>
	public static class Helper
	{
		#region Topic

		/// <summary>
		/// The topics of the help page; each is the anchor "topicN" in it. Topic 1 is the general
		/// help the other dialogs open.
		/// </summary>
		public static class Topic
		{
			/// <summary>The My Options dialog.</summary>
			public const int Options = 2;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Opens the help page at the given topic with the desktop's default browser. (Inside
		/// WinUI the name Help is this namespace; the framework's Help.ShowHelp does nothing under
		/// Mono, so the page is opened like any other file.)
		/// </summary>
		public static void OpenHelp(int topic)
		{
			string page = Path.Combine(Path.Combine(Config.ApplicationPath, "help"), "index.html");
			GeneralTools.InternetRun(new Uri(page).AbsoluteUri + "#topic" + topic);
		}

		#endregion
	}
}
