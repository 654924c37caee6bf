using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using WinUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// The smaller forms through their own handlers: Copy Verses settings, Check for Updates, the
	/// TalbeNor Explorer, the notes editor, Add Bibles from a CD folder and Add Books > Maps.
	/// </summary>
	public class FormsTests
	{
		#region Copy Verses

		/// <summary>
		/// The first open (or one of a file that can't be read) gives a default row (verses 1-2 of
		/// the last chapter read); the choices made are saved on close and shown again next time,
		/// a box left empty keeping its value.
		/// </summary>
		[Fact]
		public void CopyVersesRemembersTheLastChoices()
		{
			using (new KeptFile(Config.CopyVerseDatasetPath))
			{
				File.WriteAllText(Config.CopyVerseDatasetPath, "<CopyVerseSetting><Setting>");
				using (WinUI.CopyVerses.frmCopyVerses form = new WinUI.CopyVerses.frmCopyVerses())
				{
					Assert.Equal("1", Field<Control>(form, "txtFromVerse").Text);
					Assert.Equal("2", Field<Control>(form, "txtToVerse").Text);
					form.Show();
					form.Close();
				}
				File.Delete(Config.CopyVerseDatasetPath);
				using (WinUI.CopyVerses.frmCopyVerses form = new WinUI.CopyVerses.frmCopyVerses())
				{
					Assert.True(File.Exists(Config.CopyVerseDatasetPath));
					Assert.Equal("1", Field<Control>(form, "txtFromVerse").Text);
					Assert.Equal("2", Field<Control>(form, "txtToVerse").Text);
					form.Show();
					Field<Control>(form, "txtFromChapter").Text = "3";
					Field<Control>(form, "txtFromVerse").Text = "16";
					Field<Control>(form, "txtToChapter").Text = "3";
					Field<Control>(form, "txtToVerse").Text = "18";
					form.Close();
				}
				using (WinUI.CopyVerses.frmCopyVerses form = new WinUI.CopyVerses.frmCopyVerses())
				{
					form.Show();
					Field<Control>(form, "txtToVerse").Text = "";
					Field<Janus.Windows.EditControls.UIRadioButton>(form, "rbParaSimple").Checked = true;
					Field<Janus.Windows.EditControls.UICheckBox>(form, "chkHTML").Checked = false;
					form.Close();
				}
				using (WinUI.CopyVerses.frmCopyVerses form = new WinUI.CopyVerses.frmCopyVerses())
				{
					Assert.Equal(new[] { "3", "16", "3", "18" }, new[] { "txtFromChapter", "txtFromVerse", "txtToChapter", "txtToVerse" }.Select(n => Field<Control>(form, n).Text));
					Assert.True(Field<Janus.Windows.EditControls.UIRadioButton>(form, "rbParaSimple").Checked);
					Assert.False(Field<Janus.Windows.EditControls.UICheckBox>(form, "chkHTML").Checked);
				}
				string xml = File.ReadAllText(Config.CopyVerseDatasetPath);
				Assert.Contains("<FromVerse>15</FromVerse>", xml);
				Assert.Contains("<Setting>1</Setting>", xml);
				Assert.Contains("<Format>1</Format>", xml);
			}
		}

		#endregion

		#region Check for Updates

		/// <summary>
		/// The version file of UpdateCheckUrl gives "newer" (with a download button), "latest", or
		/// "unable to check" when it can't be read.
		/// </summary>
		[Fact]
		public void UpdateCheckSaysNewerSameOrUnreachable()
		{
			string versionFile = AppFile(Config.AppSetting("UpdateCheckUrl"));
			using (new KeptFile(versionFile))
			{
				File.WriteAllText(versionFile, "999.1.0.0\n");
				Assert.Equal(new[] { "A newer version (999.1.0.0)", "True" }, UpdateCheckAnswer());
				File.WriteAllText(versionFile, Application.ProductVersion + "\n");
				Assert.Equal(new[] { "You have the latest version", "False" }, UpdateCheckAnswer());
				File.Delete(versionFile);
				Assert.Equal(new[] { "Unable to check for updates", "False" }, UpdateCheckAnswer());
			}
		}

		private static string[] UpdateCheckAnswer()
		{
			using (WinUI.Help.frmUpdateCheck form = new WinUI.Help.frmUpdateCheck())
			{
				form.Show();
				string status = Field<Label>(form, "lblStatus").Text;
				string prefix = status.StartsWith("A newer") ? "A newer version (999.1.0.0)" : status.StartsWith("You have") ? "You have the latest version" : status.StartsWith("Unable") ? "Unable to check for updates" : status;
				string result = Field<Button>(form, "btnDownload").Visible.ToString();
				form.Close();
				return new[] { prefix, result };
			}
		}

		#endregion

		#region TalbeNor Explorer

		/// <summary>
		/// A search lists the lines of the sample book that hold the text, whatever its case, and
		/// shows the first in its book; no hit and no text say so.
		/// </summary>
		[Fact]
		public void TalbeNorSearchListsAndShowsAHit()
		{
			using (TalbeNorCore.frmTalbenor form = new TalbeNorCore.frmTalbenor())
			{
				form.Show();
				TextBox search = Field<TextBox>(form, "txtSearch");
				Button button = Field<Button>(form, "btnSearch");
				ListBox results = Field<ListBox>(form, "lstResults");
				search.Text = "STILL WATERS";
				button.PerformClick();
				Assert.Equal(2, results.Items.Count);
				Assert.StartsWith("A Walk Through the Psalms (sample): He leads them to green pastures", (string)results.Items[0]);
				Assert.Equal("A Walk Through the Psalms (sample): Chapter 2. Still Waters", (string)results.Items[1]);
				string shown = Field<Core.UserControls.WebBrowserUI.HtmlControl>(form, "htmlResult").PlainText;
				Assert.Contains("He leads them to green pastures and beside still waters", shown);
				Assert.Contains("The psalm ends at a table", shown);

				search.Text = "unicorn";
				button.PerformClick();
				Assert.Equal(0, results.Items.Count);
				Assert.Equal("No results found.", Field<Label>(form, "lblStatus").Text);
				search.Text = " ";
				button.PerformClick();
				Assert.Equal("Please type the words to search for.", Field<Label>(form, "lblStatus").Text);
				form.Close();
			}
		}

		#endregion

		#region Adding from the CD

		/// <summary>A folder laid out like the Bible CD, named by the CDDrives setting.</summary>
		private sealed class FakeCD : IDisposable
		{
			public readonly string Folder = Path.Combine(Path.GetTempPath(), "FormsTestsCD" + Guid.NewGuid().ToString("N"));
			private readonly string config = File.ReadAllText(AppFile("WinUI.exe.config"));

			public FakeCD()
			{
				foreach (string sub in new[] { "bibles", "commentaries", "references", "maps", "zip" })
					Directory.CreateDirectory(Path.Combine(Folder, sub));
				File.WriteAllText(Path.Combine(Folder, "zip", "CDSample.bix"),
					"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<bible short=\"CDS\" long=\"CD Sample Bible\" language=\"English\">"
					+ "<description>A one-verse Bible written for the tests.</description>"
					+ "<book n=\"43\"><chapter n=\"3\"><v n=\"16\">For God so loved the world.</v></chapter></book></bible>");
				new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(Path.Combine(Folder, "bibles", "CDSample.zip"), Path.Combine(Folder, "zip"), false, "");
				File.WriteAllText(Path.Combine(Folder, "commentaries", "Notes.bix"), "<commentary/>");
				File.WriteAllText(Path.Combine(Folder, "references", "Dict.bix"), "<reference/>");
				File.WriteAllText(Path.Combine(Folder, "maps", "FormsTests new map.png"), "new");
				File.WriteAllText(Path.Combine(Folder, "maps", "Sample Map (placeholder).png"), "CD copy");
				SetSetting("CDDrives", Folder);
			}

			public void Dispose()
			{
				File.WriteAllText(AppFile("WinUI.exe.config"), config);
				Directory.Delete(Folder, true);
				File.Delete(AppFile("bibles", "CDSample.bix"));
				File.Delete(AppFile("bibles", "CDSample.zip"));
				File.Delete(AppFile("maps", "FormsTests new map.png"));
				Reset(typeof(BibleCollection), "instance");
			}
		}

		/// <summary>
		/// Add Bibles lists the CD folder, shows the chosen Bible's name and description, installs
		/// it (unzipped), refuses it the second time, removes the zip on close; the Bible is there
		/// on the next start. A folder left empty on the CD leaves its node to be picked in vain.
		/// </summary>
		[Fact]
		public void AddBiblesFromTheCDFolder()
		{
			using (FakeCD cd = new FakeCD())
			using (WinUI.AddFromCD.frmAddFromCD form = new WinUI.AddFromCD.frmAddFromCD())
			{
				form.Show();
				Assert.Equal(cd.Folder, Field<ComboBox>(form, "cboDrives").Text);
				TreeView tv = Field<TreeView>(form, "tv");
				Assert.Equal(new[] { "CDSample.zip", "Notes.bix", "Dict.bix" }, new[] { tv.Nodes[0].Nodes[0].Text, tv.Nodes[1].Nodes[0].Text, tv.Nodes[2].Nodes[0].Text });
				tv.SelectedNode = tv.Nodes[0].Nodes[0];
				Assert.Equal("CD Sample Bible", Field<Label>(form, "lblName").Text);
				Assert.Equal("A one-verse Bible written for the tests.", Field<TextBox>(form, "txtDescription").Text);

				Janus.Windows.EditControls.UIButton add = Field<Janus.Windows.EditControls.UIButton>(form, "btnAdd");
				List<string> messages = DismissingMessageBoxes(delegate { Call(form, "btnAdd_Click", add, EventArgs.Empty); });
				Assert.StartsWith("Successfully installed", messages[0]);
				Assert.True(File.Exists(AppFile("bibles", "CDSample.bix")));
				messages = DismissingMessageBoxes(delegate { Call(form, "btnAdd_Click", add, EventArgs.Empty); });
				Assert.StartsWith("This choice is already installed", Assert.Single(messages));

				File.Delete(Path.Combine(cd.Folder, "commentaries", "Notes.bix"));
				Call(form, "btnShowContents_Click", form, EventArgs.Empty);
				tv.SelectedNode = tv.Nodes[1];
				Assert.Equal("CD Sample Bible", Field<Label>(form, "lblName").Text);

				form.Close();
				Assert.False(File.Exists(AppFile("bibles", "CDSample.zip")));
				Reset(typeof(BibleCollection), "instance");
				Assert.Contains("CD Sample Bible", BibleCollection.Instance.Select(b => b.BibleNameLong));
			}
		}

		/// <summary>
		/// Add Books > Maps copies the CD's maps that are missing and keeps the ones there; with no
		/// maps folder on the CD it says so once and copies nothing.
		/// </summary>
		[Fact]
		public void AddMapsCopiesWithoutOverwriting()
		{
			using (FakeCD cd = new FakeCD())
			{
				byte[] shipped = File.ReadAllBytes(AppFile("maps", "Sample Map (placeholder).png"));
				MainForm main = new MainForm();
				try
				{
					MainForm.ss.Close(null);
					List<string> messages = DismissingMessageBoxes(delegate { Call(main, "cbMainForm_CommandClick", main, CommandArgs("ADDBOOKS_MAPS")); });
					Assert.Equal(new[] { "Please insert your Bible CD.", "Complete" }, messages);
					Directory.Delete(Path.Combine(cd.Folder, "maps"), true);
					messages = DismissingMessageBoxes(delegate { Call(main, "cbMainForm_CommandClick", main, CommandArgs("ADDBOOKS_MAPS")); });
					Assert.Equal(new[] { "Please insert your Bible CD.", "Please insert your Bible CD then try again." }, messages);
				}
				finally
				{
					main.Dispose();
				}
				Assert.Equal("new", File.ReadAllText(AppFile("maps", "FormsTests new map.png")));
				Assert.Equal(shipped, File.ReadAllBytes(AppFile("maps", "Sample Map (placeholder).png")));
			}
		}

		#endregion
	}
}
