using System.IO;
using System.Windows.Forms;
using System.Xml;
using Core.Common;

namespace Core.Objects
{
	/// <summary>
	/// The gospel stories compared across Matthew, Mark, Luke and John, from the harmony table
	/// stories/GospelHarmony.xml next to the program:
	/// &lt;harmony&gt;&lt;group name=".."&gt;&lt;story id="1" title=".." matthew="3:1-12" mark="1:1-8" luke="" john="1:19-28"/&gt;...
	/// An empty or missing gospel attribute means that gospel does not record the story.
	/// </summary>
	public class Story
	{
		private static readonly string[] gospels = { "Matthew", "Mark", "Luke", "John" };
		private XmlDocument harmony;

		private XmlDocument Harmony
		{
			get
			{
				if (this.harmony == null)
				{
					this.harmony = new XmlDocument();
					this.harmony.Load(Path.Combine(Path.Combine(Config.ApplicationPath, "stories"), "GospelHarmony.xml"));
				}
				return this.harmony;
			}
		}

		/// <summary>
		/// Fills the tree: one node per group (Tag "Group ...") holding one node per story (Tag = its int id).
		/// </summary>
		public void BuildTreeView(TreeView tv)
		{
			tv.Nodes.Clear();
			foreach (XmlElement group in this.Harmony.DocumentElement.GetElementsByTagName("group"))
			{
				TreeNode node = tv.Nodes.Add(group.GetAttribute("name"));
				node.Tag = "Group " + group.GetAttribute("name");
				foreach (XmlElement story in group.GetElementsByTagName("story"))
					node.Nodes.Add(story.GetAttribute("title")).Tag = int.Parse(story.GetAttribute("id"));
			}
			tv.ExpandAll();
		}

		/// <summary>
		/// The story as told by one gospel (1 = Matthew .. 4 = John) in the Bible on show, or a page
		/// saying "Story not recorded" when that gospel lacks it.
		/// </summary>
		public string GetStoryHTML(int gospel, int storyID, string storyName)
		{
			string gospelName = gospels[gospel - 1];
			XmlElement story = (XmlElement)this.Harmony.SelectSingleNode("//story[@id='" + storyID + "']");
			string passage = story == null ? "" : story.GetAttribute(gospelName.ToLower());
			if (passage == "")
				return Module.Page(storyName, "<p>Story not recorded in " + gospelName + ".</p>");
			// "3:1-12" or "3:16-4:2"
			string[] ends = passage.Split('-');
			string[] from = ends[0].Split(':');
			string[] to = ends[1].Contains(":") ? ends[1].Split(':') : new string[] { from[0], ends[1] };
			Bible bible = BibleCollection.Instance[Preferences.Instance.LastBibleViewed];
			string text = bible.GetVerseRange(gospel + 39, int.Parse(from[0]), int.Parse(from[1]), gospel + 39, int.Parse(to[0]), int.Parse(to[1]), ChapterDisplayType.ParaComplex, true);
			return Module.Page(storyName + ": " + gospelName + " " + passage, text);
		}
	}
}
