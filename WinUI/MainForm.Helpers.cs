/*
 * Helper routines for the main form. They highlight text selected in the Bible browser by routing
 * it through the clipboard, email the HTML of the current tab, open a reference chosen from
 * search, and hide menu items for the online build. They also restore and save the window
 * placement and docking layout, jump to a typed verse, and capture the primary screen to a JPEG.
 * The methods share `pref`, `bibleCol`, `refCol` and the tab hosts. Navigation is applied by
 * updating `pref` first and then calling `UpdateBibleComRefWithNavigationChange`.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WinUI.Common;
using WinUI.Help;
using Core.Common;
using Core.Objects;
using Core.UserControls;
using Core.UserControls.WebBrowserUI;

namespace WinUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Code

		/// <summary>
		/// The clipboard carries the selection. It is first set to a single space, then the browser
		/// copies its selection, and the text is read back and passed to `SetHighlight`. The space
		/// reset makes an empty selection trim to "" instead of reusing stale clipboard text. Any
		/// exception shows a retry message.
		/// </summary>
		private void HighlightHelper()
		{
			try
			{
				// Always goes by selected TAB
				Bible b = bibleCol[thMain.SelectedIndex];
				// In compare, two-column or reference-link mode, the preferences are switched to a
				// single Bible in Complex mode and the view is refreshed. It then returns without
				// highlighting, so the user has to invoke the tool again.
				if (pref.BibleCompareModeON || pref.ChapterDisplayType == ChapterDisplayType.TwoCol || pref.ShowReferenceLinksUnderVerses)
				{
					MessageBox.Show("The Highlighter Tool can only be used with a single Bible in 1 row per verse mode.\n\nClick OK to switch to that mode.", "Compare Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
					pref.BibleCompareModeON = false;
					pref.ChapterDisplayType = ChapterDisplayType.Complex;
					pref.ShowReferenceLinksUnderVerses = false;
					b.Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].Clear();
					UpdateBibleComRefWithNavigationChange();
					return;
				}

				// reset clipboard
				Clipboard.SetDataObject(" ");

				// go to the browser copy HTML
				HtmlControl ctl = thMain.HTMLCurrentTabPage.HTMLControl;
				ctl.Copy(false);

				// get what is on the clipboard
				IDataObject ClipBoardData = Clipboard.GetDataObject();

				// check what type of data
				string checkedText = "";
				// A null clipboard object, or one without text, gets the same prompt as a
				// whitespace-only selection.
				if (ClipBoardData != null && ClipBoardData.GetDataPresent(DataFormats.Text))
				{
					checkedText = (string) ClipBoardData.GetData(DataFormats.Text);

					if (checkedText.Trim() == "")
					{
						MessageBox.Show("Please select text first.");
					}
					else
					{
						// send this string to the set highlight function
						b.Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].SetHighlight(checkedText, highlightColorID);
						UpdateBibleComRefWithNavigationChange();
					}
				}
				else
				{
					MessageBox.Show("Please select text first.");
				}
			}
			catch
			{
				MessageBox.Show("Please try again, there was a momentary problem.", "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Email Helper gets the html of a selected window and sends it off
		/// to the Email object.
		/// </summary>
		public void EmailHelper(TextType type)
		{
			string BibleText = "";
			string ComText = "";
			string RefText = "";
			string SearchText = "";

			// Each case reads the HTML of the current tab in its host and passes it to
			// `GeneralTools.Email`. The search case sends an empty string when no search tabs
			// exist. Types not listed send nothing.
			switch (type)
			{
				case TextType.BibleMain:
					BibleText = thMain.HTMLCurrentHTMLText;
					GeneralTools.Email(BibleText);
					break;

				case TextType.ComMain:
					ComText = thCom.HTMLCurrentHTMLText;
					GeneralTools.Email(ComText);
					break;

				case TextType.Ref:
					RefText = thRef.HTMLCurrentHTMLText;
					GeneralTools.Email(RefText);
					break;

				case TextType.Search:
					if (thSearch.TabPages != null && thSearch.TabPages.Count > 0)
						SearchText = thSearch.HTMLCurrentHTMLText;
					GeneralTools.Email(SearchText);
					break;
			}
		}

		public void HandleRefExternalClickRequestFromSearch(string ReferenceTLA, string UniqueID)
		{
			// The tab is selected before `refCol` is indexed, so `SelectedIndex` points at the
			// reference named by `ReferenceTLA`.
			thRef.HTMLSetTabPage(ReferenceTLA);

			string html = refCol[thRef.SelectedIndex].GetReferenceHTMLByUniqueID(UniqueID);

			GeneralTools.CreateHTMLFileAndNavigateToIt(thRef.HTMLCurrentTabPage.HTMLControl, html, "");
		}

		private void HideMenuItemsBasedOnApplicationFlavour()
		{
			if (pref.AppFlavour == ApplicationFlavour.OnlineStandAlone)
			{
				Help_WhatOnCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
				Help_WhatOnCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				Help_GetCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
				Help_GetCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				AddBooks_FreeCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				AddBooks_FreeCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
				Help_Copyright.Visible = Janus.Windows.UI.InheritableBoolean.True;
				Help_Copyright1.Visible = Janus.Windows.UI.InheritableBoolean.True;
			}
		}
		
		private void RestoreFormStructure()
		{
			if (pref.MainFormWasMaximized) this.WindowState = FormWindowState.Maximized;
			else 
			{
				this.WindowState = FormWindowState.Normal;
				// The stored string is Top,Left,Width,Height. For example, "10,20,800,600" gives
				// Top 10, Left 20, Width 800, Height 600. These parses sit outside the try block,
				// so a malformed value throws to the caller.
				this.Top = int.Parse(Preferences.Instance.MainFormTopLeftWidthHeight.Split(new char[] {','})[0]);
				this.Left = int.Parse(Preferences.Instance.MainFormTopLeftWidthHeight.Split(new char[] {','})[1]);
				this.Width = int.Parse(Preferences.Instance.MainFormTopLeftWidthHeight.Split(new char[] {','})[2]);
				this.Height = int.Parse(Preferences.Instance.MainFormTopLeftWidthHeight.Split(new char[] {','})[3]);
			}

			// load panel layout
			try
			{

				System.IO.FileInfo fi = new System.IO.FileInfo(Config.MyMainFormPrefPath);
				if (fi.Exists)
				{
					// This only runs when the file exists, so OpenOrCreate acts as a plain open
					// here. Any read failure is swallowed (the file closed) and the docking
					// layout stays as designed.
					using (System.IO.Stream panelStream = new System.IO.FileStream(Config.MyMainFormPrefPath, System.IO.FileMode.OpenOrCreate))
						pmMainForm.LoadLayoutFile(panelStream);
				}
			}
			catch
			{
			}
		}

		private void SaveFormLayoutStructure()
		{
			// save panel layout
			try
			{
				// `FileMode.Create` replaces any existing file. Any failure is ignored.
				using (System.IO.Stream panelStream = new System.IO.FileStream(Config.MyMainFormPrefPath, System.IO.FileMode.Create))
					pmMainForm.SaveLayoutFile(panelStream, Janus.Windows.UI.Dock.PersistMode.Standard);
			}
			catch
			{
			}
		}

		private void GoJumpToVerse()
		{
			TextBox txtChapter = (TextBox)GO_Chapter1.Control;
			TextBox txtVerse = (TextBox)GO_Verse1.Control;
			string BookName = cboGoControl.Text;
			string ChapterNum = txtChapter.Text;
			string VerseNum = txtVerse.Text;

			// A chapter or verse that is empty, non-numeric or longer than three characters
			// becomes "1" in both the box and the query. For example, "1000" becomes 1.
			if (ChapterNum == "" || GeneralTools.IsNumeric(ChapterNum) == false || ChapterNum.Length > 3)
			{
				txtChapter.Text = "1";
				ChapterNum = "1";
			}
			if (VerseNum == "" || GeneralTools.IsNumeric(VerseNum) == false || VerseNum.Length > 3)
			{
				txtVerse.Text = "1";
				VerseNum = "1";
			}

			// For example, "John", "3" and "16" produce "John+3:16" for `VerseParse`.
			string Verse = string.Format("{0}+{1}:{2}", BookName, ChapterNum, VerseNum);
			VerseParse vp = new VerseParse(Verse);
			if (!vp.Successful)
			{
				MessageBox.Show("Unable to determine what Book/Chapter/Verse you wish to see.\n\nYou Entered: " + Verse, "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				try
				{
					// The chapter lookup doubles as a range check. An out-of-range book or chapter
					// throws into the catch before `pref` is changed, and the fields are reset to
					// 1.
					bibleCol[pref.LastBibleViewed].Books[vp.Book].Chapters[vp.Chapter].GetChapterHTML();
					pref.LastBookViewed = vp.Book;
					pref.LastChapterViewed = vp.Chapter;
					UpdateBibleComRefWithNavigationChange(vp.Verse);
				}
				catch
				{
					txtChapter.Text = "1";
					txtVerse.Text = "1";
					MessageBox.Show("Unable to determine what Book/Chapter/Verse you wish to see.\n\nYou Entered: " + Verse, "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		#endregion

		#region SCREEN PRINT JPG Code

		/// <summary>
		/// Copies the primary screen from a desktop device context into a bitmap of the same size,
		/// saves it as a JPEG at a fixed path, and returns that path. Any failure returns an empty
		/// string.
		/// </summary>
		public unsafe static string ScreenToJPG()
		{
			try
			{
				IntPtr hdcSrc = CreateDC("DISPLAY", null, null, 
					(System.IntPtr)null); //get a DC for the desktop
				Graphics gDesk= Graphics.FromHdc(hdcSrc);
				Bitmap myBitmap = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, gDesk);    
				Graphics g = Graphics.FromImage(myBitmap);
			
				IntPtr hdcDest = gDesk.GetHdc();    
				IntPtr hdcImage = g.GetHdc();
				BitBlt(hdcImage, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, 
					System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, hdcSrc, 0, 0, 0x00CC0020);
				gDesk.ReleaseHdc(hdcDest);
				g.ReleaseHdc(hdcImage);
				g.Dispose();
				gDesk.Dispose();
				DeleteDC(hdcSrc);

				// save as jpeg
				string screenshotPath = @"c:\ErrorScreenShot.jpg";
				try
				{
					// Removes an earlier screenshot first. A failed delete is ignored, and the
					// save below still runs.
					System.IO.File.Delete(screenshotPath);
				}
				catch
				{
				}

				myBitmap.Save(screenshotPath, System.Drawing.Imaging.ImageFormat.Jpeg);
				myBitmap.Dispose();
				return screenshotPath;
			}
			catch
			{
			}
			return "";
		}
		#endregion
	}
}
