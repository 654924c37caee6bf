using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;

namespace Core.Common
{
	/// <summary>
	/// Every user setting. Loaded on first use from Preferences.xml in Config.UserDataPath and written
	/// back by SaveChanges. Each public read/write property is one saved setting.
	/// </summary>
	public sealed class Preferences
	{
		#region Fields

		private static readonly object sync = new object();
		private static Preferences instance;
		private Dictionary<PropertyInfo, object> backup;
		private readonly List<SearchHistory> mySearchHistory = new List<SearchHistory>();
		private readonly List<string> myHistory = new List<string>();

		#endregion

		#region Instance

		private Preferences()
		{
			AppFlavour = ApplicationFlavour.Bible;
		}

		/// <summary>
		/// The one instance, loaded from disk on first use.
		/// </summary>
		public static Preferences Instance
		{
			get
			{
				lock (sync)
				{
					if (instance == null)
					{
						instance = new Preferences();
						instance.Load();
					}
					return instance;
				}
			}
		}

		private static string FilePath
		{
			get { return Path.Combine(Config.UserDataPath, "Preferences.xml"); }
		}

		#endregion

		#region Edition

		/// <summary>
		/// The edition: this build is the trial edition, Bible. Other editions are other builds.
		/// </summary>
		public ApplicationFlavour AppFlavour { get; private set; }

		#endregion

		#region Position

		/// <summary>Index of the Bible on show.</summary>
		public int LastBibleViewed { get; set; } = 0;
		/// <summary>0-based book on show (0 = Genesis).</summary>
		public int LastBookViewed { get; set; } = 0;
		/// <summary>0-based chapter on show.</summary>
		public int LastChapterViewed { get; set; } = 0;
		/// <summary>Index of the reference tab on show.</summary>
		public int LastREFViewed { get; set; } = 0;
		/// <summary>Index of the commentary tab on show.</summary>
		public int LastCOMViewed { get; set; } = 0;
		/// <summary>The first (main) Bible of compare mode.</summary>
		public int BibleCompareMainBibleID { get; set; } = 0;
		/// <summary>The second Bible of compare mode.</summary>
		public int BibleCompareMainToBibleID { get; set; } = 1;
		/// <summary>Two Bibles side by side.</summary>
		public bool BibleCompareModeON { get; set; } = false;
		/// <summary>Language of the Bible on show; the key of Config.LongBookNames.</summary>
		public string CurrentBibleLanguage { get; set; } = "English";

		#endregion

		#region Window

		/// <summary>The main window was maximized when it closed.</summary>
		public bool MainFormWasMaximized { get; set; } = false;
		/// <summary>"Top,Left,Width,Height" of the main window.</summary>
		public string MainFormTopLeftWidthHeight { get; set; } = "40,120,800,600";
		/// <summary>Style of the command bars and menus.</summary>
		public VisualStyle VisualStyle { get; set; } = VisualStyle.Office2003;
		/// <summary>Style of the tabs.</summary>
		public TabVisualStyle TabVisualStyle { get; set; } = TabVisualStyle.Office2003;
		/// <summary>Style of the panels and group boxes.</summary>
		public PanelVisualStyle PanelVisualStyle { get; set; } = PanelVisualStyle.Office2003;
		/// <summary>Menu animation.</summary>
		public DropDownAnimation DropDownAnimation { get; set; } = DropDownAnimation.System;

		#endregion

		#region Display

		/// <summary>Layout of the chapter page.</summary>
		public ChapterDisplayType ChapterDisplayType { get; set; } = ChapterDisplayType.Complex;
		/// <summary>Commentary and reference links under each verse.</summary>
		public bool ShowReferenceLinksUnderVerses { get; set; } = false;
		/// <summary>Where the reference links of a verse go.</summary>
		public ReferenceLinkDisplayType RefLinkDisplayType { get; set; } = ReferenceLinkDisplayType.BelowVerse;
		/// <summary>The yellow verse popup on hovering a link.</summary>
		public bool ShowYellowHoverPopups { get; set; } = true;
		/// <summary>Short or long book names in the trees.</summary>
		public BookNameSizeType BookNameSizeType { get; set; } = BookNameSizeType.Long;
		/// <summary>Plus/minus signs and root lines in the trees.</summary>
		public bool ShowPlusMinusInTreeviews { get; set; } = true;
		/// <summary>Font family of the pages.</summary>
		public string DisplayFont { get; set; } = "Verdana";
		/// <summary>Font size of the pages in points, as text in the current culture.</summary>
		public string DisplayFontSize { get; set; } = "10";
		/// <summary>Page background colour, "#RRGGBB".</summary>
		public string BackgroundColor { get; set; } = "#FFFFFF";
		/// <summary>Text colour, "#RRGGBB".</summary>
		public string FontColor { get; set; } = "#000000";
		/// <summary>Link colour, "#RRGGBB".</summary>
		public string LinksColor { get; set; } = "#0000FF";
		/// <summary>Scroll-bar colour scheme, one of the Options combo items.</summary>
		public string ScrollBarColorName { get; set; } = "STANDARD XP";
		/// <summary>Full path of the page background picture, "" for none.</summary>
		public string BackgroundImage { get; set; } = "";

		/// <summary>
		/// One point larger text.
		/// </summary>
		public void FontSizeIncrease()
		{
			DisplayFontSize = (float.Parse(DisplayFontSize) + 1).ToString();
		}

		/// <summary>
		/// One point smaller text (not below 6 points).
		/// </summary>
		public void FontSizeDecrease()
		{
			DisplayFontSize = Math.Max(6, float.Parse(DisplayFontSize) - 1).ToString();
		}

		#endregion

		#region History

		/// <summary>Number of MyHistory entries kept.</summary>
		public int MyHistoryItemsToRemeber { get; set; } = 100;
		/// <summary>Number of searches kept.</summary>
		public int MySearchHistoryItemsToRemember { get; set; } = 10;
		/// <summary>Most Bible verses a search returns.</summary>
		public int MaxSearchResults { get; set; } = 250;

		/// <summary>
		/// The earlier searches, newest first.
		/// </summary>
		public List<SearchHistory> MySearchHistory
		{
			get { return mySearchHistory; }
		}

		/// <summary>
		/// The visited chapters of the MyHistory tree (entries as HistoryTree writes them), kept
		/// across starts.
		/// </summary>
		public List<string> MyHistory
		{
			get { return myHistory; }
		}

		/// <summary>
		/// Adds a search in front; an earlier search with the same text goes, and the oldest beyond
		/// MySearchHistoryItemsToRemember are dropped.
		/// </summary>
		public void AddMySearchHistory(string query, string html)
		{
			mySearchHistory.RemoveAll(s => s.Query == query);
			mySearchHistory.Insert(0, new SearchHistory(query, html));
			if (mySearchHistory.Count > MySearchHistoryItemsToRemember)
				mySearchHistory.RemoveRange(MySearchHistoryItemsToRemember, mySearchHistory.Count - MySearchHistoryItemsToRemember);
		}

		/// <summary>
		/// Empties the search history.
		/// </summary>
		public void ClearMySearchHistory()
		{
			mySearchHistory.Clear();
		}

		/// <summary>
		/// Empties the MyHistory list.
		/// </summary>
		public void ClearHistory()
		{
			myHistory.Clear();
		}

		#endregion

		#region Backup

		/// <summary>
		/// Keeps a copy of every setting (Options opens); a second call replaces it.
		/// </summary>
		public void SaveBackup()
		{
			backup = Settings().ToDictionary(p => p, p => p.GetValue(this, null));
		}

		/// <summary>
		/// Puts back the copy SaveBackup kept (Options Cancel).
		/// </summary>
		public void RestoreBackup()
		{
			if (backup == null)
				return;
			foreach (KeyValuePair<PropertyInfo, object> setting in backup)
				setting.Key.SetValue(this, setting.Value, null);
		}

		#endregion

		#region Load and save

		/// <summary>
		/// Writes every setting, the search history and MyHistory to disk.
		/// </summary>
		public void SaveChanges()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Preferences");
			doc.AppendChild(root);
			foreach (PropertyInfo p in Settings())
				AddElement(root, p.Name, Convert.ToString(p.GetValue(this, null), CultureInfo.InvariantCulture));
			XmlElement searches = (XmlElement)root.AppendChild(doc.CreateElement("MySearchHistory"));
			foreach (SearchHistory s in mySearchHistory)
			{
				AddElement(searches, "Search", s.Html).SetAttribute("Query", s.Query);
			}
			XmlElement history = (XmlElement)root.AppendChild(doc.CreateElement("MyHistory"));
			foreach (string h in myHistory)
				AddElement(history, "Item", h);
			doc.Save(FilePath);
		}

		/// <summary>
		/// Adds an element holding a value; an empty value stays an empty element.
		/// </summary>
		private static XmlElement AddElement(XmlElement parent, string name, string value)
		{
			XmlElement e = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
			if (!string.IsNullOrEmpty(value))
				e.InnerText = value;
			return e;
		}

		private void Load()
		{
			if (!File.Exists(FilePath))
				return;
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(FilePath);
			}
			catch (XmlException)
			{
				return;
			}
			foreach (PropertyInfo p in Settings())
			{
				XmlNode node = doc.DocumentElement[p.Name];
				if (node == null)
					continue;
				try
				{
					p.SetValue(this, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, node.InnerText) : Convert.ChangeType(node.InnerText, p.PropertyType, CultureInfo.InvariantCulture), null);
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
				{
				}
			}
			foreach (XmlElement e in doc.SelectNodes("/Preferences/MySearchHistory/Search"))
				mySearchHistory.Add(new SearchHistory(e.GetAttribute("Query"), e.InnerText));
			foreach (XmlElement e in doc.SelectNodes("/Preferences/MyHistory/Item"))
				myHistory.Add(e.InnerText);
		}

		/// <summary>
		/// The saved settings: the public read/write properties.
		/// </summary>
		private static IEnumerable<PropertyInfo> Settings()
		{
			return typeof(Preferences).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetSetMethod() != null);
		}

		#endregion
	}
}
