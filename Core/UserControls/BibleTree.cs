using System;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;

namespace Core.UserControls
{
	/// <summary>
	/// The Navigator tree: the books of the current Bible, each with its chapters. Picking a chapter
	/// writes the position to Preferences and raises OnChapterSelected.
	/// </summary>
	public class BibleTree : TreeView
	{
		#region Fields

		private int bible;
		private bool disableEvents;
		private bool forcing;
		private int[] pending;

		/// <summary>Raised when the user picks a chapter, after Preferences holds the new position.</summary>
		public event OnChapterSelectedHandler OnChapterSelected;

		#endregion

		#region Constructor

		/// <summary>Builds the tree for Bible index bible and selects book and chapter (0-based).</summary>
		public BibleTree(int bible, int book, int chapter)
		{
			this.bible = bible;
			Dock = DockStyle.Fill;
			HideSelection = false;
			Build();
			// Selected once the start has run: scrolling before the window is shown, Mono waits on X events the splash's thread may take.
			pending = new int[] { book, chapter };
		}

		#endregion

		#region Properties

		/// <summary>While true, picking a chapter raises no OnChapterSelected.</summary>
		public bool DisableEvents
		{
			get { return disableEvents; }
			set { disableEvents = value; }
		}

		/// <summary>The Bible index whose books are shown.</summary>
		public int Bible
		{
			get { return bible; }
			set
			{
				if (value == bible) return;
				bible = value;
				Build();
			}
		}

		#endregion

		#region Methods

		/// <summary>Selects the chapter's node without raising OnChapterSelected.</summary>
		public void ForceBookChapter(int book, int chapter)
		{
			forcing = true;
			try
			{
				foreach (TreeNode b in Nodes)
				{
					if ((int)b.Tag != book) continue;
					if (chapter >= 0 && chapter < b.Nodes.Count)
					{
						SelectedNode = b.Nodes[chapter];
						SelectedNode.EnsureVisible();
					}
					break;
				}
			}
			finally
			{
				forcing = false;
			}
		}

		/// <summary>Shows the Bible and the position held in Preferences.</summary>
		public void UpdateMainFormTreeView()
		{
			Preferences p = Preferences.Instance;
			Bible = p.LastBibleViewed;
			ForceBookChapter(p.LastBookViewed, p.LastChapterViewed);
		}

		/// <summary>Rebuilds the nodes after a preference change (book names, plus/minus signs).</summary>
		public void ClearandRefreshStructureForPreferenceChange()
		{
			Build();
			UpdateMainFormTreeView();
		}

		private void Build()
		{
			Preferences p = Preferences.Instance;
			BeginUpdate();
			Nodes.Clear();
			ShowLines = false;
			ShowPlusMinus = p.ShowPlusMinusInTreeviews;
			ShowRootLines = p.ShowPlusMinusInTreeviews;
			BibleCollection bibles = BibleCollection.Instance;
			if (bibles.Count > 0)
			{
				Bible b = bibles[bible >= 0 && bible < bibles.Count ? bible : 0];
				string[] names = p.BookNameSizeType == BookNameSizeType.Short ? Config.ShortBookNames : b.BookNames;
				for (int i = 0; i < b.Books.Count; i++)
				{
					int count = b.Books[i].Chapters.Count;
					if (count == 0) continue;
					TreeNode book = new TreeNode(names[i]);
					book.Tag = i;
					for (int c = 0; c < count; c++)
					{
						TreeNode chapter = new TreeNode("Chapter " + (c + 1));
						chapter.Tag = c;
						book.Nodes.Add(chapter);
					}
					Nodes.Add(book);
				}
			}
			EndUpdate();
		}

		#endregion

		#region Events

		/// <summary>Selects the chapter given to the constructor once the messages queued before it are handled.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (pending == null) return;
			int[] p = pending;
			pending = null;
			BeginInvoke(new MethodInvoker(delegate { ForceBookChapter(p[0], p[1]); }));
		}

		/// <summary>A chapter picked: the position goes to Preferences, then OnChapterSelected; a book is opened.</summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (forcing || e.Node == null) return;
			if (e.Node.Parent == null)
			{
				e.Node.Expand();
				return;
			}
			if (disableEvents) return;
			Preferences p = Preferences.Instance;
			p.LastBibleViewed = bible;
			p.LastBookViewed = (int)e.Node.Parent.Tag;
			p.LastChapterViewed = (int)e.Node.Tag;
			if (OnChapterSelected != null) OnChapterSelected(this, new OnChapterSelectedArgs());
		}

		#endregion
	}
}
