using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Core.Common
{
	/// <summary>
	/// Paths, settings and book names shared by the whole program.
	/// </summary>
	public static class Config
	{
		#region Book names

		private static readonly string[] shortBookNames = {
			"Gen", "Exod", "Lev", "Num", "Deut", "Josh", "Judg", "Ruth", "1 Sam", "2 Sam", "1 Kgs", "2 Kgs",
			"1 Chr", "2 Chr", "Ezra", "Neh", "Esth", "Job", "Ps", "Prov", "Eccl", "Song", "Isa", "Jer", "Lam",
			"Ezek", "Dan", "Hos", "Joel", "Amos", "Obad", "Jonah", "Mic", "Nah", "Hab", "Zeph", "Hag", "Zech",
			"Mal", "Matt", "Mark", "Luke", "John", "Acts", "Rom", "1 Cor", "2 Cor", "Gal", "Eph", "Phil", "Col",
			"1 Thess", "2 Thess", "1 Tim", "2 Tim", "Titus", "Phlm", "Heb", "Jas", "1 Pet", "2 Pet", "1 John",
			"2 John", "3 John", "Jude", "Rev" };

		private static readonly string[] longBookNames = {
			"Genesis", "Exodus", "Leviticus", "Numbers", "Deuteronomy", "Joshua", "Judges", "Ruth", "1 Samuel",
			"2 Samuel", "1 Kings", "2 Kings", "1 Chronicles", "2 Chronicles", "Ezra", "Nehemiah", "Esther", "Job",
			"Psalms", "Proverbs", "Ecclesiastes", "Song of Solomon", "Isaiah", "Jeremiah", "Lamentations", "Ezekiel",
			"Daniel", "Hosea", "Joel", "Amos", "Obadiah", "Jonah", "Micah", "Nahum", "Habakkuk", "Zephaniah",
			"Haggai", "Zechariah", "Malachi", "Matthew", "Mark", "Luke", "John", "Acts", "Romans", "1 Corinthians",
			"2 Corinthians", "Galatians", "Ephesians", "Philippians", "Colossians", "1 Thessalonians",
			"2 Thessalonians", "1 Timothy", "2 Timothy", "Titus", "Philemon", "Hebrews", "James", "1 Peter",
			"2 Peter", "1 John", "2 John", "3 John", "Jude", "Revelation" };

		/// <summary>
		/// The 66 short book names in canonical order (0 = Genesis), for the go-to-verse combo.
		/// </summary>
		public static string[] ShortBookNames
		{
			get { return (string[])shortBookNames.Clone(); }
		}

		/// <summary>
		/// The 66 long book names in canonical order for a Bible language. The sample modules are
		/// English, so every language gets the English names.
		/// </summary>
		public static string[] LongBookNames(string language)
		{
			return (string[])longBookNames.Clone();
		}

		#endregion

		#region Paths

		/// <summary>
		/// The program folder (Application.StartupPath); the data folders are under it.
		/// </summary>
		public static string ApplicationPath
		{
			get { return Application.StartupPath; }
		}

		/// <summary>
		/// The per-user folder that holds every user file (preferences, notes, history, layout...).
		/// Created on first use.
		/// </summary>
		public static string UserDataPath
		{
			get
			{
				string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WinUI");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>
		/// The stylesheet every generated page links to.
		/// </summary>
		public static string CSSPath
		{
			get { return Path.Combine(ApplicationPath, "OkToDelete", "Bible.css"); }
		}

		/// <summary>
		/// The file that keeps the docking layout of the main window.
		/// </summary>
		public static string MyMainFormPrefPath
		{
			get { return Path.Combine(UserDataPath, "MainFormLayout.xml"); }
		}

		/// <summary>
		/// The file that keeps the settings of the Copy Verses dialog.
		/// </summary>
		public static string CopyVerseDatasetPath
		{
			get { return Path.Combine(UserDataPath, "CopyVerseSetting.xml"); }
		}

		#endregion

		#region Settings

		/// <summary>
		/// A setting of appSettings in WinUI.exe.config next to the program, or "" when it is missing.
		/// </summary>
		public static string AppSetting(string key)
		{
			try
			{
				ExeConfigurationFileMap map = new ExeConfigurationFileMap();
				map.ExeConfigFilename = Path.Combine(ApplicationPath, "WinUI.exe.config");
				Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
				KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
				return setting == null ? "" : setting.Value;
			}
			catch (ConfigurationErrorsException)
			{
				return "";
			}
		}

		#endregion
	}
}
