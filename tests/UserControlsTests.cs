using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.Search;
using Core.UserControls;
using HtmlEngine;
using Janus.Windows.UI.Dock;
using WinUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// The HTML panes, the trees and the popup through MainForm: links in the panes, hovering,
	/// tab switches, the Navigator and MyHistory trees, copying from a pane.
	/// </summary>
	public class UserControlsTests
	{
		#region Helpers

		private static string Chapter(int book, int chapter)
		{
			return BibleCollection.Instance[Preferences.Instance.LastBibleViewed].Books[book].Chapters[chapter].GetChapterHTML();
		}

		/// <summary>Picks the chapter node of a book in the Navigator, as a click does.</summary>
		private static void Pick(BibleTree tree, string book, int chapter)
		{
			TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == book);
			tree.SelectedNode = node.Nodes[chapter - 1];
		}

		#endregion

		#region Links and hovering

		/// <summary>
		/// A search shows its result page in a new search tab (read back as the pane's HTML and
		/// text); a click on a verse link in it shows that chapter in the Bible pane.
		/// </summary>
		[Fact]
		public void VerseLinkInASearchResultMovesTheBiblePane()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				HTMLTab search = m.Field<HTMLTab>("thSearch"), bible = m.Field<HTMLTab>("thMain");
				m.Field<Janus.Windows.EditControls.UIComboBox>("cboSearchControl").Text = "Nicodemus";
				m.Command("cbSearch_CommandClick", "SEARCH_SIMPLE");

				Assert.Equal(Preferences.Instance.MySearchHistory[0].Html, search.HTMLCurrentHTMLText);
				Assert.Contains("John 3:1", search.HTMLCurrentPlainText);
				Click(View(search), "bible|");

				Assert.Equal(42, Preferences.Instance.LastBookViewed);
				Assert.Equal(2, Preferences.Instance.LastChapterViewed);
				Assert.Equal(Chapter(42, 2), bible.HTMLCurrentHTMLText);
				Assert.StartsWith("John 3", m.Form.Text);
			}
		}

		/// <summary>
		/// A Strong's link on a word of the chapter switches the reference pane to Strong's and
		/// shows the entry; in the Search Center a Greek number in the list shows its detail.
		/// </summary>
		[Fact]
		public void StrongsLinkShowsTheEntry()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				HTMLTab bible = m.Field<HTMLTab>("thMain"), reference = m.Field<HTMLTab>("thRef");
				Click(View(bible), "reference|STR|7225|");
				Assert.Equal("STR", reference.HTMLCurrentTabPage.Text);
				Assert.Equal(new SearchHelper().SingleStrongHtmlComprehensive(AncientLanguage.Hebrew, 7225), reference.HTMLCurrentHTMLText);
				Assert.Equal(Chapter(0, 0), bible.HTMLCurrentHTMLText);

				using (WinUI.Search.frmSearch form = new WinUI.Search.frmSearch())
				{
					form.FormMain = m.Form;
					form.SearchTabToShow = 3;
					form.Show();
					Control list = form.Controls.Find("gpStrongsResults", true)[0].Controls[0];
					Control detail = form.Controls.Find("gpStrongsDetail", true)[0].Controls[0];
					form.Controls.Find("txtSearchStrongs", true)[0].Text = "26";
					((RadioButton)form.Controls.Find("rbHebrew", true)[0]).Checked = true;
					((RadioButton)form.Controls.Find("rbGreek", true)[0]).Checked = true;
					HtmlView view = (HtmlView)list.Controls[0];
					Click(view, "tgreek|26");
					Assert.Contains("G26", ((HtmlView)detail.Controls[0]).PlainText);
				}
			}
		}

		/// <summary>
		/// Hovering a verse link shows the yellow popup with that verse; leaving it, or hovering a
		/// link that names no verse, hides it.
		/// </summary>
		[Fact]
		public void HoveringAVerseLinkShowsThePopup()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				HTMLTab commentary = m.Field<HTMLTab>("thCom"), bible = m.Field<HTMLTab>("thMain");
				Control popup = m.Field<Control>("popup");
				Hover(View(commentary), "commentary|||0|0|0");
				Assert.True(popup.Visible);
				Assert.StartsWith("Genesis 1:1 In the beginning God created", popup.Controls[0].Text);
				Hover(View(commentary), null);
				Assert.False(popup.Visible);

				Hover(View(bible), "reference|STR|");
				Assert.False(popup.Visible);
			}
		}

		#endregion

		#region Tabs and trees

		/// <summary>
		/// Choosing another Bible or commentary tab shows that module at the current chapter;
		/// with DisableEvents on, a tab change does nothing else; an unknown code selects no tab.
		/// </summary>
		[Fact]
		public void SwitchingATabShowsThatModule()
		{
			using (MainWindow m = new MainWindow(42, 2))
			{
				HTMLTab bible = m.Field<HTMLTab>("thMain"), commentary = m.Field<HTMLTab>("thCom");
				bible.SelectedIndex = 1;
				Assert.Equal(1, Preferences.Instance.LastBibleViewed);
				Assert.Equal(BibleCollection.Instance[1].Books[42].Chapters[2].GetChapterHTML(), bible.HTMLCurrentHTMLText);

				Assert.True(commentary.HTMLSetTabPage("SME"));
				Assert.Equal(CommentaryCollection.Instance[commentary.SelectedIndex].GetCommentaryHTML(42, 2), commentary.HTMLCurrentHTMLText);
				Assert.False(commentary.HTMLSetTabPage("XYZ"));

				bible.DisableEvents = true;
				bible.SelectedIndex = 0;
				bible.DisableEvents = false;
				Assert.Equal(1, Preferences.Instance.LastBibleViewed);
			}
		}

		/// <summary>
		/// Picking a chapter in the Navigator shows it in every pane and puts it first in MyHistory,
		/// which keeps its newest entries up to the setting; picking an entry returns there (in its
		/// Bible's tab) without adding one; the history comes back on the next start.
		/// </summary>
		[Fact]
		public void TreesNavigateAndKeepHistory()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				Preferences p = Preferences.Instance;
				BibleTree navigator = m.Field<BibleTree>("tvNavigate");
				HistoryTree history = m.Field<HistoryTree>("tvHistory");
				HTMLTab bible = m.Field<HTMLTab>("thMain"), commentary = m.Field<HTMLTab>("thCom");
				p.MyHistoryItemsToRemeber = 2;

				Pick(navigator, "John", 3);
				Assert.Equal(Chapter(42, 2), bible.HTMLCurrentHTMLText);
				Assert.Equal(CommentaryCollection.Instance[commentary.SelectedIndex].GetCommentaryHTML(42, 2), commentary.HTMLCurrentHTMLText);
				Pick(navigator, "Matthew", 3);
				Pick(navigator, "Psalms", 23);
				Assert.Equal(new[] { "Psalms 23", "Matthew 3" }, history.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ', '(')[0] + " " + n.Text.Split(' ')[1]));

				m.Field<UIPanelGroup>("pgNavigate").SelectedPanel = m.Field<UIPanel>("plHistory");
				Application.DoEvents();
				bible.SelectedIndex = 1;
				history.SelectedNode = history.Nodes[1];
				Assert.Equal(0, bible.SelectedIndex);
				Assert.Equal(Chapter(39, 2), bible.HTMLCurrentHTMLText);
				Assert.Equal("Chapter 3", navigator.SelectedNode.Text);
				Assert.Equal("Matthew", navigator.SelectedNode.Parent.Text);
				Assert.Equal(2, history.Nodes.Count);

				p.SaveChanges();
				Reset(typeof(Preferences), "instance");
				using (HistoryTree restored = new HistoryTree())
					Assert.Equal(history.Nodes.Cast<TreeNode>().Select(n => n.Text), restored.Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		#endregion

		#region Copying

		/// <summary>
		/// Copy takes the pane's selection as text, Copy (Formatted) as HTML too, and Copy Full
		/// Text the whole page; the highlighter without a selection asks for one.
		/// </summary>
		[Fact]
		public void CopyTakesThePaneSelection()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				HTMLTab bible = m.Field<HTMLTab>("thMain");
				HtmlView view = View(bible);
				Select(view, "In the beginning God");
				m.Command("cbMainForm_CommandClick", "EDIT_COPY");
				Assert.Equal("In the beginning God", Clipboard.GetText());
				m.Command("cbMainForm_CommandClick", "EDIT_COPY_FORMATTED");
				Assert.Contains("StartFragment", (string)Clipboard.GetData(DataFormats.Html));

				Select(view, "");
				List<string> messages = DismissingMessageBoxes(delegate { m.Command("cbMainForm_CommandClick", "HIGHLIGHT"); });
				Assert.Equal(new[] { "Please select text first." }, messages);
				m.Command("cbMainForm_CommandClick", "EDIT_COPY");
				Assert.Equal(bible.HTMLCurrentPlainText, Clipboard.GetText());
			}
		}

		#endregion
	}
}
