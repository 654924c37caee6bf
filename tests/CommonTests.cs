using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core.Common;
using WinUI;
using WinUI.Options;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// Core.Common through its callers: preferences across a restart and Options Cancel, the "done
	/// once" keys, the go-to-verse parser, the stylesheet, and registration and error reports going
	/// to the stand-in customer service.
	/// </summary>
	public class CommonTests
	{
		#region Preferences

		/// <summary>
		/// Searches written by SaveChanges come back on the next start; the search history keeps
		/// the newest first, one entry per query, capped at its setting.
		/// </summary>
		[Fact]
		public void SearchHistorySurvivesARestart()
		{
			using (new KeptState())
			{
				Preferences p = Preferences.Instance;
				p.MySearchHistoryItemsToRemember = 3;
				p.ClearMySearchHistory();
				foreach (string q in new[] { "love", "faith", "hope", "love", "grace" })
					p.AddMySearchHistory(q, "<a name=\"00\"></a>" + q);
				p.SaveChanges();

				Restart();
				p = Preferences.Instance;
				Assert.Equal(new[] { "grace", "love", "hope" }, p.MySearchHistory.ConvertAll(s => s.Query).ToArray());
				Assert.Equal("<a name=\"00\"></a>grace", p.MySearchHistory[0].Html);
			}
		}

		/// <summary>
		/// Options writes each change at once; Cancel puts back the settings it opened with and the
		/// main window is refreshed with them, while OK keeps a change.
		/// </summary>
		[Fact]
		public void OptionsCancelPutsBackTheSettingsAndOkKeepsThem()
		{
			using (new KeptState())
			{
				MainForm main = new MainForm();
				try
				{
					MainForm.ss.Close(null);
					DismissingMessageBoxes(main.Show, PassGate);
					Preferences p = Preferences.Instance;
					p.MySearchHistoryItemsToRemember = 10;
					p.ShowYellowHoverPopups = true;
					p.TabVisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Light3D;
					frmOptions options = new frmOptions();
					options.ParentFormToControl = main;
					options.Show();
					Assert.Equal("Light3D", Find<ComboBox>(options, "cboTabVisualStyle").Text);
					Find<TextBox>(options, "txtNumberOfSearchItems").Text = "4";
					Find<CheckBox>(options, "chkYellowPopups").Checked = false;
					Assert.Equal(4, p.MySearchHistoryItemsToRemember);
					Assert.False(p.ShowYellowHoverPopups);
					Find<Button>(options, "btnCancel").PerformClick();
					Assert.True(options.IsDisposed);
					Assert.Equal(10, p.MySearchHistoryItemsToRemember);
					Assert.True(p.ShowYellowHoverPopups);

					options = new frmOptions();
					options.ParentFormToControl = main;
					options.Show();
					Find<TextBox>(options, "txtNumberOfSearchItems").Text = "5";
					Find<Button>(options, "btnOk").PerformClick();
					Assert.Equal(5, p.MySearchHistoryItemsToRemember);
				}
				finally
				{
					main.Dispose();
				}
			}
		}

		#endregion

		#region Done once

		/// <summary>
		/// A key is "not done" only the first time it is asked, also across a restart.
		/// </summary>
		[Fact]
		public void DoneOnceIsFalseOnlyTheFirstTimeEvenAfterARestart()
		{
			string key = "CommonTests " + Guid.NewGuid();
			Assert.False(GeneralTools.DoneOnce(key));
			Assert.True(GeneralTools.DoneOnce(key));
			Restart();
			Assert.True(GeneralTools.DoneOnce(key));
		}

		#endregion

		#region Verse parsing

		/// <summary>
		/// The go-to-verse text gives a 0-based book and chapter and a 1-based verse, from short or
		/// long names; text it can't read is not Successful.
		/// </summary>
		[Fact]
		public void VerseParseReadsGoodInputAndRefusesBadInput()
		{
			VerseParse vp = new VerseParse("John+3:16");
			Assert.True(vp.Successful);
			Assert.Equal(new[] { 42, 2, 16 }, new[] { vp.Book, vp.Chapter, vp.Verse });
			vp = new VerseParse("1 Sam+17:4");
			Assert.Equal(new[] { 8, 16, 4 }, new[] { vp.Book, vp.Chapter, vp.Verse });
			vp = new VerseParse("Song of Solomon 2:1-3");
			Assert.Equal(new[] { 21, 1, 1 }, new[] { vp.Book, vp.Chapter, vp.Verse });

			foreach (string bad in new[] { "Jhn+3:16", "John+x:16", "John+0:1", "John+3:0", "", "3:16" })
				Assert.False(new VerseParse(bad).Successful, bad);
		}

		#endregion

		#region Stylesheet

		/// <summary>
		/// RefreshCSS writes the font, size, colours and scroll bars of the preferences into the
		/// stylesheet every page header links to.
		/// </summary>
		[Fact]
		public void StylesheetFollowsFontAndColourPreferences()
		{
			using (new KeptState())
			{
				Preferences p = Preferences.Instance;
				p.DisplayFont = "Georgia";
				p.DisplayFontSize = "12";
				p.FontSizeIncrease();
				p.FontColor = GeneralTools.ColorToHex(System.Drawing.Color.FromArgb(0x11, 0x22, 0x33));
				p.LinksColor = "#AA0000";
				p.BackgroundColor = "#FFFFEE";
				p.ScrollBarColorName = "GOLD";
				GeneralTools.RefreshCSS();

				string css = File.ReadAllText(Config.CSSPath);
				Assert.Contains("font-family: 'Georgia'; font-size: 13pt; color: #112233; background-color: #FFFFEE;", css);
				Assert.Contains("a { color: #AA0000; }", css);
				Assert.Contains("scrollbar-face-color: #FFD700", css);
				Assert.StartsWith("<html><head><link rel=\"stylesheet\" type=\"text/css\" href=\"" + new Uri(Config.CSSPath).AbsoluteUri + "\">", GeneralTools.HtmlHeader());

				p.FontSizeDecrease();
				p.FontSizeDecrease();
				GeneralTools.RefreshCSS();
				Assert.Contains("font-size: 11pt;", File.ReadAllText(Config.CSSPath));
			}
			GeneralTools.RefreshCSS();
		}

		#endregion

		#region Registration and error reports

		/// <summary>
		/// frmRegister refuses an empty address itself; the stand-in refuses the Store edition's
		/// DoRegister, and with the service stopped an address is refused too: the copy stays unregistered.
		/// </summary>
		[Fact]
		public void RegistrationIsRefusedByTheStandInAndWhenTheServiceIsDown()
		{
			using (new KeptState())
			using (StandInService service = new StandInService())
			using (frmRegister form = new frmRegister())
			{
				Edition(ApplicationFlavour.Free);
				form.Show();
				Button register = Find<Button>(form, "btnRegister");

				Assert.Contains("Please enter your e-mail address.", DismissingMessageBoxes(register.PerformClick));

				Edition(ApplicationFlavour.Store);
				GeneralTools.DoRegister();
				Assert.True(service.WaitFor("AddCustomerCD from : refused"));
				Assert.False(GeneralTools.IsRegistered());

				service.Dispose();
				Find<TextBox>(form, "txtEmail").Text = "reader@example.org";
				Assert.Contains("The registration could not be completed. Please try again later.", DismissingMessageBoxes(register.PerformClick));
				Assert.False(GeneralTools.IsRegistered());
				form.Close();
			}
		}

		/// <summary>
		/// An error reaching the program's last-chance handler lands in the user's Errors.log and in
		/// the service's log; with the service stopped it still lands in Errors.log.
		/// </summary>
		[Fact]
		public void PublishedErrorReachesTheServiceLog()
		{
			string marker = "CommonTests error " + Guid.NewGuid();
			using (new KeptState())
			using (StandInService service = new StandInService())
			{
				MethodInfo handler = typeof(MainForm).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static);
				handler.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException(marker)) });
				Assert.True(service.WaitFor("ReportError logged"));
				Assert.Contains(marker, File.ReadAllText(service.Log));
				Assert.Contains(marker, File.ReadAllText(Path.Combine(Config.UserDataPath, "Errors.log")));

				service.Dispose();
				ExceptionPublisher.Publish(new InvalidOperationException(marker), "CommonTests offline");
				Assert.Contains("CommonTests offline", File.ReadAllText(ErrorsLog));
			}
		}

		#endregion
	}
}
