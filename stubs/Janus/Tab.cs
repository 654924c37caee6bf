// Stand-in for the Janus.Windows control suite: the tab control (UITab, UITabPage).
// The vendor's library can't be had; this stand-in is written from the program's calls only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
	#region Enums, event types
	/// <summary>Look of the tabs. The names equal the Options dialog's combo texts.</summary>
	public enum TabVisualStyle
	{
		/// <summary>Plain tabs.</summary>
		Normal,
		/// <summary>Flat tabs.</summary>
		Flat,
		/// <summary>Raised tabs.</summary>
		Light3D,
		/// <summary>Office 2003 tabs.</summary>
		Office2003
	}

	/// <summary>Handles a tab event.</summary>
	public delegate void TabEventHandler(object sender, TabEventArgs e);

	/// <summary>Data of a tab event.</summary>
	public class TabEventArgs : EventArgs
	{
		/// <summary>Creates the data for <paramref name="page"/>.</summary>
		public TabEventArgs(UITabPage page) { Page = page; }

		/// <summary>The page concerned: for SelectedTabChanged, the page now selected.</summary>
		public UITabPage Page { get; private set; }
	}
	#endregion

	#region UITabPageCollection
	/// <summary>
	/// The pages of a UITab in tab order.
	/// </summary>
	public class UITabPageCollection : IEnumerable
	{
		private readonly UITab owner;
		internal readonly List<UITabPage> List = new List<UITabPage>();
		internal UITabPageCollection(UITab owner) { this.owner = owner; }

		/// <summary>Appends a page.</summary>
		public void Add(UITabPage page) { owner.Controls.Add(page); }

		/// <summary>Appends pages in order.</summary>
		public void AddRange(UITabPage[] pages) { foreach (UITabPage p in pages) Add(p); }

		/// <summary>Removes every page; no page is selected afterwards and no event is raised.</summary>
		public void Clear()
		{
			owner.ClearSelection();
			foreach (UITabPage p in List.ToArray())
				owner.Controls.Remove(p);
		}

		/// <summary>Number of pages.</summary>
		public int Count { get { return List.Count; } }

		/// <summary>The page at <paramref name="index"/>.</summary>
		public UITabPage this[int index] { get { return List[index]; } }

		/// <summary>Position of a page, -1 if absent.</summary>
		public int IndexOf(UITabPage page) { return List.IndexOf(page); }

		/// <summary>Enumerates the pages.</summary>
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}
	#endregion

	#region UITab
	/// <summary>
	/// A tab control: a row of tabs above the selected page.
	/// </summary>
	public class UITab : Control, ISupportInitialize
	{
		private readonly UITabPageCollection pages;
		private readonly ToolTip tips = new ToolTip();
		private int selected = -1, tipPage = -1;
		private TabVisualStyle visualStyle;

		/// <summary>Raised when the selected page changes and whenever SelectedIndex is set.</summary>
		public event TabEventHandler SelectedTabChanged;

		/// <summary>Creates the tab control.</summary>
		public UITab()
		{
			pages = new UITabPageCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		#region Properties
		/// <summary>The pages.</summary>
		public UITabPageCollection TabPages { get { return pages; } }

		/// <summary>Index of the selected page, -1 if none. Setting it raises SelectedTabChanged.</summary>
		public int SelectedIndex
		{
			get { return selected; }
			set { Select(value < 0 || value >= pages.Count ? -1 : value); }
		}

		/// <summary>Look of the tabs.</summary>
		public TabVisualStyle VisualStyle
		{
			get { return visualStyle; }
			set { visualStyle = value; Invalidate(); }
		}

		private int HeaderHeight { get { return Math.Max(Font.Height, 16) + 8; } }

		/// <summary>The area of the pages.</summary>
		public override Rectangle DisplayRectangle
		{
			get { return new Rectangle(1, HeaderHeight, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 1)); }
		}
		#endregion

		#region Selection
		internal void ClearSelection() { selected = -1; }

		private void Select(int index)
		{
			selected = index;
			for (int i = 0; i < pages.Count; i++)
				pages.List[i].Visible = i == index;
			Invalidate();
			OnSelectedTabChanged(new TabEventArgs(index < 0 ? null : pages.List[index]));
		}

		/// <summary>Raises SelectedTabChanged.</summary>
		protected virtual void OnSelectedTabChanged(TabEventArgs e)
		{
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, e);
		}
		#endregion

		#region Pages
		/// <summary>Keeps the page list in step with the child controls.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UITabPage p = e.Control as UITabPage;
			if (p == null || pages.List.Contains(p))
				return;
			pages.List.Add(p);
			p.Bounds = DisplayRectangle;
			p.Visible = false;
			if (selected < 0)
				Select(pages.Count - 1);
			Invalidate();
		}

		/// <summary>Keeps the page list in step with the child controls.</summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			UITabPage p = e.Control as UITabPage;
			int i = p == null ? -1 : pages.List.IndexOf(p);
			if (i < 0)
				return;
			pages.List.RemoveAt(i);
			if (pages.Count == 0 || selected < 0)
				selected = -1;
			else if (i < selected)
				selected--;
			else if (i == selected)
				Select(Math.Min(i, pages.Count - 1));
			Invalidate();
		}

		/// <summary>Places the pages below the tabs.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			PlacePages();
			base.OnLayout(e);
		}

		/// <summary>Keeps the pages at the tab's size, also while its layout is suspended.</summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			PlacePages();
			base.OnSizeChanged(e);
		}

		private void PlacePages()
		{
			foreach (UITabPage p in pages.List)
				p.Bounds = DisplayRectangle;
		}

		internal void PageChanged() { Invalidate(); }
		#endregion

		#region Tabs: drawing and mouse
		private List<KeyValuePair<int, Rectangle>> TabRects(Graphics g)
		{
			List<KeyValuePair<int, Rectangle>> r = new List<KeyValuePair<int, Rectangle>>();
			int x = 2;
			for (int i = 0; i < pages.Count; i++)
			{
				UITabPage p = pages.List[i];
				if (!p.TabVisible)
					continue;
				int w = TextRenderer.MeasureText(g, p.Text, Font).Width + 12 + (p.Image != null ? 20 : 0);
				r.Add(new KeyValuePair<int, Rectangle>(i, new Rectangle(x, 2, w, HeaderHeight - 2)));
				x += w;
			}
			return r;
		}

		private int TabAt(Point pt)
		{
			using (Graphics g = CreateGraphics())
				foreach (KeyValuePair<int, Rectangle> kv in TabRects(g))
					if (kv.Value.Contains(pt))
						return kv.Key;
			return -1;
		}

		/// <summary>Draws the tabs and the page frame.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int h = HeaderHeight;
			g.Clear(BackColor);
			foreach (KeyValuePair<int, Rectangle> kv in TabRects(g))
			{
				UITabPage p = pages.List[kv.Key];
				Rectangle r = kv.Value;
				bool sel = kv.Key == selected;
				if (!sel)
					r = new Rectangle(r.X, r.Y + 2, r.Width, r.Height - 2);
				using (Brush b = new SolidBrush(sel ? SystemColors.Window : (visualStyle == TabVisualStyle.Office2003 ? Color.FromArgb(220, 230, 250) : SystemColors.Control)))
					g.FillRectangle(b, r);
				g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height + (sel ? 1 : 0));
				int tx = r.X + 6;
				if (p.Image != null)
				{
					g.DrawImage(p.Image, new Rectangle(tx, r.Y + (r.Height - 16) / 2, 16, 16));
					tx += 20;
				}
				TextRenderer.DrawText(g, p.Text, Font, new Rectangle(tx, r.Y, r.Right - tx, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
			}
			g.DrawRectangle(SystemPens.ControlDark, 0, h, Width - 1, Height - h - 1);
		}

		/// <summary>Selects the clicked tab.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int i = e.Y < HeaderHeight ? TabAt(e.Location) : -1;
			if (i >= 0 && i != selected)
			{
				Focus();
				SelectedIndex = i;
			}
		}

		/// <summary>Shows the tooltip of the tab under the mouse.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int i = e.Y < HeaderHeight ? TabAt(e.Location) : -1;
			if (i != tipPage)
			{
				tipPage = i;
				tips.SetToolTip(this, i >= 0 ? pages.List[i].ToolTipText : "");
			}
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }
		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
		#endregion
	}
	#endregion

	#region UITabPage
	/// <summary>
	/// A page of a UITab: a container with a tab text, image and tooltip.
	/// </summary>
	public class UITabPage : Panel
	{
		private bool tabVisible = true;
		private Image image;

		/// <summary>Whether its tab is shown. Hiding it does not change the other pages' indices.</summary>
		public bool TabVisible
		{
			get { return tabVisible; }
			set { tabVisible = value; Changed(); }
		}

		/// <summary>Tooltip of the tab.</summary>
		public string ToolTipText { get; set; }

		/// <summary>Image shown on the tab.</summary>
		public Image Image
		{
			get { return image; }
			set { image = value; Changed(); }
		}

		/// <summary>Text of the tab.</summary>
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Changed(); }
		}

		private void Changed()
		{
			UITab t = Parent as UITab;
			if (t != null)
				t.PageChanged();
		}
	}
	#endregion
}
