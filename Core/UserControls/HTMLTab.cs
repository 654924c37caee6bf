using System;
using Core.UserControls.WebBrowserUI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;

namespace Core.UserControls
{
	/// <summary>
	/// A tab control whose pages each show an HTML page. It decodes the program's links
	/// ("KIND|TLA|UniqueID|Book|Chapter|Verse") clicked in any page into OnClickLink and
	/// reports the pointer entering and leaving verse links through OnHover.
	/// </summary>
	public class HTMLTab : UITab
	{
		#region Fields

		private bool disableEvents;

		/// <summary>Raised after the selected tab changed, unless DisableEvents is on.</summary>
		public event OnSelectedHTMLTabChangedHandler OnSelectedHTMLTabChanged;

		/// <summary>Raised when a link of the program is clicked in a page.</summary>
		public event OnClickHTMLLinkEventHandler OnClickLink;

		/// <summary>Raised when the pointer enters a verse link (bible or commentary: its text; autotabcom: the verse it points at) and leaves it ("").</summary>
		public event OnHoverEventHandler OnHover;

		#endregion

		#region Properties

		/// <summary>While true no OnSelectedHTMLTabChanged is raised. MainForm also uses it as a busy flag.</summary>
		public bool DisableEvents
		{
			get { return disableEvents; }
			set { disableEvents = value; }
		}

		/// <summary>The selected page, null without pages. Setting it selects that page.</summary>
		public HTMLTabPage HTMLCurrentTabPage
		{
			get
			{
				if (SelectedIndex < 0 || SelectedIndex >= TabPages.Count) return null;
				return TabPages[SelectedIndex] as HTMLTabPage;
			}
			set
			{
				if (value != null) SelectedIndex = TabPages.IndexOf(value);
			}
		}

		/// <summary>
		/// The HTML of the selected page, including pages loaded through
		/// GeneralTools.CreateHTMLFileAndNavigateToIt; "" without pages. Setting it shows that HTML.
		/// </summary>
		public string HTMLCurrentHTMLText
		{
			get
			{
				HTMLTabPage page = HTMLCurrentTabPage;
				return page == null ? "" : page.HTML;
			}
			set
			{
				HTMLTabPage page = HTMLCurrentTabPage;
				if (page != null) page.HTML = value;
			}
		}

		/// <summary>The text of the selected page without tags; "" without pages.</summary>
		public string HTMLCurrentPlainText
		{
			get
			{
				HTMLTabPage page = HTMLCurrentTabPage;
				return page == null ? "" : page.HTMLControl.PlainText;
			}
		}

		#endregion

		#region Pages

		/// <summary>Appends a page; the menu (may be null) opens on a right-click in it.</summary>
		public void HTMLAddTabPage(HTMLTabPage page, UIContextMenu menu)
		{
			page.HTMLControl.ContextMenuJanus = menu;
			page.HTMLControl.LinkClicked += new Action<HtmlControl, string>(page_LinkClicked);
			page.HTMLControl.LinkHover += new Action<HtmlControl, string, string>(page_LinkHover);
			TabPages.Add(page);
		}

		/// <summary>Appends a page with this caption and key.</summary>
		public void HTMLAddTabPage(string text, string key)
		{
			HTMLTabPage page = new HTMLTabPage(key, HTMLTabPageType.Bible);
			page.Text = text;
			HTMLAddTabPage(page, null);
		}

		/// <summary>Selects the page whose key is tla; false when no page has it.</summary>
		public bool HTMLSetTabPage(string tla)
		{
			for (int i = 0; i < TabPages.Count; i++)
			{
				HTMLTabPage page = TabPages[i] as HTMLTabPage;
				if (page != null && page.TLA == tla)
				{
					SelectedIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>Makes every page read its page again, so the rewritten stylesheet takes effect.</summary>
		public void HTMLClearCSS()
		{
			foreach (UITabPage p in TabPages)
			{
				HTMLTabPage page = p as HTMLTabPage;
				if (page != null) page.HTMLControl.Reload();
			}
		}

		#endregion

		#region Events

		/// <summary>Raises OnSelectedHTMLTabChanged unless DisableEvents is on.</summary>
		protected override void OnSelectedTabChanged(TabEventArgs e)
		{
			base.OnSelectedTabChanged(e);
			if (!disableEvents && OnSelectedHTMLTabChanged != null)
				OnSelectedHTMLTabChanged(this, new OnSelectedHTMLTabChangedArgs());
		}

		private void page_LinkClicked(HtmlControl source, string href)
		{
			OnClickHTMLLinkEventArgs e = Decode(href);
			if (e != null && OnClickLink != null) OnClickLink(this, e);
		}

		private void page_LinkHover(HtmlControl source, string href, string text)
		{
			OnClickHTMLLinkEventArgs e = Decode(href);
			bool verse = e != null && e.HTMLTabPageType != HTMLTabPageType.Reference;
			if (OnHover != null) OnHover(this, new OnHoverEventArgs(!verse ? "" : e.HTMLTabPageType == HTMLTabPageType.AutoTabCOM ? Core.Objects.Module.VerseName(e.Book, e.Chapter, e.Verse, -1) : text));
		}

		/// <summary>
		/// Decodes "KIND|TLA|UniqueID|Book|Chapter|Verse" (KIND bible, commentary, reference or
		/// autotabcom; numbers 0-based, -1 for none). A Strong's link "tgreek|N" or "thebrew|N" is a
		/// reference link to entry N of STR. Null for anything else.
		/// </summary>
		internal static OnClickHTMLLinkEventArgs Decode(string href)
		{
			string[] p = (href ?? "").Split('|');
			string kind = p[0].ToLowerInvariant();
			if (p.Length == 2 && (kind == "tgreek" || kind == "thebrew"))
				return new OnClickHTMLLinkEventArgs(HTMLTabPageType.Reference, "STR", p[1], -1, -1, -1, href);
			if (p.Length < 6) return null;
			HTMLTabPageType type;
			switch (kind)
			{
				case "bible": type = HTMLTabPageType.Bible; break;
				case "commentary": type = HTMLTabPageType.Commentary; break;
				case "reference": type = HTMLTabPageType.Reference; break;
				case "autotabcom": type = HTMLTabPageType.AutoTabCOM; break;
				default: return null;
			}
			return new OnClickHTMLLinkEventArgs(type, p[1], p[2], Number(p[3]), Number(p[4]), Number(p[5]), href);
		}

		private static int Number(string s)
		{
			int n;
			return int.TryParse(s, out n) ? n : -1;
		}

		#endregion
	}
}
