using System;
using System.Windows.Forms;
using HtmlEngine;
using Janus.Windows.UI.CommandBars;

namespace Core.UserControls.WebBrowserUI
{
	/// <summary>
	/// Shows an HTML page through the browser engine. Clicks on the program's own links
	/// ("KIND|...") are reported through OnClickLink and not followed by the engine.
	/// </summary>
	public class HtmlControl : Control
	{
		#region Fields

		private readonly HtmlView view = new HtmlView();

		/// <summary>Raised when a link is clicked.</summary>
		public event OnClickLinkEventHandler OnClickLink;

		/// <summary>The raw href of a clicked link, for HTMLTab.</summary>
		internal event Action<HtmlControl, string> LinkClicked;

		/// <summary>The href and text of the link under the pointer ("" and "" when it left), for HTMLTab.</summary>
		internal event Action<HtmlControl, string, string> LinkHover;

		/// <summary>The menu shown on a right-click in the page, or null.</summary>
		internal UIContextMenu ContextMenuJanus;

		#endregion

		#region Constructor

		/// <summary>Creates an empty page.</summary>
		public HtmlControl()
		{
			view.Dock = DockStyle.Fill;
			view.LinkClicked += new EventHandler<HtmlLinkEventArgs>(view_LinkClicked);
			view.LinkHover += delegate(object s, HtmlLinkEventArgs e) { if (LinkHover != null) LinkHover(this, e.Href, e.Text); };
			view.MouseUp += new MouseEventHandler(view_MouseUp);
			Controls.Add(view);
		}

		#endregion

		#region Page

		/// <summary>The HTML shown, whether set here or loaded from a file. Setting it shows that HTML from the top.</summary>
		internal string DocumentText
		{
			get { return view.DocumentText; }
			set { view.DocumentText = value; }
		}

		/// <summary>The text of the page without tags.</summary>
		public string PlainText
		{
			get { return view.PlainText; }
		}

		/// <summary>The engine showing the page.</summary>
		internal HtmlView View
		{
			get { return view; }
		}

		/// <summary>Shows a file and scrolls to the anchor ("" for the top).</summary>
		internal void Navigate(string path, string anchor)
		{
			view.Navigate(anchor == "" ? path : path + "#" + anchor);
		}

		/// <summary>Reads the page again, so a rewritten stylesheet takes effect.</summary>
		internal void Reload()
		{
			view.Reload();
		}

		#endregion

		#region Commands

		/// <summary>Copies the selection (the whole page when selectAll) as HTML and text.</summary>
		public void Copy(bool selectAll)
		{
			if (selectAll) view.SelectAll();
			view.Copy(true);
		}

		/// <summary>Copies the selection (the whole page when selectAll) as plain text.</summary>
		internal void CopyText(bool selectAll)
		{
			if (selectAll) view.SelectAll();
			view.Copy(false);
		}

		/// <summary>Prints the page, with the print dialog.</summary>
		public void Print()
		{
			view.Print();
		}

		/// <summary>Shows the print preview.</summary>
		internal void PrintPreview()
		{
			view.PrintPreview();
		}

		/// <summary>Shows the page setup.</summary>
		internal void PrintPageSetup()
		{
			view.PageSetup();
		}

		#endregion

		#region Engine events

		private void view_LinkClicked(object sender, HtmlLinkEventArgs e)
		{
			string href = e.Href;
			if (href.IndexOf('|') < 0) return;
			// The program's own links: the engine must not follow them.
			e.Cancel = true;
			if (LinkClicked != null) LinkClicked(this, href);
			if (OnClickLink != null)
			{
				// "tgreek|12" and "thebrew|12" carry a one-letter type prefix: reported as "GREEK|12", "HEBREW|12".
				int bar = href.IndexOf('|');
				string kind = href.Substring(0, bar);
				if (kind.StartsWith("t") && kind.Length > 1) kind = kind.Substring(1);
				OnClickLink(this, new OnClickEventArgs(kind.ToUpperInvariant() + href.Substring(bar)));
			}
		}

		private void view_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && ContextMenuJanus != null)
				ContextMenuJanus.Show(view, e.Location);
		}

		#endregion
	}
}
