using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;

namespace Core.UserControls
{
	/// <summary>
	/// The MyHistory tree: the chapters visited through the Navigator, newest first, kept in
	/// Preferences.MyHistory ("bible|book|chapter", 0-based) across starts. Picking one writes that
	/// position to Preferences and raises OnHistorySelected.
	/// </summary>
	public class HistoryTree : TreeView
	{
		#region Fields

		private bool disableEvents;
		private bool building;
		private TreeNode selectedAtMouseDown;

		/// <summary>Raised when the user picks an entry, after Preferences holds its position.</summary>
		public event OnHistorySelectedHandler OnHistorySelected;

		#endregion

		#region Constructor

		/// <summary>Creates the tree with the history kept from earlier starts.</summary>
		public HistoryTree()
		{
			Dock = DockStyle.Fill;
			HideSelection = false;
			Build();
		}

		#endregion

		#region Properties

		/// <summary>While true, picking an entry raises no OnHistorySelected.</summary>
		public bool DisableEvents
		{
			get { return disableEvents; }
			set { disableEvents = value; }
		}

		#endregion

		#region Methods

		/// <summary>Puts the position held in Preferences first in the history.</summary>
		public void UpdateMainFormTreeView()
		{
			Preferences p = Preferences.Instance;
			List<string> history = p.MyHistory;
			string entry = p.LastBibleViewed + "|" + p.LastBookViewed + "|" + p.LastChapterViewed;
			history.Remove(entry);
			history.Insert(0, entry);
			if (history.Count > Math.Max(0, p.MyHistoryItemsToRemeber))
				history.RemoveRange(Math.Max(0, p.MyHistoryItemsToRemeber), history.Count - Math.Max(0, p.MyHistoryItemsToRemeber));
			Build();
		}

		/// <summary>Rebuilds the nodes after a preference change (book names, plus/minus, a cleared history).</summary>
		public void ClearandRefreshStructureForPreferenceChange()
		{
			Build();
		}

		private void Build()
		{
			Preferences p = Preferences.Instance;
			BibleCollection bibles = BibleCollection.Instance;
			building = true;
			BeginUpdate();
			Nodes.Clear();
			ShowLines = false;
			ShowPlusMinus = p.ShowPlusMinusInTreeviews;
			ShowRootLines = false;
			foreach (string entry in p.MyHistory)
			{
				int[] pos = Parse(entry);
				if (pos == null || pos[0] >= bibles.Count) continue;
				Bible b = bibles[pos[0]];
				string[] names = p.BookNameSizeType == BookNameSizeType.Short ? Config.ShortBookNames : b.BookNames;
				TreeNode node = new TreeNode(names[pos[1]] + " " + (pos[2] + 1) + (bibles.Count > 1 ? " (" + b.BibleNameShort + ")" : ""));
				node.Tag = pos;
				Nodes.Add(node);
			}
			EndUpdate();
			building = false;
		}

		private static int[] Parse(string entry)
		{
			string[] s = entry.Split('|');
			int bible, book, chapter;
			if (s.Length != 3 || !int.TryParse(s[0], out bible) || !int.TryParse(s[1], out book) || !int.TryParse(s[2], out chapter)
				|| bible < 0 || book < 0 || book >= 66 || chapter < 0)
				return null;
			return new int[] { bible, book, chapter };
		}

		#endregion

		#region Events

		/// <summary>An entry picked: its position goes to Preferences, then OnHistorySelected.</summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (!building && e.Node != null) Pick(e.Node);
		}

		/// <summary>Remembers the selection, so a click on the entry already selected picks it again.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			selectedAtMouseDown = SelectedNode;
			base.OnMouseDown(e);
		}

		/// <summary>A click on the entry already selected picks it again.</summary>
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Button == MouseButtons.Left && e.Node != null && e.Node == selectedAtMouseDown) Pick(e.Node);
		}

		private void Pick(TreeNode node)
		{
			if (disableEvents) return;
			int[] pos = (int[])node.Tag;
			Preferences p = Preferences.Instance;
			p.LastBibleViewed = pos[0];
			p.LastBookViewed = pos[1];
			p.LastChapterViewed = pos[2];
			if (OnHistorySelected != null) OnHistorySelected(this, new OnHistorySelectedArgs());
		}

		#endregion
	}
}
