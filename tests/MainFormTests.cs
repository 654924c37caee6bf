using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.UserControls;
using HtmlEngine;
using Janus.Windows.EditControls;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using WinUI;
using WinUI.Notes;
using WinUI.Search;
using XHTMLEdit;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// MainForm and its forms: start and close, the edition gates, reading and navigating,
	/// marking and notes, search and the daily reading.
	/// </summary>
	public class MainFormTests
	{
		#region Helpers

		private static string Chapter(int bible, int book, int chapter)
		{
			return BibleCollection.Instance[bible].Books[book].Chapters[chapter].GetChapterHTML();
		}

		private static frmSearch SearchCenter()
		{
			return Application.OpenForms.OfType<frmSearch>().Single();
		}

		#endregion

		#region Start and close

		/// <summary>
		/// A first start shows a tab per module, Genesis 1 and "Book N (Bible)"; bounds, docking layout,
		/// position (also selected in the book tree) and searches are saved on File > Exit and shown by
		/// the next start. Both starts reach the end of MainForm_Load (no error logged). A start with a
		/// data folder missing says so and ends.
		/// </summary>
		[Fact]
		public void StartShowsTheSavedStateAndCloseKeepsIt()
		{
			using (new KeptState())
			using (new KeptFile(Config.MyMainFormPrefPath))
			using (new KeptFile(ErrorsLog))
			{
				File.Delete(PrefsPath);
				File.Delete(Config.MyMainFormPrefPath);
				File.Delete(ErrorsLog);
				Restart();
				List<string> first = new List<string>();
				RunMain(delegate(MainForm f)
				{
					first.Add(f.Text);
					first.Add(string.Join(",", new[] { "thMain", "thCom", "thRef", "thSearch" }.Select(n => Field<HTMLTab>(f, n).TabPages.Count)));
					first.Add(Field<HTMLTab>(f, "thMain").HTMLCurrentPlainText);
					f.SetBounds(50, 60, 900, 700);
					UIPanelGroup navigate = Field<UIPanelGroup>(f, "pgNavigate");
					navigate.Width = 260;
					navigate.SelectedPanel = Field<UIPanel>(f, "plHistory");
					BibleTree tree = Field<BibleTree>(f, "tvNavigate");
					tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "John").Nodes[2];
					Field<UIComboBox>(f, "cboSearchControl").Text = "Nicodemus";
					Command(f, "cbSearch_CommandClick", "SEARCH_SIMPLE");
				});
				Assert.False(File.Exists(ErrorsLog));
				Assert.Equal("Genesis 1      (King James Version)", first[0]);
				Assert.Equal(string.Format("{0},{1},{2},0", BibleCollection.Instance.Count, CommentaryCollection.Instance.Count, ReferenceCollection.Instance.Count), first[1]);
				Assert.Contains("In the beginning God created", first[2]);

				Restart();
				List<string> second = new List<string>();
				RunMain(delegate(MainForm f)
				{
					second.Add(f.Bounds.ToString());
					second.Add(Field<UIPanelGroup>(f, "pgNavigate").Width + " " + Field<UIPanelGroup>(f, "pgNavigate").SelectedPanel.Name);
					second.Add(f.Text);
					second.Add(Field<HTMLTab>(f, "thMain").HTMLCurrentHTMLText);
					second.Add(Field<HTMLTab>(f, "thSearch").TabPages.Count + " " + Field<HTMLTab>(f, "thSearch").HTMLCurrentPlainText);
					second.Add(Field<BibleTree>(f, "tvNavigate").SelectedNode.FullPath);
				});
				Assert.False(File.Exists(ErrorsLog));
				Assert.Equal(new System.Drawing.Rectangle(50, 60, 900, 700).ToString(), second[0]);
				Assert.Equal("260 plHistory", second[1]);
				Assert.Equal("John 3      (King James Version)", second[2]);
				Assert.Equal(Chapter(0, 42, 2), second[3]);
				Assert.StartsWith("1 ", second[4]);
				Assert.Contains("John 3:1", second[4]);
				Assert.Equal("John\\Chapter 3", second[5]);

				Directory.Move(AppFile("commentaries"), AppFile("commentaries.kept"));
				try
				{
					Assert.Contains("There are missing folder(s) or files. Please re-install the downloaded or CD version (http://evbelix.example).", RunMain(null));
				}
				finally
				{
					Directory.Move(AppFile("commentaries.kept"), AppFile("commentaries"));
				}
			}
		}

		/// <summary>
		/// The build's edition, Bible, asks to register at the first start, the stand-in customer
		/// service refuses the address, and the trial (30 days from the first start) shows at each
		/// start; Free, set by the test's own call, asks to register at each start.
		/// </summary>
		[Fact]
		public void TheEditionAsksToRegisterOnceShowsTheTrialAndTheServiceRefuses()
		{
			using (new KeptState())
			using (new KeptFile(DoneOncePath))
			using (new KeptFile(TrialPath))
			using (StandInService service = new StandInService())
			{
				File.Delete(DoneOncePath);
				File.Delete(TrialPath);
				Restart();
				string days = null;
				List<string> seen = RunMain(f => { }, delegate(Form d)
				{
					if (d is frmTrialPeriod)
						days = Find<Label>(d, "lblDays").Text;
					else
					{
						Find<TextBox>(d, "txtEmail").Text = "reader@example.org";
						Find<Button>(d, "btnRegister").PerformClick();
					}
				});
				Assert.Equal(new[] { "frmRegister", "frmTrialPeriod" }, seen.Where(t => t.StartsWith("frm")));
				Assert.Contains("The registration could not be completed. Please try again later.", seen);
				Assert.True(service.WaitFor("AddCustomerTrial from reader@example.org: refused"));
				Assert.StartsWith("You have 30 day(s) left", days);
				Assert.False(GeneralTools.IsRegistered());

				Restart();
				Assert.Equal(new[] { "frmTrialPeriod" }, RunMain(f => { }).Where(t => t.StartsWith("frm")));
				Restart();
				Edition(ApplicationFlavour.Free);
				Assert.Equal(new[] { "frmRegister" }, RunMain(f => { }).Where(t => t.StartsWith("frm")));
			}
		}

		/// <summary>
		/// A Trial.xml that can't be read is a trial that is over: closing the dialog ends the program
		/// (Main returns without the main window, nothing logged).
		/// </summary>
		[Fact]
		public void AnUnreadableTrialEndsTheProgram()
		{
			using (new KeptState())
			using (new KeptFile(TrialPath))
			using (new KeptFile(ErrorsLog))
			{
				File.WriteAllText(TrialPath, "<Trial FirstStart=");
				File.Delete(ErrorsLog);
				Restart();
				string days = null;
				Assert.Contains("frmTrialPeriod", RunMain(null, delegate(Form d) { if (d is frmTrialPeriod) days = Find<Label>(d, "lblDays").Text; }));
				Assert.StartsWith("Your trial period is over.", days);
				Assert.False(File.Exists(ErrorsLog));
			}
		}

		#endregion

		#region Reading and navigating

		/// <summary>
		/// Go to verse (GO_GO, Enter in the verse box) shows the chapter; an unknown book or chapter
		/// gives the code's message and stays.
		/// </summary>
		[Fact]
		public void GoToVerseShowsTheChapterOrSaysItCannot()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				TextBox chapter = (TextBox)m.Field<UICommand>("GO_Chapter1").Control;
				TextBox verse = (TextBox)m.Field<UICommand>("GO_Verse1").Control;
				Func<string, string, List<string>> go = delegate(string book, string ch)
				{
					m.Field<UIComboBox>("cboGoControl").Text = book;
					chapter.Text = ch;
					verse.Text = "16";
					return DismissingMessageBoxes(delegate { m.Menu("GO_GO"); });
				};
				Assert.Empty(go("joh", "3"));
				Assert.Equal(Chapter(0, 42, 2), m.Pane("thMain").HTMLCurrentHTMLText);
				Assert.StartsWith("John 3 ", m.Form.Text);
				chapter.Text = "1";
				m.Call("GO_Verse1_KeyDown", verse, new KeyEventArgs(Keys.Enter));
				Assert.StartsWith("John 1 ", m.Form.Text);

				const string unable = "Unable to determine what Book/Chapter/Verse you wish to see.\n\nYou Entered: ";
				Assert.Equal(new[] { unable + "Jhn+3:16" }, go("Jhn", "3"));
				Assert.Equal(new[] { unable + "John+30:16" }, go("John", "30"));
				Assert.Equal("1", chapter.Text);
				Assert.StartsWith("John 1 ", m.Form.Text);
			}
		}

		/// <summary>A reference link opens the entry; an "autotabcom" link switches the commentary tab, its hover shows the verse.</summary>
		[Fact]
		public void ReferenceAndCommentaryLinksOpenTheirPanes()
		{
			using (MainWindow m = new MainWindow(39, 2))
			{
				HTMLTab bible = m.Pane("thMain"), reference = m.Pane("thRef"), commentary = m.Pane("thCom");
				m.Menu("VIEW_LINKS");
				commentary.HTMLSetTabPage("SME");
				Click(View(bible), "reference|NTB|BAPTISM|39|2|12");
				Assert.Equal("NTB", reference.HTMLCurrentTabPage.Text);
				Assert.Equal(ReferenceCollection.Instance[reference.SelectedIndex].GetReferenceHTMLByUniqueID("BAPTISM"), reference.HTMLCurrentHTMLText);

				Hover(View(bible), "autotabcom|SCN||39|2|12");
				Assert.StartsWith("Matthew 3:13 ", m.Field<Control>("popup").Controls[0].Text);
				Click(View(bible), "autotabcom|SCN||39|2|12");
				Assert.Equal("SCN", commentary.HTMLCurrentTabPage.Text);
				Assert.Equal(CommentaryCollection.Instance[commentary.SelectedIndex].GetCommentaryHTML(39, 2), commentary.HTMLCurrentHTMLText);
				m.Menu("VIEW_LINKS");
			}
		}

		/// <summary>REF_YELLOW, COM_YELLOW and SEARCH_YELLOW each turn the hover popup off or on.</summary>
		[Fact]
		public void YellowCommandsTurnTheHoverPopupOffAndOn()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				HtmlView view = View(m.Pane("thCom"));
				Control popup = m.Field<Control>("popup");
				Func<bool> hover = delegate { Hover(view, null); Hover(view, "commentary|||0|0|0"); return popup.Visible; };
				Assert.True(hover());
				m.Command("cbRef_CommandClick", "REF_YELLOW");
				Assert.False(hover());
				m.Command("cbCom_CommandClick", "COM_YELLOW");
				Assert.True(hover());
				m.Command("cbSearch_CommandClick", "SEARCH_YELLOW");
				Assert.False(hover());
			}
		}

		/// <summary>A reference tab shows that module for the chapter; the navigator combo an entry.</summary>
		[Fact]
		public void ReferenceTabAndNavigatorComboShowTheEntry()
		{
			using (MainWindow m = new MainWindow(39, 2))
			{
				HTMLTab reference = m.Pane("thRef");
				UIComboBox combo = m.Field<UIComboBox>("cboRefControl");
				Reference ntb = ReferenceCollection.Instance[0];
				reference.SelectedIndex = 1;
				Assert.Equal(ReferenceCollection.Instance[1].GetReferenceHTML("STRONGS"), reference.HTMLCurrentHTMLText);
				reference.SelectedIndex = 0;
				Assert.Equal(ntb.GetReferenceHTML(39, 2), reference.HTMLCurrentHTMLText);
				combo.SelectedIndex = combo.FindStringExact("JORDAN");
				Assert.Equal(ntb.GetReferenceHTMLByUniqueID("JORDAN"), reference.HTMLCurrentHTMLText);
			}
		}

		/// <summary>TOOLS_COMPARE shows two Bibles side by side (chosen by the combos) and toggles back.</summary>
		[Fact]
		public void CompareShowsTwoBiblesAndTogglesBack()
		{
			using (MainWindow m = new MainWindow(42, 2))
			{
				HTMLTab bible = m.Pane("thMain");
				string single = bible.HTMLCurrentHTMLText;
				m.Menu("TOOLS_COMPARE");
				string both = bible.HTMLCurrentHTMLText;
				Assert.True(both.IndexOf("King James Version") > 0 && both.IndexOf("World English Bible") > both.IndexOf("King James Version"));
				m.Field<UIComboBox>("cboCompareBibleFrom").SelectedIndex = 1;
				m.Field<UIComboBox>("cboCompareBibleTo").SelectedIndex = 0;
				Assert.True(bible.HTMLCurrentHTMLText.IndexOf("World English Bible") < bible.HTMLCurrentHTMLText.IndexOf("King James Version"));
				m.Menu("TOOLS_COMPARE");
				Assert.False(Preferences.Instance.BibleCompareModeON);
				Assert.Equal(single, bible.HTMLCurrentHTMLText);
			}
		}

		/// <summary>VIEW_LINKS puts the reference links under the verses and takes them away again.</summary>
		[Fact]
		public void ViewLinksTurnsTheLinksUnderVersesOnAndOff()
		{
			using (MainWindow m = new MainWindow(39, 2))
			{
				HTMLTab bible = m.Pane("thMain");
				Assert.DoesNotContain("autotabcom|", bible.HTMLCurrentHTMLText);
				m.Menu("VIEW_LINKS");
				Assert.Contains("<a href=\"reference|NTB|BAPTISM|39|2|12\">", bible.HTMLCurrentHTMLText);
				m.Menu("VIEW_LINKS");
				Assert.DoesNotContain("autotabcom|", bible.HTMLCurrentHTMLText);
			}
		}

		/// <summary>INCREASEFONT and DECREASEFONT change the stylesheet and every pane draws with it.</summary>
		[Fact]
		public void FontSizeChangesTheStylesheetAndThePanes()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				float size = float.Parse(Preferences.Instance.DisplayFontSize);
				m.Menu("INCREASEFONT");
				Assert.Contains("font-size: " + (size + 1) + "pt;", File.ReadAllText(Config.CSSPath));
				Assert.Equal(size + 1, View(m.Pane("thMain")).Font.SizeInPoints);
				Assert.Equal(size + 1, View(m.Pane("thCom")).Font.SizeInPoints);
				m.Menu("DECREASEFONT");
				Assert.Equal(size, View(m.Pane("thRef")).Font.SizeInPoints);
			}
			GeneralTools.RefreshCSS();
		}

		#endregion

		#region Marking and notes

		/// <summary>
		/// In two-column display the tool switches to one verse per line; the selection keeps the
		/// chosen colour on the next start; HIGHLIGHTCLEAR removes it.
		/// </summary>
		[Fact]
		public void HighlightKeepsTheColourAcrossAStartAndClears()
		{
			const string mark = "<span class=\"Highlight3\" style=\"background-color:#FFC0CB\">He maketh me to lie</span>";
			using (new KeptFile(Path.Combine(Config.UserDataPath, "Highlights.xml")))
			{
				using (MainWindow m = new MainWindow(18, 22))
				{
					Preferences.Instance.ChapterDisplayType = ChapterDisplayType.TwoCol;
					Assert.StartsWith("The Highlighter Tool can only", Assert.Single(DismissingMessageBoxes(() => m.Menu("HIGHLIGHT"))));
					Assert.Equal(new[] { "Please select text first." }, DismissingMessageBoxes(() => m.Menu("HIGHLIGHT")));
					HtmlView view = View(m.Pane("thMain"));
					Select(view, "He maketh me to lie");
					m.Menu("HIGHLIGHT3COLOR");
					m.Menu("HIGHLIGHT");
					Assert.Contains(mark, m.Pane("thMain").HTMLCurrentHTMLText);
				}
				Reset(typeof(BibleCollection), "instance");
				using (MainWindow m = new MainWindow(18, 22))
				{
					Assert.Contains(mark, m.Pane("thMain").HTMLCurrentHTMLText);
					m.Menu("HIGHLIGHTCLEAR");
					Assert.DoesNotContain("Highlight3", m.Pane("thMain").HTMLCurrentHTMLText);
				}
				Reset(typeof(BibleCollection), "instance");
			}
		}

		/// <summary>
		/// VIEW_NOTES opens the chapter's note; what is written and formatted is saved on close and
		/// shown in the chapter, and COM_NOTES opens it again.
		/// </summary>
		[Fact]
		public void NotesAreWrittenSavedAndShownForTheChapter()
		{
			using (new KeptFile(Path.Combine(Config.UserDataPath, "Notes.xml")))
			using (MainWindow m = new MainWindow(42, 2))
			{
				m.Menu("VIEW_NOTES");
				frmNotes notes = Application.OpenForms.OfType<frmNotes>().Single();
				Assert.Equal("My Notes: John 3", notes.Text);
				XHTMLEditControl editor = Field<XHTMLEditControl>(notes, "xhtml");
				editor.Text = "Born again";
				editor.Select(0, 4);
				Call(notes, "Button_CommandClick", notes, CommandArgs("BOLD"));
				// A note that can't be saved (twice) is shown and keeps the window open.
				string saved = Path.Combine(Config.UserDataPath, "Notes.xml");
				File.WriteAllText(saved, "<Notes");
				Assert.StartsWith("Your note could not be saved.", Assert.Single(DismissingMessageBoxes(notes.Close)));
				Assert.False(notes.IsDisposed);
				File.Delete(saved);
				notes.Close();
				Assert.Contains("<b>Born</b> again", m.Pane("thMain").HTMLCurrentHTMLText);

				m.Command("cbCom_CommandClick", "COM_NOTES");
				notes = Application.OpenForms.OfType<frmNotes>().Single();
				editor = Field<XHTMLEditControl>(notes, "xhtml");
				Assert.Equal("<p><b>Born</b> again</p>", editor.BodyXml);
				editor.BodyXml = "";
				notes.Close();
			}
			BibleCollection.ClearCashe();
		}

		#endregion

		#region Search

		/// <summary>Enter in the search bar searches, an empty bar gives the code's message, SEARCH_CLEAR empties the history.</summary>
		[Fact]
		public void SimpleSearchByEnterEmptyAndClear()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				HTMLTab search = m.Pane("thSearch");
				UIComboBox bar = m.Field<UIComboBox>("cboSearchControl");
				bar.Text = "  ";
				Assert.Equal(new[] { "Please enter a phrase or word to search for." }, DismissingMessageBoxes(delegate { m.Command("cbSearch_CommandClick", "SEARCH_SIMPLE"); }));
				// Typed into the bar, which has the focus then.
				for (int i = 0; i < 50 && !bar.Focused; i++) { bar.Focus(); Application.DoEvents(); }
				bar.Text = "Nicodemus";
				m.Call("cboSearchControl_KeyUp", bar, new KeyEventArgs(Keys.Enter));
				Assert.Single(Preferences.Instance.MySearchHistory);
				Assert.Equal("Nicodemus", Preferences.Instance.MySearchHistory[0].Query);
				Assert.Equal("Nicodem...", search.HTMLCurrentTabPage.Text);
				Assert.Contains("John 3:1", search.HTMLCurrentPlainText);
				m.Command("cbSearch_CommandClick", "SEARCH_CLEAR");
				Assert.Empty(Preferences.Instance.MySearchHistory);
				Assert.Equal(0, search.TabPages.Count);
			}
		}

		/// <summary>
		/// The Search Center: exact phrase in chosen books (TOOLS_SEARCH), the bar's text (SEARCH_POWER),
		/// commentaries (COM_SEARCH), a topic into the reference pane (REF_SEARCH), Strong's (REF_STRONGSEARCH).
		/// </summary>
		[Fact]
		public void SearchCenterSearchesBiblesCommentariesReferencesAndStrongs()
		{
			Func<frmSearch, bool> loaded = f => !Field<bool>(f, "loading");
			using (MainWindow m = new MainWindow(0, 0))
			{
				m.Menu("TOOLS_SEARCH");
				frmSearch form = SearchCenter();
				Find<ComboBox>(form, "cboSearchBibleType").SelectedIndex = 2;
				Find<ComboBox>(form, "cboGroups").SelectedIndex = 4;
				Find<ComboBox>(form, "cboSearchBibleText").Text = "In the beginning";
				Find<Button>(form, "btnSearchBible").PerformClick();
				string html = Preferences.Instance.MySearchHistory[0].Html;
				Assert.True(html.Contains("John 1:1") && !html.Contains("Genesis"));
				Assert.Equal(html, m.Pane("thSearch").HTMLCurrentHTMLText);
				Find<ComboBox>(form, "cboGroups").SelectedIndex = 5;
				Find<Button>(form, "btnSearchBible").PerformClick();
				Assert.Contains("No verses were found", m.Pane("thSearch").HTMLCurrentHTMLText);
				form.Close();
				foreach (Form done in Application.OpenForms.OfType<WinUI.Help.MSNForm>().ToList()) done.Close();

				m.Field<UIComboBox>("cboSearchControl").Text = "Nicodemus";
				m.Command("cbSearch_CommandClick", "SEARCH_POWER");
				Assert.Equal("Nicodemus", Find<ComboBox>(form = SearchCenter(), "cboSearchBibleText").Text);
				form.Close();
				WithDialog<frmSearch>(delegate { m.Command("cbCom_CommandClick", "COM_SEARCH"); }, delegate(frmSearch f)
				{
					Find<ComboBox>(f, "cboSearchCommentaryText").Text = "dove";
					Find<Button>(f, "btnSearchCommentary").PerformClick();
				}, loaded);
				Assert.Contains("autotabcom|SCN||39|2|12", m.Pane("thSearch").HTMLCurrentHTMLText);
				Assert.Contains("See also Mark 1:9-11, Luke 3:21-22 and John 1:32-34.", m.Pane("thSearch").HTMLCurrentHTMLText);

				WithDialog<frmSearch>(delegate { m.Command("cbRef_CommandClick", "REF_SEARCH"); }, delegate(frmSearch f)
				{
					ComboBox topic = Find<ComboBox>(f, "cboSearchReference");
					topic.Text = "jordan";
					Call(f, "cboSearchReference_KeyUp", topic, new KeyEventArgs(Keys.N));
					ListBox finds = Find<ListBox>(f, "lstReferenceFinds");
					// A click focuses the list, and the handler goes by that.
					for (int i = 0; i < 50 && !finds.Focused; i++) { finds.Focus(); Application.DoEvents(); }
					finds.SelectedIndex = -1;
					finds.SelectedIndex = 0;
				}, loaded);
				Assert.Equal(ReferenceCollection.Instance[0].GetReferenceHTMLByUniqueID("JORDAN"), m.Pane("thRef").HTMLCurrentHTMLText);

				WithDialog<frmSearch>(delegate { m.Command("cbRef_CommandClick", "REF_STRONGSEARCH"); }, delegate(frmSearch f)
				{
					Find<TextBox>(f, "txtSearchStrongs").Text = "love";
					Call(f, "txtSearchStrongs_KeyUp", f, new KeyEventArgs(Keys.E));
					Assert.Contains("G26", ((HtmlView)Find<Control>(f, "gpStrongsResults").Controls[0].Controls[0]).PlainText);
				}, loaded);
			}
		}

		/// <summary>
		/// A date picked in the calendar shows its reading in the SME commentary and the Bible at
		/// its chapter; a date without a reading gives the code's message.
		/// </summary>
		[Fact]
		public void DailyReadingShowsTheDaysChapterOrSaysThereIsNone()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				MonthCalendar calendar = m.Field<MonthCalendar>("monthCalendar");
				m.Menu("DAILYREADING_CALENDAR");
				Assert.True(calendar.Visible);
				DateTime day = new DateTime(2024, 1, 2);
				m.Call("monthCalendar_DateSelected", calendar, new DateRangeEventArgs(day, day));
				Assert.False(calendar.Visible);
				HTMLTab commentary = m.Pane("thCom");
				Assert.Equal("SME", commentary.HTMLCurrentTabPage.Text);
				Assert.Contains("The shepherd&#39;s care", commentary.HTMLCurrentHTMLText);
				Assert.Equal(Chapter(0, 18, 22), m.Pane("thMain").HTMLCurrentHTMLText);

				day = new DateTime(2024, 6, 1);
				Assert.Equal(new[] { "Morning and Evening reading not found for this date" },
					DismissingMessageBoxes(delegate { m.Call("monthCalendar_DateSelected", calendar, new DateRangeEventArgs(day, day)); }));
				Assert.StartsWith("Psalms 23 ", m.Form.Text);
			}
		}

		#endregion
	}
}
