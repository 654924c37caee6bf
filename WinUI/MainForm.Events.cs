/*
 * Event handlers and helpers for the main window: command-bar clicks, tab changes, tree and
 * history selection, hover popups, the search and reference combo boxes, the go-to fields and
 * clicked HTML links. Most handlers write the current Bible, book, chapter or tab index into the
 * shared pref object, then call UpdateBibleComRefWithNavigationChange to redraw the Bible,
 * commentary and reference panes and the title. Searches run SimpleSearch, then UpdateSearch, then
 * FillSearchHistoryTabs, which rebuilds every search tab from the stored history. The
 * DisableEvents flags on the tab controls mark stretches where changes made by code must not be
 * treated as user actions, and the search handlers also use the flag as a busy marker.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using System.Xml.Serialization;
using Core.Common;
using Core.Search;
using Core.UserControls;
using Core.UserControls.Popup;
using WinUI.AddFromCD;
using WinUI.Notes;
using WinUI.Search;

namespace WinUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispatches commentary toolbar commands by upper-cased key, so the key's case does not
		/// matter; unknown keys do nothing. The notes form opens modeless at the current book and
		/// chapter.
		/// </summary>
		private void cbCom_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			switch (e.Command.Key.ToUpper())
			{
				case "COM_NOTES":
                    WinUI.Notes.frmNotes frmnotes = new WinUI.Notes.frmNotes();
                    frmnotes.BookID = pref.LastBookViewed;
                    frmnotes.ChapterID = pref.LastChapterViewed;
                    frmnotes.FormMain = this;
                    frmnotes.Show();
					break;
				case "COM_EMAIL":
					this.EmailHelper(TextType.Commentary);
					break;
				case "COM_SEARCH":
                    WinUI.Search.frmSearch frmsearchlocal = new WinUI.Search.frmSearch();
					frmsearchlocal.SearchTabToShow = 2;
					frmsearchlocal.FormMain = this;
					frmsearchlocal.ShowDialog(this);
					break;
				case "COM_PRINT":
                    this.thCom.HTMLCurrentTabPage.HTMLPrint();
					break;
				case "COM_YELLOW":
					// Flips the same preference that SEARCH_YELLOW flips; OnHover reads it before
					// showing any popup.
					this.pref.ShowYellowHoverPopups = !this.pref.ShowYellowHoverPopups;
					break;
				case "COM_COPY":
					this.thCom.HTMLCurrentTabPage.HTMLPlainTextCopy(false);
					break;
				case "COM_COPY_FORMATTED":
					this.thCom.HTMLCurrentTabPage.HTMLCopy(false);
					break;
				case "COM_ADDCOMMENTARIES":
                    // The BiblePro flavour shows a message and opens a web page; every other
                    // flavour opens the add-from-CD form modeless.
                    if (this.pref.AppFlavour == ApplicationFlavour.BiblePro)
                    {
                        MessageBox.Show("Get 150,000 Bible Commentaries on the Free BiblePro CD (Just pay postage).", "Get the Free CD", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GeneralTools.InternetRun("http://freecd-software.example/default.aspx?UC=FREECD");
                    }
                    else
                    {
                        WinUI.AddFromCD.frmAddFromCD frm = new WinUI.AddFromCD.frmAddFromCD();
                        frm.Show();
                    }
					break;
			}
		}

		private void cbSearch_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			switch (e.Command.Key.ToUpper())
			{
				case "SEARCH_SIMPLE":
                    // The trimmed text is written back, so an entry of only spaces becomes empty
                    // and gets the prompt below.
                    this.cboSearchControl.Text = this.cboSearchControl.Text.Trim();
					if( this.cboSearchControl.Text == "")
					{
                        MessageBox.Show("Please enter a phrase or word to search for.", "Enter Phrase", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					// The flag is set while SimpleSearch runs, so a click that arrives during a
					// search is ignored.
					if (thSearch.DisableEvents)
						return;
                    if (this.cboSearchControl.Text != "")
					{
						thSearch.DisableEvents = true;
						this.SimpleSearch();
						thSearch.DisableEvents = false;
					}
					else
					{
						WinUI.Search.frmSearch frmsearchlocal = new WinUI.Search.frmSearch();
						frmsearchlocal.FormMain = this;
						frmsearchlocal.ShowDialog(this);
					}
					break;
				case "SEARCH_POWER":
                    WinUI.Search.frmSearch frmsearchlocal2 = new WinUI.Search.frmSearch();
					frmsearchlocal2.FormMain = this;
                    // The power-search form is modeless and is prefilled only when the box holds
                    // something besides spaces; the untrimmed text is passed.
                    if (this.cboSearchControl.Text.Trim() != "")
                        frmsearchlocal2.SetBibleSearchText(this.cboSearchControl.Text);
					frmsearchlocal2.Show();
					break;
				case "SEARCH_PRINT":
					// The search tab control can have no pages, for example after SEARCH_CLEAR, so
					// the current page may be null.
					if( this.thSearch.HTMLCurrentTabPage !=null )
						this.thSearch.HTMLCurrentTabPage.HTMLPrint();
					break;
				case "SEARCH_YELLOW":
					this.pref.ShowYellowHoverPopups = !this.pref.ShowYellowHoverPopups;
					break;
				case "SEARCH_COPY":
					if( this.thSearch.HTMLCurrentTabPage !=null )
						this.thSearch.HTMLCurrentTabPage.HTMLCopy(false);
					break;
				case "SEARCH_EMAIL":
					this.EmailHelper(TextType.Search);
					break;
				case "SEARCH_CLEAR":
					// After the history is cleared, the rebuild leaves the search pane with no
					// tabs.
					pref.ClearMySearchHistory();
					this.FillSearchHistoryTabs();
					break;
			}
		}

		private void monthCalendar_DateSelected(Object sender, DateRangeEventArgs e)
		{
			// DoEvents lets the form repaint without the calendar before the reading is looked up
			// and drawn.
			this.monthCalendar.Hide();
			Application.DoEvents();
			this.DoMornEveHelper(e.Start);
		}

        /// <summary>
        /// The selected Bible tab becomes both the current Bible and the compare-from Bible. The
        /// combo is set only when it has that many items, so a short list cannot raise an
        /// out-of-range error.
        /// </summary>
        private void thMain_OnSelectedHTMLTabChanged(Object source, OnSelectedHTMLTabChangedArgs e)
		{
			this.pref.LastBibleViewed = this.thMain.SelectedIndex;
			if (cboCompareBibleFrom.Items.Count > this.pref.LastBibleViewed)
				this.cboCompareBibleFrom.SelectedIndex = this.pref.LastBibleViewed;
			this.pref.BibleCompareMainBibleID = this.pref.LastBibleViewed;
			this.UpdateBibleComRefWithNavigationChange();
		}

		private void thRef_OnSelectedHTMLTabChanged(Object source, OnSelectedHTMLTabChangedArgs e)
		{
			try
			{
				// The flag is raised so that clearing and rebinding the combo is skipped by
				// cboRefControl_SelectedIndexChanged. The finally block lowers it and records the
				// tab index even if loading throws.
				thRef.DisableEvents = true;
				Core.Objects.Reference refBook = refCol[thRef.SelectedIndex];
				// DataSource is cleared before the text is emptied and the list is bound to the
				// new reference's names.
				this.cboRefControl.DataSource = null;
				this.cboRefControl.Text = "";
				// A Strongs reference ignores the book and chapter and loads its fixed "STRONGS"
				// page; other references load the current book and chapter.
				if (refBook.RefType == Core.Objects.Reference.ReferenceType.Strongs)
					thRef.HTMLCurrentHTMLText = refBook.GetReferenceHTML("STRONGS");
				else
					thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(this.pref.LastBookViewed, this.pref.LastChapterViewed);
				this.cboRefControl.DataSource = refBook.Names;
				// The first name is selected when the list is not empty. Because events are
				// suppressed here, the pane keeps the chapter page.
				if (this.cboRefControl.Items.Count > 0) this.cboRefControl.SelectedIndex = 0;
			}
			finally
			{
				thRef.DisableEvents = false;
				this.pref.LastREFViewed = thRef.SelectedIndex;
			}
		}

		private void thCom_OnSelectedHTMLTabChanged(Object source, OnSelectedHTMLTabChangedArgs e)
		{
			// Draws the newly selected commentary for the current book and chapter and remembers
			// its index.
			Core.Objects.Commentary c = this.comCol[thCom.SelectedIndex];
			thCom.HTMLCurrentHTMLText = c.GetCommentaryHTML(this.pref.LastBookViewed, this.pref.LastChapterViewed);
			this.pref.LastCOMViewed = thCom.SelectedIndex;
		}

		/// <summary>
		/// Nothing is read from e; the handler redraws from the Bible, book and chapter in pref as
		/// they stand when the event arrives.
		/// </summary>
		private void tvHistory_OnHistorySelected(Object source, OnHistorySelectedArgs e)
		{
			// The entry's Bible tab is shown, its change raising nothing (which would turn compare on).
			this.thMain.DisableEvents = true;
			this.thMain.SelectedIndex = this.pref.LastBibleViewed;
			this.thMain.DisableEvents = false;
			this.UpdateBibleComRefWithNavigationChange();
		}

		/// <summary>
		/// Redraws the panes first, then the history tree, and then returns focus to the navigation
		/// tree.
		/// </summary>
		private void tvNavigate_OnChapterSelected(Object source, OnChapterSelectedArgs e)
		{
			this.UpdateBibleComRefWithNavigationChange();
			this.tvHistory.UpdateMainFormTreeView();
			this.tvNavigate.Focus();
		}

		/// <summary>
		/// Empty text hides the popup. Otherwise, if popups are enabled, the popup is placed above
		/// the cursor by its own height plus 50 pixels.
		/// </summary>
		private void OnHover(Object source, OnHoverEventArgs e)
		{
			if (e.Text == "")
			{
				popup.Visible = false;
			}
			else
			{
				if (pref.ShowYellowHoverPopups)
				{
					// When maximized, screen coordinates are used directly. When normal, they are
					// offset by the form's location and Left is clamped between 0 and Width -
					// popup.Width - 20; for example, a form 800 wide with a 300-wide popup clamps
					// Left to at most 480. When minimized, the position is left as it was.
					if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
					{
						popup.Left = Control.MousePosition.X;
						popup.Top = Control.MousePosition.Y - popup.Height - 50;
					}
					if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
					{
						popup.Left = Control.MousePosition.X - this.Location.X;
						popup.Top = Control.MousePosition.Y - popup.Height - 50 - this.Location.Y;
						if (popup.Left < 0)
							popup.Left = 0;
						if (popup.Left > this.Width - popup.Width - 20)
							popup.Left = this.Width - popup.Width - 20;
					}
					popup.BringToFront();
					popup.Visible = true;
					popup.GetVerse(e.Text);
				}
			}
		}

		private void cboRefControl_SelectedIndexChanged(Object sender, System.EventArgs e)
		{
			// Skipped while the reference pane is being rebound by code. Otherwise the entry whose
			// unique id matches the combo text is loaded from the selected reference, and focus
			// returns to the combo.
			if (thRef.DisableEvents)
				return;
			thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTMLByUniqueID(cboRefControl.Text);
			cboRefControl.Select();
		}

		private void cboRefControl_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Reloads on every key released while the combo has focus. The reference is picked by
			// LastREFViewed, which thRef_OnSelectedHTMLTabChanged sets to the selected tab index.
			if (cboRefControl.Focused)
				thRef.HTMLCurrentHTMLText = refCol[this.pref.LastREFViewed].GetReferenceHTMLByUniqueID(cboRefControl.Text);
		}

        private void cboSearchControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only selections made while the box has focus start a search, and never while one is
            // already running.
            if (!cboSearchControl.Focused) return;
            if (thSearch.DisableEvents) return;
            thSearch.DisableEvents = true;
            this.SimpleSearch();
            thSearch.DisableEvents = false;
        }

		private void cboSearchControl_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter with text runs a search with the box disabled; Enter with an empty box opens
			// the full search dialog modally.
			if (e.KeyCode == Keys.Enter)
			{
                if (this.cboSearchControl.Text != "")
				{
					if (thSearch.DisableEvents) return;
					
					thSearch.DisableEvents = true;
                    cboSearchControl.Enabled = false;
					SimpleSearch();
					thSearch.DisableEvents = false;
                    cboSearchControl.Enabled = true;
				}
				else
				{
                    WinUI.Search.frmSearch frmsearchlocal = new WinUI.Search.frmSearch();
					frmsearchlocal.FormMain = this;
					frmsearchlocal.ShowDialog(this);
				}
			}
		}

		private void cboCompareBible_SelectedIndexChanged(Object sender, System.EventArgs e)
		{
			// Changes arriving while the Bible tab control has focus are ignored. Otherwise both
			// combo indexes are stored, compare mode is switched on and the panes are redrawn.
			if (this.thMain.Focused == false)
			{
				pref.BibleCompareMainBibleID = cboCompareBibleFrom.SelectedIndex;
				pref.BibleCompareMainToBibleID = cboCompareBibleTo.SelectedIndex;
				pref.BibleCompareModeON = true;
				UpdateBibleComRefWithNavigationChange();
			}
		}

		/// <summary>
		/// Enter jumps to the typed reference; Tab moves focus to the chapter field's text box.
		/// </summary>
		private void cboGoBook_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
					this.GoJumpToVerse();
					break;
				case Keys.Tab:
					this.GO_Chapter1.GetTextBox().Focus();
					break;
			}
		}

		/// <summary>
		/// Enter jumps; Tab moves focus on to the verse field.
		/// </summary>
		private void GO_Chapter_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
					this.GoJumpToVerse();
					break;
				case Keys.Tab:
					this.GO_Verse1.GetTextBox().Focus();
					break;
			}
		}

		/// <summary>
		/// The verse field is the last field, so Tab or Enter performs the jump.
		/// </summary>
		private void GO_Verse1_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
			{
				this.GoJumpToVerse();
			}
		}

		/// <summary>
		/// Handles a link clicked in any pane, choosing what to load from the page type of the
		/// link.
		/// </summary>
		private void BibleComRefPage_OnClickHTMLLink(Object source, OnClickHTMLLinkEventArgs e)
		{
			string strHTML = "";
			string verse = "";
			switch (e.HTMLTabPageType)
			{
				case (Core.UserControls.HTMLTabPageType.Bible):
					// Bible and commentary links both set the book and chapter and draw the
					// current Bible's chapter in the main pane. The verse anchor is one-based, so
					// e.Verse 0 scrolls to "1". The commentary pane is not redrawn here.
					this.pref.LastBookViewed = e.Book;
					this.pref.LastChapterViewed = e.Chapter;
					strHTML = bibleCol[this.pref.LastBibleViewed].Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].GetChapterHTML();
					verse = (e.Verse + 1).ToString();
					GeneralTools.CreateHTMLFileAndNavigateToIt(thMain.HTMLCurrentTabPage.HTMLControl, strHTML, verse);
					this.MainFormTitleUpdate();
					break;
				case (Core.UserControls.HTMLTabPageType.Commentary):
					this.pref.LastBookViewed = e.Book;
					this.pref.LastChapterViewed = e.Chapter;
					strHTML = bibleCol[this.pref.LastBibleViewed].Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].GetChapterHTML();
					verse = (e.Verse + 1).ToString();
					Core.Common.GeneralTools.CreateHTMLFileAndNavigateToIt(thMain.HTMLCurrentTabPage.HTMLControl, strHTML, verse);
					this.MainFormTitleUpdate();
					break;
				case (Core.UserControls.HTMLTabPageType.Reference):
					// The flag stays up while the tab is switched by its TLA and the combo is
					// cleared, so cboRefControl_SelectedIndexChanged ignores those changes.
					thRef.DisableEvents = true;
					this.thRef.HTMLSetTabPage(e.TLA);
					if (e.TLA == "STR")
					{
						// strongs is a special case
						this.cboRefControl.DataSource = null;
						this.cboRefControl.Text = "";
						SearchHelper searchHelper = new SearchHelper();
						if (e.UniqueID != "")
						{
							// A Strong's number is looked up in Hebrew when the current book index
							// is below 39 and in Greek otherwise; for example, book 42 with id
							// "25" gives Greek entry 25. int.Parse throws on a non-numeric id. The
							// id is also the anchor navigated to.
							if (this.pref.LastBookViewed < 39)
								strHTML = searchHelper.SingleStrongHtmlComprehensive(AncientLanguage.Hebrew, int.Parse(e.UniqueID));
							else
								strHTML = searchHelper.SingleStrongHtmlComprehensive(AncientLanguage.Greek, int.Parse(e.UniqueID));
						}
						else if (e.Book > -1 && e.Chapter > -1)
							strHTML = refCol[thRef.SelectedIndex].GetReferenceHTML(e.Book, e.Chapter, e.Verse);
						GeneralTools.CreateHTMLFileAndNavigateToIt(thRef.HTMLCurrentTabPage.HTMLControl, strHTML, e.UniqueID.ToString());
					}
					else if (GeneralTools.IsNumeric(e.UniqueID) || e.UniqueID != "")
						thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTMLByUniqueID(e.UniqueID);
					else if (e.UniqueID == "")
						thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(e.Book, e.Chapter);
					else
						MessageBox.Show("Unknown Link: " + e.URL, "Report to support@freecd-software.example");
					thRef.DisableEvents = false;
					break;
				case (Core.UserControls.HTMLTabPageType.AutoTabCOM):
					// HTMLSetTabPage reports whether a commentary tab with that TLA exists. If it
					// does, the commentary is drawn when a book and chapter are given; if not,
					// installing the tool is offered according to the flavour.
					if (thCom.HTMLSetTabPage(e.TLA))
					{
						if (e.Book > -1 && e.Chapter > -1)
							thCom.HTMLCurrentHTMLText = comCol[thCom.SelectedIndex].GetCommentaryHTML(e.Book, e.Chapter);
					}
					else
					{
						if (pref.AppFlavour == ApplicationFlavour.BiblePro)
						{
							if (MessageBox.Show(this, "That tool is not installed.\n\nClick YES to get the free CD which contains it.", "Not Installed", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
							{
								GeneralTools.InternetRun("http://freecd-software.example");
							}
						}
						else if (MessageBox.Show(this, "That tool is not installed.\n\nClick OK to add it from your CD.", "Not Installed", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
						{
							WinUI.AddFromCD.frmAddFromCD frm = new WinUI.AddFromCD.frmAddFromCD();
							frm.ShowDialog();
						}
					}
					break;
			}
			// Runs after every branch, so navigation and painting are processed before the handler
			// returns.
			Application.DoEvents();
		}

		private void UpdateBibleComRefWithNavigationChange()
		{
			// -1 means no verse anchor: the chapter text is set directly instead of being
			// navigated to.
			UpdateBibleComRefWithNavigationChange(-1);
		}

		/// <summary>
		/// Tab indexes past the end of their collection are reset to 0; for example, index 7 with 5
		/// commentaries becomes 0. The Bible chapter, commentary, reference and navigation tree are
		/// then redrawn in that order.
		/// </summary>
		private void UpdateBibleComRefWithNavigationChange(int OptionalVerse)
		{			
			try
			{
				if (thCom.SelectedIndex > (comCol.Count - 1))
					thCom.SelectedIndex = 0;
				if (thRef.SelectedIndex > (refCol.Count - 1))
					thRef.SelectedIndex = 0;

				// With a verse, the chapter is written to a file and navigated to that verse
				// anchor, so the view scrolls there.
				if (OptionalVerse > -1)
					GeneralTools.CreateHTMLFileAndNavigateToIt(thMain.HTMLCurrentTabPage.HTMLControl
						, this.bibleCol[this.pref.LastBibleViewed].Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].GetChapterHTML()
						, OptionalVerse.ToString());
				else				
					thMain.HTMLCurrentHTMLText = this.bibleCol[this.pref.LastBibleViewed].Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].GetChapterHTML();

				thCom.HTMLCurrentHTMLText = this.comCol[thCom.SelectedIndex].GetCommentaryHTML(this.pref.LastBookViewed, this.pref.LastChapterViewed);

				Core.Objects.Reference refBook = this.refCol[thRef.SelectedIndex];
				// As in the reference tab handler, a Strongs reference shows its fixed page
				// whatever the book and chapter.
				if (refBook.RefType == Core.Objects.Reference.ReferenceType.Strongs)
					thRef.HTMLCurrentHTMLText = refBook.GetReferenceHTML("STRONGS");
				else
					thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(this.pref.LastBookViewed, this.pref.LastChapterViewed);

				this.tvNavigate.ForceBookChapter(this.pref.LastBookViewed, this.pref.LastChapterViewed);
				this.tvNavigate.Bible = this.pref.LastBibleViewed;
				this.tvNavigate.UpdateMainFormTreeView();
			}
			catch (System.ArgumentOutOfRangeException excep)
			{
				// On an out-of-range index the main pane shows this message and the panes after
				// the failing step are not updated. The title is still refreshed below.
				thMain.HTMLCurrentHTMLText = "Unable to retrieve text. Please try again.";
				excep.GetBaseException();
			}
			this.MainFormTitleUpdate();
		}

		public void RefreshMainFormWithNewPreferences()
		{
            // The CSS is reloaded and cached Bible text is cleared before restyling, so the redraw
            // at the end uses the new preferences.
            GeneralTools.RefreshCSS();
            Core.Objects.BibleCollection.ClearCashe();
			thMain.HTMLClearCSS();
			thRef.HTMLClearCSS();
			thCom.HTMLClearCSS();
			thSearch.HTMLClearCSS();

			thMain.VisualStyle = pref.TabVisualStyle;
			thRef.VisualStyle = pref.TabVisualStyle;
			thCom.VisualStyle = pref.TabVisualStyle;
			thSearch.VisualStyle = pref.TabVisualStyle;
			pmMainForm.VisualStyle = pref.PanelVisualStyle;
			this.cmMainForm.VisualStyle = pref.VisualStyle;
			this.cmCom.VisualStyle = pref.VisualStyle;
			this.cmRef.VisualStyle = pref.VisualStyle;
			this.cmSearch.VisualStyle = pref.VisualStyle;
			this.cmMainForm.MenuAnimation = pref.DropDownAnimation;
			this.cmCom.MenuAnimation = pref.DropDownAnimation;
			this.cmRef.MenuAnimation = pref.DropDownAnimation;
			this.cmSearch.MenuAnimation = pref.DropDownAnimation; 
			this.FillSearchHistoryTabs();
			// Both trees are rebuilt before the redraw, which then moves the navigation tree to
			// the current book and chapter.
			this.tvNavigate.ClearandRefreshStructureForPreferenceChange();
			this.tvHistory.ClearandRefreshStructureForPreferenceChange();
			this.UpdateBibleComRefWithNavigationChange();
			this.MainFormTitleUpdate();
		}
		
		public void UpdateSearch(string query, string html)
		{
			// The query and its result HTML go into the history and the tabs are rebuilt. The
			// combo is then refilled from the history and the query text restored, with events
			// held off throughout.
			thSearch.DisableEvents = true;
			pref.AddMySearchHistory(query, html);
			FillSearchHistoryTabs();
			thSearch.DisableEvents = true; // FillSearchHistoryTabs turns the events back on
			this.cboSearchControl.Items.Clear();
		    foreach (Core.Common.SearchHistory o in pref.MySearchHistory)
		        this.cboSearchControl.Items.Add(o.Query);
			this.cboSearchControl.Text = query;
			thSearch.DisableEvents = false;
		}

		public void UpdateSearch()
		{
			// Rebuilds the search tabs from the stored history without adding an entry.
			this.FillSearchHistoryTabs();
		}

		private void SimpleSearch()
		{
			try
			{
				// The search command and box are disabled for the duration so a second search
				// cannot start while one runs; the finally re-enables both and clears the busy
				// flag even when the search throws.
				Search_Simple1.Enabled = Janus.Windows.UI.InheritableBoolean.False; //	we need to disable this for now (only need to search 1x).
                cboSearchControl.Enabled = false;

			    // Searches the Bible of the selected main tab, not pref.LastBibleViewed, as a
			    // keyword AND query on the trimmed text, then records the result through
			    // UpdateSearch.
			    Core.Objects.Bible bible = bibleCol[this.thMain.SelectedIndex];
                SearchHelper search = new SearchHelper();
                string html = search.SearchBooks(QueryType.KeywordANDSearch2, cboSearchControl.Text.Trim(), bible.BibleID);
                this.UpdateSearch(cboSearchControl.Text.Trim(), html);
                cboSearchControl.Focus();
			}
			finally
			{
				Search_Simple1.Enabled = Janus.Windows.UI.InheritableBoolean.True;
				cboSearchControl.Enabled = true;
				thSearch.DisableEvents = false;
			}

		}

        /// <summary>
        /// Clears the search tabs and the combo, then adds one tab and one combo item for each
        /// history entry, in history order.
        /// </summary>
        private void FillSearchHistoryTabs()
        {
            try
            {
                thSearch.TabPages.Clear();
                if (cboSearchControl.Items != null)
                    cboSearchControl.Items.Clear();
                thSearch.DisableEvents = true;
                foreach (Core.Common.SearchHistory o in Core.Common.Preferences.Instance.MySearchHistory)
                {
                    try
                    {
                        string s = o.Query;
                        // Queries longer than 8 characters keep their first 7 characters plus
                        // "...", so "righteousness" becomes "righteo..."; queries of 8 characters
                        // or fewer stay whole.
                        if (s.Length > 8)
                            s = s.Substring(0, 7) + "...";
                        Core.UserControls.HTMLTabPage tab = new Core.UserControls.HTMLTabPage(s, Core.UserControls.HTMLTabPageType.Commentary);
                        // We change the text after creation, because we don't want it to be in the TLA. (Its a search thing)
                        tab.Text = s;
                        tab.ToolTipText = bibleCol[this.thMain.SelectedIndex].BibleNameShort + ": " + o.Query;
                        thSearch.HTMLAddTabPage(tab, ctxSearchMenu);
                        // The stored result HTML is navigated to with the "#00" anchor. An
                        // out-of-range error skips just that entry, while any other error ends the
                        // loop; the finally block always lowers the flag.
                        Core.Common.GeneralTools.CreateHTMLFileAndNavigateToIt(tab.HTMLControl, o.Html, "#00");
                        cboSearchControl.Items.Add(o.Query, o.Query);
                    }
                    catch (System.ArgumentOutOfRangeException argexcept)
                    {
                        argexcept.GetBaseException();
                    }
                }
            }
            catch
            { }
            finally
            {
                thSearch.DisableEvents = false;
            }
        }

		public void MainFormTitleUpdate()
		{
			try
			{
				// Always do this first.
				int bk = this.pref.LastBookViewed;
				int ch = this.pref.LastChapterViewed;
				Core.Objects.Bible b =bibleCol[this.pref.LastBibleViewed];
				// The chapter index is zero-based, so index 2 shows as chapter 3, followed by the
				// Bible's long name in brackets. Any failure falls back to a fixed title.
				this.Text = string.Format("{0} {1}      ({2})", b.BookNames[bk], ch + 1, b.BibleNameLong);
			}
            catch (Exception excep) 
            {
                excep.GetBaseException();
                this.Text = "Bible Software"; 
            }
		}

		private void ExportHelper(TextType type, TextDestinationType dest)
		{	
			// All four panes are read, but only the one chosen by type is used; its HTML is
			// wrapped in html and body tags.
			string h = thMain.HTMLCurrentHTMLText;
			string c = thCom.HTMLCurrentHTMLText;
			string ref1 = thRef.HTMLCurrentHTMLText;
			string s = thSearch.HTMLCurrentHTMLText;
			string html = "";
			string txt = "";
			switch (type)
			{
				case (TextType.Bible):
					html = "<html><body>" + h + "</body></html>";
					txt = thMain.HTMLCurrentPlainText;
					break;
				case (TextType.Commentary):
					html = "<html><body>" + c + "</body></html>";
					txt = thCom.HTMLCurrentPlainText;
					break;
				case (TextType.Reference):
					html = "<html><body>" + ref1 + "</body></html>";
					txt = thRef.HTMLCurrentPlainText;
					break;
				case (TextType.Search):
					html = "<html><body>" + s + "</body></html>";
					txt = thSearch.HTMLCurrentPlainText;
					break;
			}
			switch (dest)
			{
				case TextDestinationType.Word:
					// Word receives the pane's plain text, not its HTML.
					Core.Common.GeneralTools.OpenInWord(txt);
					break;
				case TextDestinationType.Print:

					// When DoneOnce("PDF") returns false, only the download offer is made and
					// nothing is printed; a later call prints the chosen pane.
					if( !GeneralTools.DoneOnce("PDF") )
					{
						DialogResult dr = System.Windows.Forms.MessageBox.Show(this, "In order to create a PDF, you need the FREE PDF printer installed. \n\nWould you like to download it now?", "Install PDF Printer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (dr == DialogResult.Yes)
							Core.Common.GeneralTools.InternetRun("http://prdownloads.sourceforge.net/pdfcreator/PDFCreator-0_8_0_AFPLGhostscript.exe?download");
						break;
					}

					switch (type)
					{
						case (TextType.Bible):
							this.thMain.HTMLCurrentTabPage.HTMLPrint();
							break;
						case (TextType.Commentary):
							this.thCom.HTMLCurrentTabPage.HTMLPrint();
							break;
						case (TextType.Reference):
							this.thRef.HTMLCurrentTabPage.HTMLPrint();
							break;
						case (TextType.Search):
							if( this.thSearch.HTMLCurrentTabPage !=null )
								this.thSearch.HTMLCurrentTabPage.HTMLPrint();
							break;
					}				
					break;
				case TextDestinationType.File:
					saveFileDialog.DefaultExt = ".html";
					saveFileDialog.Title = "Export to HTML";
					saveFileDialog.InitialDirectory = @"c:\";
					saveFileDialog.Filter = "HTML|*.html";
					DialogResult result;
					result = saveFileDialog.ShowDialog();
					if ( result == DialogResult.OK )
					{
						// The file is written with CreateText, which overwrites an existing file
						// of that name; the writer is closed even when writing fails.
						using (StreamWriter sw=System.IO.File.CreateText(saveFileDialog.FileName))
							sw.Write(html);
					}
					break;
			}
		}

		private void DoMornEveHelper(DateTime dt)
		{
			// When the reading book is missing, the add-from-CD form is shown modally and nothing
			// is looked up.
			if( !GeneralTools.IsInstalled(IsInstalledType.SpurgeonMornEvenBook) )
			{
				System.Windows.Forms.MessageBox.Show(this,"Spurgeon's Morning And Eve Reading (MornEve.bix) is not installed.\n\nClick OK to add it from your CD.","Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                WinUI.AddFromCD.frmAddFromCD frm = new WinUI.AddFromCD.frmAddFromCD();
                frm.ShowDialog();
				return;
			}
			int book = 0;
			int chapter = 0;
			SearchHelper sh = new SearchHelper();
			// The lookup gives one-based values, and 0 in either means no reading. The commentary
			// pane switches to the "SME" tab first; book 1 chapter 3 becomes LastBookViewed 0 and
			// LastChapterViewed 2 before the redraw.
			sh.MornEvenBookChapter(dt, out book, out  chapter);
			this.thCom.HTMLSetTabPage("SME");
			if(book > 0 && chapter > 0)
			{
				this.pref.LastBookViewed = book-1;
				this.pref.LastChapterViewed = chapter-1;
				this.UpdateBibleComRefWithNavigationChange();
			}
			else 
				MessageBox.Show(this,"Morning and Evening reading not found for this date","Not Found", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

    }
}
