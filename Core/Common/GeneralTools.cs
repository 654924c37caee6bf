using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace Core.Common
{
	/// <summary>
	/// Tools shared by the forms: module checks, the stylesheet, web and mail, notes, the "done once"
	/// keys and the registration. The HTML page helpers are in GeneralTools.Html.cs.
	/// </summary>
	public static partial class GeneralTools
	{
		#region Modules

		/// <summary>
		/// Whether the module reader can open an installed module (the modules replace JET 4.0).
		/// </summary>
		public static bool HasJET40()
		{
			try
			{
				string module = Directory.GetFiles(Path.Combine(Config.ApplicationPath, "bibles"), "*.bix").FirstOrDefault();
				if (module == null)
					return false;
				new XmlDocument().Load(module);
				return true;
			}
			catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>
		/// Whether the data folders are there with at least one Bible.
		/// </summary>
		public static bool HasDatabases()
		{
			string bibles = Path.Combine(Config.ApplicationPath, "bibles");
			return Directory.Exists(bibles) && Directory.GetFiles(bibles, "*.bix").Length > 0
				&& Directory.Exists(Path.Combine(Config.ApplicationPath, "commentaries"))
				&& Directory.Exists(Path.Combine(Config.ApplicationPath, "references"));
		}

		/// <summary>
		/// Whether an optional module is installed.
		/// </summary>
		public static bool IsInstalled(IsInstalledType what)
		{
			switch (what)
			{
				case IsInstalledType.TalbeNor:
					return Directory.Exists(Path.Combine(Config.ApplicationPath, "TalbeNor"));
				case IsInstalledType.SpurgeonMornEvenBook:
					return File.Exists(Path.Combine(Config.ApplicationPath, "commentaries", "MornEve.bix"));
				default:
					return File.Exists(Path.Combine(Config.ApplicationPath, "references", "strong.bib"));
			}
		}

		/// <summary>
		/// Copies the fonts of the fonts folder into the user's fonts folder when missing. Never
		/// throws.
		/// </summary>
		public static void CopyAndRegisterFonts()
		{
			try
			{
				string source = Path.Combine(Config.ApplicationPath, "fonts");
				string target = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
				if (!Directory.Exists(source) || target == "")
					return;
				Directory.CreateDirectory(target);
				foreach (string font in Directory.GetFiles(source, "*.ttf"))
				{
					string copy = Path.Combine(target, Path.GetFileName(font));
					if (!File.Exists(copy))
						File.Copy(font, copy);
				}
			}
			catch
			{
			}
		}

		#endregion

		#region Stylesheet

		private static readonly Dictionary<string, string[]> scrollBarColors = new Dictionary<string, string[]> {
			// face, track, arrow
			{ "SOFT BUTTONFACE", new[] { "#ECE9D8", "#F5F4EA", "#7F7F7F" } },
			{ "SOFT BLUE", new[] { "#C4D7F5", "#EEF3FC", "#4D6185" } },
			{ "SANDY RED", new[] { "#E8C8A8", "#F8EEE4", "#8B3A1A" } },
			{ "NEON BLUE", new[] { "#00CCFF", "#E0F8FF", "#0000FF" } },
			{ "GREY OUTLINE", new[] { "#FFFFFF", "#FFFFFF", "#808080" } },
			{ "PURPLE", new[] { "#C8A8E8", "#F2EAFA", "#4B0082" } },
			{ "GOLD", new[] { "#FFD700", "#FFF8DC", "#8B6914" } } };

		/// <summary>
		/// Writes the stylesheet of every page (Config.CSSPath) from the preferences.
		/// </summary>
		public static void CreateCSS()
		{
			Preferences p = Preferences.Instance;
			StringBuilder css = new StringBuilder();
			css.AppendFormat("body {{ font-family: '{0}'; font-size: {1}pt; color: {2}; background-color: {3};",
				p.DisplayFont, float.Parse(p.DisplayFontSize).ToString(System.Globalization.CultureInfo.InvariantCulture), p.FontColor, p.BackgroundColor);
			if (p.BackgroundImage != "")
				css.AppendFormat(" background-image: url('{0}'); background-attachment: fixed;", new Uri(p.BackgroundImage).AbsoluteUri);
			string[] bar;
			if (scrollBarColors.TryGetValue(p.ScrollBarColorName.ToUpperInvariant(), out bar))
				css.AppendFormat(" scrollbar-face-color: {0}; scrollbar-track-color: {1}; scrollbar-arrow-color: {2}; scrollbar-shadow-color: {2}; scrollbar-highlight-color: {1};", bar[0], bar[1], bar[2]);
			css.AppendLine(" }");
			css.AppendFormat("a {{ color: {0}; }}", p.LinksColor).AppendLine();
			css.AppendLine("table.Header { width: 100%; font-weight: bold; border-bottom: 1px solid; }");
			css.AppendLine("table.MainVerse { width: 100%; }");
			css.AppendLine(".SearchResult { background-color: #FFFF99; }");
			css.AppendLine(".GREYBOX { color: #808080; border: 1px dashed #C0C0C0; padding: 4px; }");
			Directory.CreateDirectory(Path.GetDirectoryName(Config.CSSPath));
			File.WriteAllText(Config.CSSPath, css.ToString());
		}

		/// <summary>
		/// Writes the stylesheet again after a preference change.
		/// </summary>
		public static void RefreshCSS()
		{
			CreateCSS();
		}

		/// <summary>
		/// The start of every generated page, linked to the stylesheet; pages end with "&lt;/body&gt;&lt;/html&gt;".
		/// </summary>
		public static string HtmlHeader()
		{
			return string.Format("<html><head><link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\"></head><body>", new Uri(Config.CSSPath).AbsoluteUri);
		}

		/// <summary>
		/// A colour of the form "#RRGGBB" (or a colour name).
		/// </summary>
		public static Color HexToColor(string hex)
		{
			return ColorTranslator.FromHtml(hex);
		}

		/// <summary>
		/// "#RRGGBB" of a colour.
		/// </summary>
		public static string ColorToHex(Color color)
		{
			return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		#endregion

		#region Web, mail and documents

		/// <summary>
		/// Opens a URL, a mailto: address or a file with the desktop's handler. "" and failures are
		/// ignored.
		/// </summary>
		public static void InternetRun(string target)
		{
			if (string.IsNullOrEmpty(target))
				return;
			try
			{
				Process.Start(target);
			}
			catch
			{
				// Mono's shell execute finds xdg-open but doesn't run it: it is started here.
				try { Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false }); }
				catch { }
			}
		}

		/// <summary>
		/// A new mail message with the text of the page as its body.
		/// </summary>
		public static void Email(string html)
		{
			InternetRun("mailto:?body=" + Uri.EscapeDataString(PlainText(html ?? "")));
		}

		/// <summary>
		/// Opens the text as a document with its program (a temporary .doc in OkToDelete).
		/// </summary>
		public static void OpenInWord(string text)
		{
			string folder = Path.Combine(Config.ApplicationPath, "OkToDelete");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "Document" + DateTime.Now.Ticks + ".doc");
			File.WriteAllText(file, text ?? "");
			InternetRun(file);
		}

		/// <summary>
		/// Opens the page that orders the free CD.
		/// </summary>
		public static void GetCD()
		{
			InternetRun("http://freecd-software.example/default.aspx?UC=FREECD");
		}

		/// <summary>
		/// The text of an HTML page: tags dropped, entities decoded.
		/// </summary>
		internal static string PlainText(string html)
		{
			string text = Regex.Replace(html, @"<(br|/p|/tr|/div|hr)[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"</t[dh]>", " ", RegexOptions.IgnoreCase);
			return HttpUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Trim();
		}

		#endregion

		#region Numbers

		/// <summary>
		/// True only when int.Parse will succeed on the text.
		/// </summary>
		public static bool IsNumeric(string s)
		{
			int n;
			return int.TryParse(s, out n);
		}

		#endregion

		#region Done once

		private static readonly object doneOnceLock = new object();
		private static HashSet<string> doneOnceKeys;

		/// <summary>
		/// False the first time a key is asked (and the key is recorded), true every later time,
		/// across starts.
		/// </summary>
		public static bool DoneOnce(string key)
		{
			string path = Path.Combine(Config.UserDataPath, "DoneOnce.xml");
			lock (doneOnceLock)
			{
				if (doneOnceKeys == null)
				{
					doneOnceKeys = new HashSet<string>();
					if (File.Exists(path))
					{
						XmlDocument read = new XmlDocument();
						read.Load(path);
						foreach (XmlElement e in read.SelectNodes("/DoneOnce/Key"))
							doneOnceKeys.Add(e.InnerText);
					}
				}
				if (!doneOnceKeys.Add(key))
					return true;
				XmlDocument doc = new XmlDocument();
				XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("DoneOnce"));
				foreach (string k in doneOnceKeys)
					root.AppendChild(doc.CreateElement("Key")).InnerText = k;
				doc.Save(path);
				return false;
			}
		}

		#endregion

		#region Notes

		private static string NotesPath
		{
			get { return Path.Combine(Config.UserDataPath, "Notes.xml"); }
		}

		/// <summary>
		/// The note of a chapter (0-based book and chapter), or the grey "add a note" box when there
		/// is none.
		/// </summary>
		public static string GetANote(int bookID, int chapterID)
		{
			XmlElement note = FindNote(LoadNotes(), bookID, chapterID);
			if (note != null)
				return note.InnerText;
			return "<div class=\"GREYBOX\">Click My Notes to add a note to this chapter.</div>";
		}

		/// <summary>
		/// Stores the note of a chapter; an empty note removes it.
		/// </summary>
		public static void AddUpdateANote(int bookID, int chapterID, string xml)
		{
			XmlDocument doc = LoadNotes();
			XmlElement note = FindNote(doc, bookID, chapterID);
			if (note != null)
				doc.DocumentElement.RemoveChild(note);
			if (!string.IsNullOrEmpty(xml) && PlainText(xml) != "")
			{
				note = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Note"));
				note.SetAttribute("Book", bookID.ToString());
				note.SetAttribute("Chapter", chapterID.ToString());
				note.InnerText = xml;
			}
			doc.Save(NotesPath);
		}

		private static XmlDocument LoadNotes()
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(NotesPath))
				doc.Load(NotesPath);
			else
				doc.AppendChild(doc.CreateElement("Notes"));
			return doc;
		}

		private static XmlElement FindNote(XmlDocument doc, int bookID, int chapterID)
		{
			return (XmlElement)doc.SelectSingleNode(string.Format("/Notes/Note[@Book='{0}' and @Chapter='{1}']", bookID, chapterID));
		}

		#endregion

		#region Registration

		private static string RegistrationPath
		{
			get { return Path.Combine(Config.UserDataPath, "Registration.xml"); }
		}

		/// <summary>
		/// Registers this machine with the customer service (Store edition, first start); an
		/// accepted answer is stored.
		/// </summary>
		public static void DoRegister()
		{
			try
			{
				string answer = (string)CallCustomerService("AddCustomerCD", "", ProductID(), Application.ProductVersion,
					Environment.MachineName, MacAddress(), Environment.UserName, IPAddress(), Environment.OSVersion.ToString());
				StoreRegistration("", answer);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Registers the user's e-mail address (frmRegister): AddCustomerEmail for the Free edition,
		/// AddCustomerTrial otherwise. True when the service accepted it, which is then stored.
		/// </summary>
		public static bool DoRegister(string email)
		{
			try
			{
				string answer = Preferences.Instance.AppFlavour == ApplicationFlavour.Free
					? (string)CallCustomerService("AddCustomerEmail", email)
					: (string)CallCustomerService("AddCustomerTrial", email, ProductID(), Application.ProductVersion, Environment.OSVersion.ToString());
				return StoreRegistration(email, answer);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// True only when a registration the customer service accepted is stored.
		/// </summary>
		public static bool IsRegistered()
		{
			return RegistrationValue("Answer") != "";
		}

		/// <summary>
		/// An attribute of the stored registration, "" when there is none.
		/// </summary>
		internal static string RegistrationValue(string name)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(RegistrationPath);
				return doc.DocumentElement.GetAttribute(name);
			}
			catch
			{
				return "";
			}
		}

		private static bool StoreRegistration(string email, string answer)
		{
			if (string.IsNullOrEmpty(answer))
				return false;
			XmlDocument doc = new XmlDocument();
			XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Registration"));
			root.SetAttribute("Email", email);
			root.SetAttribute("Answer", answer);
			doc.Save(RegistrationPath);
			return true;
		}

		/// <summary>
		/// Calls an operation of the customer service through its SOAP client,
		/// WinUI.com.evbelix.RecordCustomer. The client is in the program's assembly, which Core
		/// can't reference, so it is found by name; its address is the RecordCustomerUrl setting.
		/// Failures (no service, a fault) are thrown.
		/// </summary>
		internal static object CallCustomerService(string operation, params object[] args)
		{
			Type type = Type.GetType("WinUI.com.evbelix.RecordCustomer, WinUI", true);
			using (IDisposable client = (IDisposable)Activator.CreateInstance(type))
			{
				string url = Config.AppSetting("RecordCustomerUrl");
				if (url != "")
					type.GetProperty("Url").SetValue(client, url, null);
				try
				{
					return type.GetMethod(operation).Invoke(client, args);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		private static Guid ProductID()
		{
			return new Guid(Config.AppSetting("ProductID"));
		}

		private static string MacAddress()
		{
			try
			{
				NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
				return nic == null ? "" : nic.GetPhysicalAddress().ToString();
			}
			catch
			{
				return "";
			}
		}

		private static string IPAddress()
		{
			try
			{
				System.Net.IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
				return ip == null ? "" : ip.ToString();
			}
			catch
			{
				return "";
			}
		}

		#endregion
	}
}
