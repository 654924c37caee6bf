/*
 * Exercises the sample modules through the calls the main window and its forms make: chapter HTML
 * from BibleCollection under preferences set by KeptPrefs, highlights kept across a reload of the
 * collection, verse copying and ranges, Strong's links and lookups, the Stories tabs, and
 * SearchHelper's Bible, commentary, topic and reading searches. Preferences.Instance is shared by
 * every test, so each test that changes it runs inside KeptPrefs, which clears cached pages on
 * entry and exit. Forms are driven by TestSupport's reflection helpers, and Application.DoEvents
 * lets queued events run.
 */
using System;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.Search;
using Core.UserControls;
using WinUI.CopyVerses;
using WinUI.Search;
using WinUI.Stories;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// Core.Objects and Core.Search on the shipped sample modules, driven as MainForm and the forms
	/// (Copy Verses, Stories, the Search Center and its book chooser) call them.
	/// </summary>
	public class ObjectsTests
	{
		#region Helpers

		/// <summary>
		/// Keeps the preferences these tests change and puts them back (and drops the cached pages).
		/// </summary>
		private sealed class KeptPrefs : IDisposable
		{
			/// <summary>
			/// Every field but p holds a value read at construction so that Dispose can write it
			/// back; together they cover each preference these tests change.
			/// </summary>
			private readonly Preferences p = Preferences.Instance;
			private readonly bool compare, links;
			private readonly int bible, book, max;
			private readonly ChapterDisplayType display;
			private readonly ReferenceLinkDisplayType linkPlace;

			public KeptPrefs()
			{
				compare = p.BibleCompareModeON; links = p.ShowReferenceLinksUnderVerses;
				bible = p.LastBibleViewed; book = p.LastBookViewed; max = p.MaxSearchResults;
				display = p.ChapterDisplayType; linkPlace = p.RefLinkDisplayType;
				// Each test starts from the first Bible and the Complex layout with compare mode
				// and links off; ClearCashe drops pages built under earlier settings.
				p.BibleCompareModeON = false; p.ShowReferenceLinksUnderVerses = false;
				p.LastBibleViewed = 0; p.ChapterDisplayType = ChapterDisplayType.Complex;
				BibleCollection.ClearCashe();
			}

			public void Dispose()
			{
				p.BibleCompareModeON = compare; p.ShowReferenceLinksUnderVerses = links;
				p.LastBibleViewed = bible; p.LastBookViewed = book; p.MaxSearchResults = max;
				p.ChapterDisplayType = display; p.RefLinkDisplayType = linkPlace;
				// Clearing again keeps pages built under one test's settings from reaching later
				// tests.
				BibleCollection.ClearCashe();
			}
		}

		/// <summary>
		/// The chapter as MainForm renders it: bibleCol[LastBibleViewed].Books[b].Chapters[c].
		/// </summary>
		private static string Chapter(int book, int chapter)
		{
			// Indexes are zero-based: Chapter(39, 2) holds Matthew 3:13, whose link reads
			// bible|||39|2|12.
			return BibleCollection.Instance[Preferences.Instance.LastBibleViewed].Books[book].Chapters[chapter].GetChapterHTML();
		}

		private static int Count(string text, string part)
		{
			// Splitting gives one more piece than there are non-overlapping occurrences: "a<b<c"
			// split on "<" gives three pieces, so the count is 2.
			return text.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
		}

		#endregion

		[Fact]
		public void LinksNextToVersesGoInTheirOwnColumn()
		{
			using (new KeptPrefs())
			{
				Preferences p = Preferences.Instance;
				p.ShowReferenceLinksUnderVerses = true;
				p.RefLinkDisplayType = ReferenceLinkDisplayType.NextToVerse;
				// The cache was cleared before these two settings changed, so it is cleared again
				// for the page to render with the links column.
				BibleCollection.ClearCashe();
				Assert.Contains("<td class=\"RefLinks\"", Chapter(39, 2));
			}
		}

		[Fact]
		public void HighlightsAreKeptAcrossARestartAndCleared()
		{
			using (new KeptPrefs())
			{
				// The text HighlightHelper (MainForm.Helpers.cs) copies from a one-verse-per-row page.
				Chapter psalm = BibleCollection.Instance[0].Books[18].Chapters[22];
				// The copied text runs from verse 1 into verse 2, so the expected HTML has a
				// Highlight3 span in each verse; the 3 picks that class and its colour.
				psalm.SetHighlight("1\tThe LORD is my shepherd; I shall not want.\r\n2\tHe maketh me to lie", 3);

				// Dropping the singleton makes the next Instance load again, so these checks prove
				// the highlight was stored; Chapter(0, 0) shows it did not spread to another
				// chapter.
				Reset(typeof(BibleCollection), "instance");
				string html = Chapter(18, 22);
				Assert.Contains("<span class=\"Highlight3\" style=\"background-color:#FFC0CB\">He maketh me to lie</span>", html);
				Assert.Contains("<span class=\"Highlight3\" style=\"background-color:#FFC0CB\">; I shall not </span>", html);
				Assert.DoesNotContain("Highlight3", Chapter(0, 0));

				// The clearing is checked after a second reload, so it must be stored as well.
				BibleCollection.Instance[0].Books[18].Chapters[22].ClearHighlight();
				Reset(typeof(BibleCollection), "instance");
				Assert.DoesNotContain("Highlight3", Chapter(18, 22));
			}
		}

		[Fact]
		public void CopyVersesCopiesARangeAcrossAChapterEnd()
		{
			using (new KeptPrefs())
			using (frmCopyVerses form = new frmCopyVerses())
			{
				// Combo index 42 is John, counted from zero, while the Bible methods below take 43
				// for the same book; rb1Verse with chkHTML off gives plain text, one referenced
				// verse per CRLF-ended line.
				Field<Janus.Windows.EditControls.UIComboBox>(form, "cboFromBook").SelectedIndex = 42;
				Field<Janus.Windows.GridEX.EditControls.NumericEditBox>(form, "txtFromChapter").Value = 1;
				Field<Janus.Windows.GridEX.EditControls.NumericEditBox>(form, "txtFromVerse").Value = 51;
				Field<Janus.Windows.EditControls.UIComboBox>(form, "cboToBook").SelectedIndex = 42;
				Field<Janus.Windows.GridEX.EditControls.NumericEditBox>(form, "txtToChapter").Value = 3;
				Field<Janus.Windows.GridEX.EditControls.NumericEditBox>(form, "txtToVerse").Value = 1;
				Field<Janus.Windows.EditControls.UIRadioButton>(form, "rb1Verse").Checked = true;
				Field<Janus.Windows.EditControls.UICheckBox>(form, "chkHTML").Checked = false;
				Call(form, "btnOk_Click", form, EventArgs.Empty);
				Assert.Equal("John 1:51 And he saith unto him, Verily, verily, I say unto you, Hereafter ye shall see heaven open, and the angels of God ascending and descending upon the Son of man.\r\n"
					+ "John 3:1 There was a man of the Pharisees, named Nicodemus, a ruler of the Jews:\r\n", Clipboard.GetText());
			}
			// VerseExists being false for 43, 1, 52 shows John 1 ends at verse 51, so this range
			// crosses a chapter end; ParaComplex runs the verses together and ends with the range
			// and version.
			Bible web = BibleCollection.Instance[1];
			Assert.False(web.VerseExists(43, 1, 52));
			string para = web.GetVerseRange(43, 1, 51, 43, 3, 1, ChapterDisplayType.ParaComplex, false);
			Assert.StartsWith("1:51 He said to him,", para);
			Assert.Contains("Son of Man.\u201d 3:1 Now there was a man of the Pharisees named Nicodemus", para);
			Assert.EndsWith("(John 1:51 - John 3:1 WEB)", para);
		}

		[Fact]
		public void StrongsNumbersFromAVerseLinkTheSearchCenterAndTheTab()
		{
			using (new KeptPrefs())
			{
				Reference strongs = null;
				foreach (Reference r in ReferenceCollection.Instance)
					if (r.RefType == Reference.ReferenceType.Strongs)
						strongs = r;
				// The tagged word links the number; the verse's "Strong's" link lists its numbers.
				Assert.Contains("<a href=\"reference|STR|430|0|0|0\">God</a>", Chapter(0, 0));
				Assert.Contains("<a href=\"reference|STR|7225|0|0|0\">H7225</a>", strongs.GetReferenceHTML(0, 0, 0));
				Assert.DoesNotContain("H776", strongs.GetReferenceHTML(0, 0, 2));
				// The start page lists the numbers MainForm reads a link as: Greek while John is on show.
				Preferences.Instance.LastBookViewed = 42;
				string start = strongs.GetReferenceHTML("STRONGS");
				Assert.Contains("<a href=\"reference|STR|2316|-1|-1|-1\">G2316</a>", start);
				Assert.DoesNotContain("H430", start);

				SearchHelper helper = new SearchHelper();
				string god = helper.SingleStrongHtmlComprehensive(AncientLanguage.Hebrew, 430);
				Assert.Contains("<a name=\"430\"></a>", god);
				Assert.Contains("<a href=\"bible|||0|0|0\">Genesis 1:1</a> (KJV)", god);
				Assert.Contains("<a href=\"thebrew|430\">H430</a>", helper.SearchStrongs("430", AncientLanguage.OT));
				string love = helper.SearchStrongs("love", AncientLanguage.GNT);
				Assert.Contains("<a href=\"tgreek|26\">G26</a>", love);
				Assert.DoesNotContain("thebrew", love);
				Assert.Contains("No Strong's entries", helper.SearchStrongs("zzz", AncientLanguage.OT));
				Assert.Contains("G2316", helper.SingleStrongHtml(AncientLanguage.GNT, 2316));
			}
		}

		[Fact]
		public void StoriesTickTheGospelsThatTellItAndCrossTheOthers()
		{
			using (new KeptPrefs())
			using (frmStories form = new frmStories())
			{
				form.Show();
				// DoEvents lets the queued Load and paint events run so the tree and tabs are
				// filled before they are read.
				Application.DoEvents();
				HTMLTab tabs = Field<HTMLTab>(form, "tabMain");
				TreeView tree = Field<TreeView>(form, "tvStories");
				// Top nodes carry a Tag starting with Group and hold the stories, so
				// Nodes[1].Nodes[0] is the second group's first story; the asserted texts place
				// Matthew on tab 0 and John on tab 3.
				Assert.StartsWith("Group", (string)tree.Nodes[0].Tag);
				// The first story, "The Word became flesh", is only in John.
				Assert.Contains("Story not recorded in Matthew", ((HTMLTabPage)tabs.TabPages[0]).HTML);
				Assert.Contains("In the beginning was the Word", ((HTMLTabPage)tabs.TabPages[3]).HTML);

				tree.SelectedNode = tree.Nodes[1].Nodes[0];
				Application.DoEvents();
				Assert.Equal("The baptism of Jesus", tree.SelectedNode.Text);
				for (int i = 0; i < 4; i++)
					Assert.DoesNotContain("Story not recorded", ((HTMLTabPage)tabs.TabPages[i]).HTML);
				Assert.Contains("This is my beloved Son", ((HTMLTabPage)tabs.TabPages[0]).HTML);
				form.Close();
			}
		}

		[Fact]
		public void BibleSearchByQueryTypeChosenBooksCapAndNoMatch()
		{
			using (new KeptPrefs())
			using (Form host = new Form())
			{
				SearchHelper helper = new SearchHelper();
				string[] all = null;
				// Each found verse gives one link starting with bible|||, so counting those links
				// counts hits; because all stays null, every book is searched.
				Func<string, int> hits = html => Count(html, "<a href=\"bible|||");
				// The search bar (MainForm.Events.cs, SimpleSearch): every word.
				string bar = helper.SearchBooks(QueryType.KeywordANDSearch2, "God loved", BibleCollection.Instance[0].BibleID);
				Assert.StartsWith(GeneralTools.HtmlHeader() + "<a name=\"00\"></a>", bar);
				Assert.Contains("<a href=\"bible|||42|2|15\">John 3:16</a>", bar);
				Assert.Equal(1, hits(bar));
				Assert.Contains("<span class=\"SearchResult\">loved</span>", bar);
				int darkness = hits(helper.SearchBooks(all, QueryType.AnyWord, "darkness", 0));
				// AnyWord adds three Nicodemus verses to the darkness count, and AllWords on both
				// words finds nothing, so the two sets do not overlap.
				Assert.Equal(darkness + 3, hits(helper.SearchBooks(all, QueryType.AnyWord, "darkness Nicodemus", 0)));
				Assert.InRange(hits(helper.SearchBooks(all, QueryType.AllWords, "darkness light", 0)), 1, darkness - 1);
				Assert.Equal(1, hits(helper.SearchBooks(all, QueryType.ExactPhrase, "the light shineth", 0)));
				Assert.Contains("No verses were found", helper.SearchBooks(all, QueryType.AllWords, "darkness Nicodemus", 0));

				// The Search Center's chooser on the "Gospels" preset.
				ucBooksChooser chooser = new ucBooksChooser();
				host.Controls.Add(chooser);
				host.Show();
				Application.DoEvents();
				// Setting SelectedIndex raises the chooser's handler; preset 4 yields books 40 to
				// 43, which leaves Genesis out of the search.
				Field<ComboBox>(chooser, "cboGroups").SelectedIndex = 4;
				Assert.Equal(new string[] { "40", "41", "42", "43" }, chooser.SelectedBooksInArrayFormat);
				string beginning = helper.SearchBooks(chooser.SelectedBooksInArrayFormat, QueryType.AnyWord, "beginning", chooser.SearchBookID);
				Assert.Contains("Mark 1:1", beginning);
				Assert.DoesNotContain("Genesis", beginning);
				Assert.Contains("Genesis 1:1", helper.SearchBooks(all, QueryType.AnyWord, "beginning", 0));

				// The cap trims the hits to two and adds a note naming it; KeptPrefs restores the
				// value afterwards.
				Preferences.Instance.MaxSearchResults = 2;
				string capped = helper.SearchBooks(all, QueryType.AnyWord, "God", 0);
				Assert.Equal(2, hits(capped));
				Assert.Contains("The first 2 verses", capped);
				host.Close();
			}
		}

		[Fact]
		public void CommentaryReferenceTopicsAndDailyReadings()
		{
			SearchHelper helper = new SearchHelper();
			Assert.Contains("No notes were found", helper.SearchCommentary(new string[] { "1" }, QueryType.AnyWord, "dove", 0));

			// ReferenceWords returns a DataView of matching topics: "jo" matches two, and JOHN THE
			// BAPTIST is first.
			System.Data.DataView topics = (System.Data.DataView)helper.ReferenceWords("jo");
			Assert.Equal(2, topics.Count);
			Assert.Equal("JOHN THE BAPTIST", topics[0]["Topic"]);
			// frmSearch's lstReferenceFinds_SelectedIndexChanged splits this into the key and the NAVE -> NTB code.
			Assert.Equal("JORDAN - Nave's Topical Bible", helper.ReferenceAuthors("JORDAN")[0]);
			Assert.Contains("<a href=\"bible|||39|2|12\">Matthew 3:13</a>", ReferenceCollection.Instance[0].GetReferenceHTMLByUniqueID("JORDAN"));

			int book, chapter;
			// The reading for 2 January at 20:01 is book 43, chapter 3.
			helper.MornEvenBookChapter(DateTime.Parse("02-Jan-2024 20:01:01"), out book, out chapter);
			Assert.Equal(new int[] { 43, 3 }, new int[] { book, chapter });
		}
	}
}
