using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.Common;
using Core.UserControls;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// MainForm's command handlers and the tools' forms: export to HTML, Word and PDF, printing,
	/// e-mail, the Gospel stories toolbar, maps, Clear history, the web items, help and the error
	/// report. What goes to the desktop is read from a fake xdg-open.
	/// </summary>
	public class ToolsTests
	{
		#region Export and printing

		/// <summary>Export > HTML saves the pane's HTML to the file chosen in the Save As dialog.</summary>
		[Fact]
		public void ExportHtmlSavesThePaneToTheChosenFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "export" + Guid.NewGuid().ToString("N") + ".html");
			using (MainWindow m = new MainWindow(42, 2))
			{
				List<string> shown = Handling(delegate { m.Command("cbMainForm_CommandClick", "EXPORT_HTML_REFERENCE"); }, f =>
				{
					if (f.Text != "Export to HTML") return;
					((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m.Form.saveFileDialog)).Text = file;
					((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m.Form.saveFileDialog)).PerformClick();
				});
				Assert.Equal(new[] { "Export to HTML" }, shown);
				string html = m.Field<HTMLTab>("thRef").HTMLCurrentHTMLText;
				Assert.Contains("John 3", html);
				Assert.Equal("<html><body>" + html + "</body></html>", File.ReadAllText(file));
			}
			File.Delete(file);
		}

		/// <summary>Export > Word writes the pane's text to a document in OkToDelete and opens it.</summary>
		[Fact]
		public void ExportWordOpensThePaneTextAsADocument()
		{
			using (MainWindow m = new MainWindow(42, 2))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				m.Command("cbMainForm_CommandClick", "EXPORT_WORD_COMMENTARY");
				string doc = Assert.Single(xdg.Opened());
				Assert.Equal(AppFile("OkToDelete"), Path.GetDirectoryName(doc));
				Assert.EndsWith(".doc", doc);
				string text = m.Field<HTMLTab>("thCom").HTMLCurrentPlainText;
				Assert.Contains("John 3", text);
				Assert.Equal(text, File.ReadAllText(doc));
			}
		}

		/// <summary>
		/// Export > PDF first offers the PDF printer (Yes opens its download), then prints with the
		/// print dialog; without a search tab the search result can't be printed.
		/// </summary>
		[Fact]
		public void ExportPdfOffersThePdfPrinterOnceThenPrints()
		{
			string doneOnce = Path.Combine(Config.UserDataPath, "DoneOnce.xml");
			using (MainWindow m = new MainWindow(0, 0))
			using (new KeptFile(doneOnce))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				File.Delete(doneOnce);
				Reset(typeof(GeneralTools), "doneOnceKeys");
				List<string> shown = Handling(delegate { m.Command("cbMainForm_CommandClick", "EXPORT_PDF_CHAPTER"); }, f => f.DialogResult = DialogResult.Yes);
				Assert.StartsWith("In order to create a PDF, you need the FREE PDF printer installed.", Assert.Single(shown));
				Assert.Equal(new[] { "http://prdownloads.sourceforge.net/pdfcreator/PDFCreator-0_8_0_AFPLGhostscript.exe?download" }, xdg.Opened());

				shown = Handling(delegate { m.Command("cbMainForm_CommandClick", "EXPORT_PDF_COMMENTARY"); }, f => f.Close());
				Assert.Equal(new[] { "Print" }, shown);
				Preferences.Instance.ClearMySearchHistory();
				m.Call("FillSearchHistoryTabs");
				shown = Handling(delegate { m.Command("cbMainForm_CommandClick", "EXPORT_PDF_SEARCHRESULT"); }, f => f.Close());
				Assert.Equal(new[] { "There is no Search Result to print to PDF." }, shown);
			}
			Reset(typeof(GeneralTools), "doneOnceKeys");
		}

		/// <summary>
		/// Print (menus and pane toolbars) opens the print dialog, Print Preview the preview, Page
		/// Setup its dialog (Mono says so when no printer is installed); Search > Print without a
		/// search tab does nothing.
		/// </summary>
		[Fact]
		public void PrintPreviewAndPageSetupOpenTheirDialogs()
		{
			const string noPrinter = "No printers are installed.";
			using (MainWindow m = new MainWindow(0, 0))
			{
				Preferences.Instance.ClearMySearchHistory();
				m.Call("FillSearchHistoryTabs");
				List<string> shown = Handling(delegate
				{
					m.Command("cbMainForm_CommandClick", "FILE_PRINT_CHAPTER");
					m.Command("cbRef_CommandClick", "REF_PRINT");
					m.Command("cbCom_CommandClick", "COM_PRINT");
					m.Command("cbSearch_CommandClick", "SEARCH_PRINT");
					m.Command("cbMainForm_CommandClick", "FILE_PRINTPREVIEW_COMMENTARY");
				}, f => f.Close());
				Assert.Equal(new[] { "Print", "Print", "Print", "PrintPreviewDialog" }, shown.Where(s => s != noPrinter));
				shown = Handling(delegate { m.Command("cbMainForm_CommandClick", "FILE_PRINT_PAGE_SETUP"); }, f => f.Close());
				Assert.Contains(Assert.Single(shown), new[] { noPrinter, "Page Setup" });
			}
		}

		#endregion

		#region E-mail

		/// <summary>
		/// E-mail hands a mailto: with the pane's text as body to the desktop: chapter, reference,
		/// commentary, all three together, and an empty body without a search tab.
		/// </summary>
		[Fact]
		public void EmailHandsThePaneOverAsAMailMessage()
		{
			using (MainWindow m = new MainWindow(42, 2))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				Preferences.Instance.ClearMySearchHistory();
				m.Call("FillSearchHistoryTabs");
				m.Command("cbMainForm_CommandClick", "TOOLS_EMAIL_CHAPTER");
				m.Command("cbRef_CommandClick", "REF_EMAIL");
				m.Command("cbCom_CommandClick", "COM_EMAIL");
				m.Command("cbMainForm_CommandClick", "TOOLS_EMAIL_ALL");
				m.Command("cbSearch_CommandClick", "SEARCH_EMAIL");
				string[] opened = xdg.Opened(5);
				Assert.All(opened, o => Assert.StartsWith("mailto:?body=", o));
				string[] bodies = opened.Select(o => Uri.UnescapeDataString(o.Substring("mailto:?body=".Length))).ToArray();
				Assert.Equal(5, bodies.Length);
				string[] panes = { "thMain", "thRef", "thCom" };
				for (int i = 0; i < 3; i++)
				{
					Assert.StartsWith(m.Field<HTMLTab>(panes[i]).HTMLCurrentPlainText.Split('\r')[0], bodies[i]);
					Assert.Contains(bodies[i], bodies[3]);
				}
				Assert.Contains("1 There was a man of the Pharisees, named Nicodemus", bodies[0]);
				Assert.Equal("", bodies[4]);
			}
		}

		#endregion

		#region Tools

		/// <summary>The Gospel stories toolbar copies, opens in Word, mails and prints the chosen gospel; F1 opens help.</summary>
		[Fact]
		public void GospelStoriesToolbarCopiesOpensInWordMailsAndPrints()
		{
			using (MainWindow m = new MainWindow(0, 0))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				m.Command("cbMainForm_CommandClick", "TOOLS_GOSPEL");
				Form stories = Application.OpenForms.OfType<WinUI.Stories.frmStories>().Single();
				try
				{
					HTMLTab tabs = Field<HTMLTab>(stories, "tabMain");
					tabs.SelectedIndex = 3;
					string text = tabs.HTMLCurrentPlainText;
					Assert.Contains("In the beginning was the Word", text);
					Command(stories, "cbToolbar_CommandClick", "Copy");
					Assert.Equal(text, Clipboard.GetText());
					Command(stories, "cbToolbar_CommandClick", "Word");
					Command(stories, "cbToolbar_CommandClick", "Email");
					Message f1 = Message.Create(tabs.Handle, 0x100, (IntPtr)(int)Keys.F1, IntPtr.Zero);
					new HelpKeyFilter().PreFilterMessage(ref f1);
					string[] opened = xdg.Opened(3);
					Assert.EndsWith("#topic1", opened[2]);
					Assert.Equal(text, File.ReadAllText(opened[0]));
					Assert.StartsWith("mailto:?body=The%20Word%20became%20flesh", opened[1]);
					Assert.Contains(Uri.EscapeDataString("In the beginning was the Word"), opened[1]);
					Assert.Equal(new[] { "Print" }, Handling(delegate { Command(stories, "cbToolbar_CommandClick", "Print"); }, f => f.Close()));
				}
				finally
				{
					stories.Close();
				}
			}
		}

		/// <summary>Tools > Maps lists the map images and shows the first; one it can't read says so.</summary>
		[Fact]
		public void MapsListAndShowTheMapImages()
		{
			string broken = AppFile("maps", "ZZ broken.png");
			File.WriteAllText(broken, "not an image");
			using (MainWindow m = new MainWindow(0, 0))
			{
				m.Command("cbMainForm_CommandClick", "TOOLS_MAPS");
				Form maps = Application.OpenForms.OfType<WinUI.Maps.frmMaps>().Single();
				try
				{
					ComboBox list = Field<ComboBox>(maps, "cboMaps");
					Assert.Equal("Sample Map (placeholder)", list.Text);
					Assert.Equal("ZZ broken", list.Items[list.Items.Count - 1].ToString());
					using (Image shipped = Image.FromFile(AppFile("maps", "Sample Map (placeholder).png")))
						Assert.Equal(shipped.Size, Field<PictureBox>(maps, "picMap").Image.Size);
					List<string> shown = DismissingMessageBoxes(delegate { list.SelectedIndex = list.Items.Count - 1; });
					Assert.Equal(new[] { "Unable to show the map " + broken }, shown);
					Assert.Null(Field<PictureBox>(maps, "picMap").Image);
				}
				finally
				{
					maps.Close();
					File.Delete(broken);
				}
			}
		}

		/// <summary>
		/// Options > Clear asks first: No keeps the histories; Yes empties the reading and search
		/// histories and the main window's search tabs.
		/// </summary>
		[Fact]
		public void OptionsClearHistoryAsksThenEmptiesBothHistories()
		{
			using (MainWindow m = new MainWindow(0, 0))
			{
				Preferences p = Preferences.Instance;
				BibleTree navigator = m.Field<BibleTree>("tvNavigate");
				navigator.SelectedNode = navigator.Nodes.Cast<TreeNode>().First(n => n.Text == "John").Nodes[2];
				m.Field<Janus.Windows.EditControls.UIComboBox>("cboSearchControl").Text = "Nicodemus";
				m.Command("cbSearch_CommandClick", "SEARCH_SIMPLE");
				HTMLTab search = m.Field<HTMLTab>("thSearch");
				using (WinUI.Options.frmOptions options = new WinUI.Options.frmOptions())
				{
					options.ParentFormToControl = m.Form;
					options.Show();
					Action clear = delegate { Call(options, "btnClearHistory_Click", options, EventArgs.Empty); };
					Assert.Equal(new[] { "Are you Sure?" }, Handling(clear, f => f.DialogResult = DialogResult.No));
					Assert.NotEmpty(p.MyHistory);
					Assert.NotEmpty(p.MySearchHistory);
					Assert.NotEmpty(search.TabPages.Cast<object>());
					Handling(clear, f => f.DialogResult = DialogResult.Yes);
					Assert.Empty(p.MyHistory);
					Assert.Empty(p.MySearchHistory);
					Assert.Empty(search.TabPages.Cast<object>());
					options.Close();
				}
			}
		}

		#endregion

		#region Web, help and error reports

		/// <summary>Listen and the web items hand the right addresses to the desktop (the web items in the Pro edition, set by the test).</summary>
		[Fact]
		public void ListenAndWebItemsOpenTheirAddresses()
		{
			using (MainWindow m = new MainWindow(42, 2))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				Edition(ApplicationFlavour.Pro);
				string[] keys = { "TOOLS_LISTEN", "ADDBOOKS_NIV", "ADDBOOKS_FREECD", "HELP_WEBSITE", "HELP_WEBVERSION", "HELP_WHATONCD", "HELP_GETCD", "HELP_DONATE" };
				foreach (string key in keys)
				{
					m.Command("cbMainForm_CommandClick", key);
					xdg.Opened(Array.IndexOf(keys, key) + 1);
				}
				Assert.Equal(new[] {
					"http://bible.gospelcom.net/bgaudio/english/KJV/Paul%20Mims/RA/hurl?passage=JOHN+3",
					"http://scripturehub.example/default.aspx?UC=PremiumResources",
					"http://www.scripturehub.example/default.aspx?UC=FreeCD",
					"http://www.scripturehub.example",
					"http://BiblePro.scripturehub.example",
					"http://www.scripturehub.example/default.aspx?UC=Contents",
					"http://www.scripturehub.example/default.aspx?UC=FreeCD",
					"http://scripturehub.example/default.aspx?UC=Donate" }, xdg.Opened(keys.Length));
			}
		}

		/// <summary>
		/// Help: About and Check for Updates open as dialogs; Help Videos plays the chosen video;
		/// Copyright writes out and opens its document; F1 in Options (handed to the form by the
		/// message filter Main installs under Mono) opens the help page at its topic.
		/// </summary>
		[Fact]
		public void HelpAboutUpdatesVideosCopyrightAndF1()
		{
			string copyright = AppFile("Copyright.doc");
			File.Delete(copyright);
			using (MainWindow m = new MainWindow(0, 0))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				string edition = null;
				List<string> shown = Handling(delegate
				{
					m.Command("cbMainForm_CommandClick", "HELP_ABOUT");
					m.Command("cbMainForm_CommandClick", "HELP_CHECKUPDATES");
				}, f =>
				{
					if (f is WinUI.frmAbout) edition = Field<Label>(f, "lblName").Text;
					f.Close();
				});
				Assert.Equal(new[] { "About", "Check for Updates" }, shown);
				Assert.Equal("Bible", edition);

				m.Command("cbMainForm_CommandClick", "HELP_VIDEOS");
				Form videos = Application.OpenForms.OfType<WinUI.Help.frmHelp>().Single();
				Find<Button>(videos, "btnPlay").PerformClick();
				videos.Close();
				m.Command("cbMainForm_CommandClick", "HELP_COPYRIGHT");
				using (WinUI.Options.frmOptions options = new WinUI.Options.frmOptions())
				{
					options.ParentFormToControl = m.Form;
					options.Show();
					Message f1 = Message.Create(Find<TextBox>(options, "txtNumberOfSearchItems").Handle, 0x100, (IntPtr)(int)Keys.F1, IntPtr.Zero);
					new HelpKeyFilter().PreFilterMessage(ref f1);
					options.Close();
				}
				Assert.Equal(new[] {
					"http://www.scripturehub.example/default.aspx?UC=Video&ID=GettingStarted",
					copyright,
					new Uri(AppFile("help", "index.html")).AbsoluteUri + "#topic2" }, xdg.Opened(3));
				Assert.Contains("Copyright", File.ReadAllText(copyright));
			}
			File.Delete(copyright);
		}

		/// <summary>
		/// Report Error says where the screenshot is (none under Mono) and opens a mail to support;
		/// the screenshot item opens nothing without a picture.
		/// </summary>
		[Fact]
		public void ReportErrorMailsSupportWithoutAScreenshot()
		{
			using (MainWindow m = new MainWindow(0, 0))
			using (FakeXdgOpen xdg = new FakeXdgOpen())
			{
				List<string> shown = DismissingMessageBoxes(delegate
				{
					m.Command("cbMainForm_CommandClick", "HELP_SCREENJPG");
					m.Command("cbMainForm_CommandClick", "HELP_REPORT");
				});
				Assert.Equal(new[] { "A picture of your screen has been taken and saved as \nPlease send this as well as the following message" }, shown);
				Assert.StartsWith("mailto:support@scripturehub.example?subject=Error%20Report%20For%20", Assert.Single(xdg.Opened()));
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Runs the action while a timer hands every open modal dialog (message boxes too) to the
		/// handler on each tick, and returns what each showed, in order: a message box's text,
		/// another dialog's title (its type name when it has none).
		/// </summary>
		private static List<string> Handling(Action action, Action<Form> handle)
		{
			List<string> shown = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					if (seen.Add(f))
					{
						FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						shown.Add(text != null ? (string)text.GetValue(f) : f.Text != "" ? f.Text : f.GetType().Name);
					}
					handle(f);
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return shown;
		}

		#endregion
	}
}
