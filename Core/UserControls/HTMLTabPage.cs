using System.Windows.Forms;
using Core.UserControls.WebBrowserUI;
using Janus.Windows.UI.Tab;

namespace Core.UserControls
{
	/// <summary>
	/// A tab page of an HTMLTab holding one HtmlControl.
	/// </summary>
	public class HTMLTabPage : UITabPage
	{
		#region Fields

		private readonly string tla;
		private readonly HtmlControl htmlControl = new HtmlControl();

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a page. tla is the key HTMLTab.HTMLSetTabPage looks for, and the first caption.
		/// </summary>
		public HTMLTabPage(string tla, HTMLTabPageType type)
		{
			this.tla = tla;
			this.Text = tla;
			htmlControl.Dock = DockStyle.Fill;
			Controls.Add(htmlControl);
		}

		#endregion

		#region Properties

		/// <summary>The key of the page (a Bible, commentary or reference code).</summary>
		internal string TLA
		{
			get { return tla; }
		}

		/// <summary>The page's browser control.</summary>
		public HtmlControl HTMLControl
		{
			get { return htmlControl; }
		}

		/// <summary>The HTML shown, including pages loaded from a file. Setting it shows that HTML.</summary>
		public string HTML
		{
			get { return htmlControl.DocumentText; }
			set { htmlControl.DocumentText = value; }
		}

		#endregion

		#region Commands

		/// <summary>Prints the page, with the print dialog.</summary>
		public void HTMLPrint()
		{
			htmlControl.Print();
		}

		/// <summary>Shows the print preview.</summary>
		public void HTMLPrintPreview()
		{
			htmlControl.PrintPreview();
		}

		/// <summary>Shows the page setup dialog.</summary>
		public void HTMLPrintPageSetup()
		{
			htmlControl.PrintPageSetup();
		}

		/// <summary>Copies the selection as HTML and text; the whole page when selectAll or when nothing is selected.</summary>
		public void HTMLCopy(bool selectAll)
		{
			htmlControl.Copy(selectAll || htmlControl.View.SelectedText.Length == 0);
		}

		/// <summary>Copies the selection as plain text; the whole page when selectAll or when nothing is selected.</summary>
		public void HTMLPlainTextCopy(bool selectAll)
		{
			htmlControl.CopyText(selectAll || htmlControl.View.SelectedText.Length == 0);
		}

		#endregion
	}
}
