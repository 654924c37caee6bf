// Stand-in for the framework's System.Management (WMI), whose queries throw NotImplementedException
// under Mono. It answers only the CD-drive query the program makes
// ("SELECT * From Win32_LogicalDisk where DriveType=5"): every folder named in the CDDrives setting
// of WinUI.exe.config (separated by ';', relative ones taken from the program's folder) is listed
// as a drive of DriveType 5 whose Name is that folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace System.Management
{
	#region ManagementObjectSearcher

	/// <summary>
	/// Runs a query for logical disks. Only CD drives (DriveType 5) are known to this stand-in.
	/// </summary>
	public class ManagementObjectSearcher : System.ComponentModel.Component
	{
		/// <summary>Takes the query text; Get answers the CD-drive query whatever it says.</summary>
		public ManagementObjectSearcher(string queryString)
		{
		}

		/// <summary>
		/// Lists the folders of the CDDrives setting, read from WinUI.exe.config beside the program
		/// each time, as CD drives.
		/// </summary>
		public ManagementObjectCollection Get()
		{
			List<ManagementObject> drives = new List<ManagementObject>();
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			string configPath = Path.Combine(baseDir, "WinUI.exe.config");
			if (File.Exists(configPath))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(configPath);
				XmlElement setting = (XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='CDDrives']");
				if (setting != null)
				{
					foreach (string folder in setting.GetAttribute("value").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
					{
						drives.Add(new ManagementObject(Path.Combine(baseDir, folder.Trim()), 5));
					}
				}
			}
			return new ManagementObjectCollection(drives);
		}
	}

	#endregion

	#region ManagementObjectCollection

	/// <summary>The drives a query found.</summary>
	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private List<ManagementObject> items;

		internal ManagementObjectCollection(List<ManagementObject> drives)
		{
			items = drives;
		}

		/// <summary>Enumerates the drives found.</summary>
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		/// <summary>Frees the result; this stand-in holds nothing to free.</summary>
		public void Dispose()
		{
		}
	}

	#endregion

	#region ManagementObject

	/// <summary>One logical disk: its properties DriveType and Name.</summary>
	public class ManagementObject : System.ComponentModel.Component
	{
		private Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal ManagementObject(string name, int driveType)
		{
			properties["Name"] = name;
			properties["DriveType"] = driveType;
		}

		/// <summary>The value of the named property (DriveType or Name).</summary>
		public object this[string propertyName]
		{
			get { return properties[propertyName]; }
		}
	}

	#endregion
}
