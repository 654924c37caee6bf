using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Core.UserControls.WebBrowserUI;
using HtmlEngine;

namespace Core.Common
{
	/// <summary>
	/// The HTML page helpers of GeneralTools.
	/// </summary>
	public static partial class GeneralTools
	{
		#region HTML pages

		/// <summary>
		/// Writes the page to a temporary file in OkToDelete, so its stylesheet link and anchors
		/// work, and shows it in ctl scrolled to the anchor ("16", "#00", or "" for the top).
		/// The control's page (HTMLTab.HTMLCurrentHTMLText) is then this HTML.
		/// </summary>
		public static void CreateHTMLFileAndNavigateToIt(HtmlControl ctl, string html, string anchor)
		{
			string folder = Path.Combine(Config.ApplicationPath, "OkToDelete");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "Page" + Guid.NewGuid().ToString("N") + ".htm");
			File.WriteAllText(file, html ?? "", Encoding.UTF8);
			ctl.Navigate(file, (anchor ?? "").TrimStart('#'));
		}

		/// <summary>
		/// Puts HTML on the clipboard in the clipboard's HTML format (so word processors paste it
		/// formatted), with its plain text alongside.
		/// </summary>
		public static void CopyHtmlToClipBoard(string html)
		{
			Clipboard.SetDataObject(HtmlView.ClipboardData(html, PlainText(html)), true);
		}

		#endregion
	}
}
