using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.UserControls;
using Janus.Windows.UI.Dock;
using WinUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// Jobs 1-16 of JOBS.md through MainForm and its forms: start and close, the edition gates,
	/// reading and navigating, marking and notes, search and the daily reading.
	/// </summary>
	public class JobsStartTests
	{
		#region Helpers

		private static string ErrorsLog
		{
			get { return Path.Combine(Config.UserDataPath, "Errors.log"); }
		}

		/// <summary>
		/// Runs MainForm.Main as a start does. Once the window is up with no dialog over it, the
		/// action runs on it (exceptions there would reach the program's own handler, so it only
		/// records) and the window is closed with File > Exit. Message boxes and the dialogs the
		/// filter picks are closed by the timer; the dialogs seen are returned by type name.
		/// </summary>
		private static List<string> RunMain(Action<MainForm> whenShown, Func<Form, bool> dialog = null)
		{
			List<string> seen = new List<string>();
			bool done = false;
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				List<Form> open = Application.OpenForms.Cast<Form>().ToList();
				foreach (Form f in open.Where(f => f.Modal && !(f is MainForm) && f.GetType().Name != "MessageBoxForm"))
					if (!seen.Contains(f.GetType().Name)) seen.Add(f.GetType().Name);
				MainForm main = open.OfType<MainForm>().FirstOrDefault(f => f.Visible);
				if (done || main == null || open.Any(f => f.Modal)) return;
				done = true;
				whenShown(main);
				Command(main, "cbMainForm_CommandClick", "FILE_EXIT");
			};
			timer.Start();
			try
			{
				DismissingMessageBoxes(delegate { typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); },
					f => !(f is MainForm) && (dialog == null || dialog(f)));
			}
			finally { timer.Stop(); timer.Dispose(); }
			Assert.True(done, "the main window did not come up");
			return seen;
		}

		#endregion

		#region Start and close

		/// <summary>
		/// A first start shows a tab per module, Genesis 1 and the title "Book N (Bible)"; the
		/// window's bounds, docking layout, position and searches are saved on File > Exit and the
		/// next start shows them again. Both starts reach the end of MainForm_Load (no error logged).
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
					Field<UIPanelGroup>(f, "pgNavigate").Width = 260;
					Field<UIPanelGroup>(f, "pgNavigate").SelectedPanel = Field<UIPanel>(f, "plHistory");
					BibleTree tree = Field<BibleTree>(f, "tvNavigate");
					tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "John").Nodes[2];
					Field<Janus.Windows.EditControls.UIComboBox>(f, "cboSearchControl").Text = "Nicodemus";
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
				});
				Assert.False(File.Exists(ErrorsLog));
				Assert.Equal(new System.Drawing.Rectangle(50, 60, 900, 700).ToString(), second[0]);
				Assert.Equal("260 plHistory", second[1]);
				Assert.Equal("John 3      (King James Version)", second[2]);
				Assert.Equal(BibleCollection.Instance[0].Books[42].Chapters[2].GetChapterHTML(), second[3]);
				Assert.StartsWith("1 ", second[4]);
				Assert.Contains("John 3:1", second[4]);
			}
		}

		#endregion
	}
}
