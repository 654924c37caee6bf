using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Core.Common;
using Core.Objects;
using Core.UserControls;
using HtmlEngine;
using Janus.Windows.UI.CommandBars;
using WinUI;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Helpers the test files share: files and settings beside the tests, reflection calls of the
	/// forms' private members, command clicks, and message boxes closed by a timer.
	/// </summary>
	public static class TestSupport
	{
		#region Files and settings

		/// <summary>WinUI.exe.config beside the tests.</summary>
		public static string ConfigPath
		{
			get { return AppFile("WinUI.exe.config"); }
		}

		/// <summary>The user's preferences file.</summary>
		public static string PrefsPath
		{
			get { return Path.Combine(Config.UserDataPath, "Preferences.xml"); }
		}

		/// <summary>A path under the program's folder.</summary>
		public static string AppFile(params string[] parts)
		{
			string path = Config.ApplicationPath;
			foreach (string part in parts) path = Path.Combine(path, part);
			return path;
		}

		/// <summary>Sets an appSettings value of WinUI.exe.config beside the tests.</summary>
		public static void SetSetting(string key, string value)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(ConfigPath);
			((XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
			doc.Save(ConfigPath);
		}

		/// <summary>What a new start does: the preferences and "done once" keys are read from disk again.</summary>
		public static void Restart()
		{
			Reset(typeof(Preferences), "instance");
			Reset(typeof(GeneralTools), "doneOnceKeys");
		}

		/// <summary>Drops what a class keeps in a private static field, so the next use reads it from disk again.</summary>
		public static void Reset(Type type, string field)
		{
			type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		#endregion

		#region Reflection

		/// <summary>The test's own call that sets another edition than the build's (Bible) until the next Restart.</summary>
		public static void Edition(ApplicationFlavour edition)
		{
			typeof(Preferences).GetProperty("AppFlavour").SetValue(Preferences.Instance, edition);
		}

		/// <summary>A private instance field of a form or control.</summary>
		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		/// <summary>Calls a private instance method (a handler) of a form or control.</summary>
		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		/// <summary>A Janus command click as the toolbars raise it.</summary>
		public static CommandEventArgs CommandArgs(string key)
		{
			ConstructorInfo ctor = typeof(CommandEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(UICommand) }, null);
			return (CommandEventArgs)ctor.Invoke(new object[] { new UICommand(key) });
		}

		/// <summary>Clicks a command of a form's command handler, e.g. Command(main, "cbMainForm_CommandClick", "EDIT_COPY").</summary>
		public static void Command(object form, string handler, string key)
		{
			Call(form, handler, form, CommandArgs(key));
		}

		/// <summary>A control of a form found by name.</summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		#endregion

		#region Dialogs

		/// <summary>
		/// Runs the action while a timer closes every message box that opens (and, when given, every
		/// other form the filter picks), and returns the message boxes' texts.
		/// </summary>
		public static List<string> DismissingMessageBoxes(Action action, Func<Form, bool> alsoClose = null)
		{
			List<string> texts = new List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (f.GetType().Name == "MessageBoxForm")
					{
						FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						texts.Add(text == null ? f.Text : (string)text.GetValue(f));
						f.Close();
					}
					else if (alsoClose != null && f.Modal && alsoClose(f))
						f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		/// <summary>
		/// Runs open (which shows a T, e.g. modally); once a T is visible (and ready, when given:
		/// a form's Load may pump messages before it has finished) the timer runs act on it and
		/// closes it. Message boxes are closed too; an exception of act is thrown after open returns.
		/// </summary>
		public static List<string> WithDialog<T>(Action open, Action<T> act, Func<T, bool> ready = null) where T : Form
		{
			Exception failed = null;
			bool done = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
				if (done || form == null) return;
				done = true;
				try { act(form); }
				catch (Exception ex) { failed = ex; }
				form.Close();
			};
			timer.Start();
			List<string> texts;
			try { texts = DismissingMessageBoxes(open); }
			finally { timer.Stop(); timer.Dispose(); }
			if (failed != null) throw new Exception("In the dialog: " + failed.Message, failed);
			Assert.True(done, typeof(T).Name + " did not open");
			return texts;
		}

		/// <summary>
		/// What a user does at the start's gate: the trial dialog's Continue while the trial lasts; any
		/// other dialog (the register dialog, an ended trial) is left for the caller to close (true).
		/// </summary>
		public static bool PassGate(Form dialog)
		{
			Button go = dialog is frmTrialPeriod ? Find<Button>(dialog, "btnContinue") : null;
			if (go == null || !go.Visible) return true;
			go.PerformClick();
			return false;
		}

		#endregion

		#region Main window

		/// <summary>The "done once" keys and the trial's first start.</summary>
		public static readonly string DoneOncePath = Path.Combine(Config.UserDataPath, "DoneOnce.xml"), TrialPath = Path.Combine(Config.UserDataPath, "Trial.xml");

		/// <summary>The user's error log (ExceptionPublisher).</summary>
		public static string ErrorsLog
		{
			get { return Path.Combine(Config.UserDataPath, "Errors.log"); }
		}

		/// <summary>
		/// Runs MainForm.Main as a start does. Each dialog that opens over it is given to onDialog,
		/// then to PassGate and closed; once the window is up with none, whenShown runs on it
		/// (exceptions there reach the program's own handler, so it only records) and File > Exit
		/// closes it; without whenShown the window must not come up. Returns the dialogs' type
		/// names and the texts of the message boxes, which are closed too.
		/// The splash is closed as soon as it is up: its second UI thread and the test's share
		/// Mono's X connection and can stall each other.
		/// </summary>
		public static List<string> RunMain(Action<MainForm> whenShown, Action<Form> onDialog = null)
		{
			List<string> seen = new List<string>();
			bool done = false, busy = false;
			// Forms left open by earlier tests are not this start's.
			HashSet<Form> earlier = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				if (busy) return;
				busy = true;
				try
				{
					if (MainForm.ss != null) MainForm.ss.Close(null);
					List<Form> open = Application.OpenForms.Cast<Form>().Where(f => !earlier.Contains(f)).ToList();
					Form dialog = open.FirstOrDefault(f => f.Modal && f.Visible && !(f is MainForm) && f.GetType().Name != "MessageBoxForm");
					if (dialog != null)
					{
						seen.Add(dialog.GetType().Name);
						if (onDialog != null) onDialog(dialog);
						if (PassGate(dialog)) dialog.Close();
						return;
					}
					// The title "Book N (Bible)" is set in the finally of MainForm_Load (before it, the
					// designer's "Loading..." or Load's "EvbeLix.example" while its dialogs pump messages).
					MainForm main = open.OfType<MainForm>().FirstOrDefault(f => f.Visible && f.Text != "Loading..." && f.Text != "EvbeLix.example");
					if (done || main == null || open.Any(f => f.Modal && f.Visible)) return;
					done = true;
					if (whenShown != null) whenShown(main);
					Command(main, "cbMainForm_CommandClick", "FILE_EXIT");
				}
				finally { busy = false; }
			};
			timer.Start();
			try
			{
				seen.AddRange(DismissingMessageBoxes(delegate { typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }));
			}
			finally { timer.Stop(); timer.Dispose(); }
			Assert.True(done == (whenShown != null), done ? "the main window came up" : "the main window did not come up");
			return seen;
		}

		/// <summary>The page view of a pane's current tab.</summary>
		public static HtmlView View(HTMLTab tab)
		{
			return Field<HtmlView>(tab.HTMLCurrentTabPage.HTMLControl, "view");
		}

		/// <summary>The first link of a page view whose href starts with hrefStart.</summary>
		private static HtmlLink Link(HtmlView view, string hrefStart)
		{
			object doc = Field<object>(view, "doc");
			return ((List<HtmlLink>)doc.GetType().GetField("Links").GetValue(doc)).First(l => l.Href.StartsWith(hrefStart));
		}

		/// <summary>Clicks that link of a page view, as the pointer does.</summary>
		public static void Click(HtmlView view, string hrefStart)
		{
			Call(view, "InvokeClick", Link(view, hrefStart));
		}

		/// <summary>Moves the pointer onto that link of a page view (null: off every link), as the mouse does.</summary>
		public static void Hover(HtmlView view, string hrefStart)
		{
			Call(view, "InvokeHover", hrefStart == null ? null : Link(view, hrefStart));
		}

		/// <summary>Selects the first place of text in a page view ("": nothing), as a drag does.</summary>
		public static void Select(HtmlView view, string text)
		{
			int start = text == "" ? 0 : view.PlainText.Replace("\r\n", "\n").IndexOf(text);
			typeof(HtmlView).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int), typeof(int) }, null).Invoke(view, new object[] { start, text.Length });
		}

		#endregion
	}

	/// <summary>
	/// The main window, shown at a chosen chapter (first Bible, commentary and reference, compare
	/// off, popups on, no history), with the preferences file and singleton put back on Dispose.
	/// </summary>
	public sealed class MainWindow : IDisposable
	{
		private readonly string prefs;
		public readonly MainForm Form;

		public MainWindow(int book, int chapter)
		{
			Preferences p = Preferences.Instance;
			p.SaveChanges();
			prefs = File.ReadAllText(TestSupport.PrefsPath);
			p.LastBibleViewed = 0;
			p.LastBookViewed = book;
			p.LastChapterViewed = chapter;
			p.LastCOMViewed = 0;
			p.LastREFViewed = 0;
			p.BibleCompareModeON = false;
			p.ShowYellowHoverPopups = true;
			p.MyHistory.Clear();
			Form = new MainForm();
			MainForm.ss.Close(null);
			TestSupport.DismissingMessageBoxes(Form.Show, TestSupport.PassGate);
			Application.DoEvents();
		}

		/// <summary>A private field of MainForm.</summary>
		public T Field<T>(string name)
		{
			return TestSupport.Field<T>(Form, name);
		}

		/// <summary>Calls a private method of MainForm.</summary>
		public object Call(string method, params object[] args)
		{
			return TestSupport.Call(Form, method, args);
		}

		/// <summary>Clicks a command of one of MainForm's command handlers.</summary>
		public void Command(string handler, string key)
		{
			TestSupport.Command(Form, handler, key);
		}

		/// <summary>Clicks a command of the main menu and toolbar (cbMainForm_CommandClick).</summary>
		public void Menu(string key)
		{
			TestSupport.Command(Form, "cbMainForm_CommandClick", key);
		}

		/// <summary>A pane of MainForm: thMain, thCom, thRef or thSearch.</summary>
		public HTMLTab Pane(string name)
		{
			return Field<HTMLTab>(name);
		}

		public void Dispose()
		{
			Form.Dispose();
			File.WriteAllText(TestSupport.PrefsPath, prefs);
			TestSupport.Reset(typeof(Preferences), "instance");
		}
	}

	/// <summary>Keeps the preferences file and WinUI.exe.config, and puts them and the singleton back.</summary>
	public sealed class KeptState : IDisposable
	{
		private readonly string prefs;
		private readonly string config = File.ReadAllText(TestSupport.ConfigPath);

		public KeptState()
		{
			Preferences.Instance.SaveChanges();
			prefs = File.ReadAllText(TestSupport.PrefsPath);
		}

		public void Dispose()
		{
			File.WriteAllText(TestSupport.PrefsPath, prefs);
			File.WriteAllText(TestSupport.ConfigPath, config);
			TestSupport.Restart();
		}
	}

	/// <summary>Keeps a file's content (or its absence) and puts it back on Dispose.</summary>
	public sealed class KeptFile : IDisposable
	{
		private readonly string path;
		private readonly byte[] content;

		public KeptFile(string path)
		{
			this.path = path;
			content = File.Exists(path) ? File.ReadAllBytes(path) : null;
		}

		public void Dispose()
		{
			if (content != null) File.WriteAllBytes(path, content);
			else File.Delete(path);
		}
	}

	/// <summary>
	/// The stand-in customer service (stubs/CustomerService) on a free loopback port, with
	/// RecordCustomerUrl pointing at it (use inside a KeptState, which puts the setting back).
	/// </summary>
	public sealed class StandInService : IDisposable
	{
		public readonly string Log = Path.GetTempFileName();
		private readonly Process process = new Process();
		private readonly StringBuilder output = new StringBuilder();

		public StandInService()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomerService.exe");
			if (!File.Exists(exe))
				exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "CustomerService", "bin", "Debug", "CustomerService.exe"));
			process.StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, Log));
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.RedirectStandardOutput = true;
			process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			process.Start();
			process.BeginOutputReadLine();
			Assert.True(WaitFor("Listening"), "the stand-in service did not start");
			TestSupport.SetSetting("RecordCustomerUrl", string.Format("http://127.0.0.1:{0}/RecordCustomer.asmx", port));
		}

		/// <summary>Waits up to 20 s for a line of the service's output.</summary>
		public bool WaitFor(string text)
		{
			for (int i = 0; i < 200; i++)
			{
				lock (output)
					if (output.ToString().Contains(text))
						return true;
				Thread.Sleep(100);
			}
			return false;
		}

		public void Dispose()
		{
			if (!process.HasExited)
			{
				process.Kill();
				process.WaitForExit();
			}
		}
	}

	/// <summary>
	/// A fake xdg-open first on PATH (GeneralTools.InternetRun hands URLs, mail and documents to it) that
	/// appends each call's process id and argument as a line to a log; PATH is put back on Dispose.
	/// </summary>
	public sealed class FakeXdgOpen : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "xdg" + Guid.NewGuid().ToString("N"));
		private readonly string path = Environment.GetEnvironmentVariable("PATH");
		public readonly string Log;

		public FakeXdgOpen()
		{
			Directory.CreateDirectory(folder);
			Log = Path.Combine(folder, "opened.log");
			string script = Path.Combine(folder, "xdg-open");
			File.WriteAllText(script, "#!/bin/sh\necho \"$$ $1\" >> \"" + Log + "\"\n");
			Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
		}

		/// <summary>
		/// The arguments handed over so far in the order they were started (the program doesn't
		/// wait for them, so they log in any order: each line starts with its process id), waiting
		/// up to 5 s for at least the count given.
		/// </summary>
		public string[] Opened(int atLeast = 1)
		{
			for (int i = 0; i < 50 && (!File.Exists(Log) || File.ReadAllLines(Log).Length < atLeast); i++)
				Thread.Sleep(100);
			if (!File.Exists(Log)) return new string[0];
			return File.ReadAllLines(Log).OrderBy(l => int.Parse(l.Substring(0, l.IndexOf(' ')))).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray();
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PATH", path);
			Directory.Delete(folder, true);
		}
	}
}
