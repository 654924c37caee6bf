// Stand-in for the Janus.Windows control suite: docking panels (UIPanelManager and its panels).
// The vendor's library can't be had; this stand-in is written from the program's calls only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{
	#region Enums
	/// <summary>Side a panel docks to.</summary>
	public enum PanelDockStyle
	{
		/// <summary>Left side.</summary>
		Left,
		/// <summary>Right side.</summary>
		Right,
		/// <summary>Bottom side.</summary>
		Bottom
	}

	/// <summary>How a panel group arranges its panels.</summary>
	public enum PanelGroupStyle
	{
		/// <summary>Side by side.</summary>
		Horizontal,
		/// <summary>One above the other.</summary>
		Vertical
	}

	/// <summary>Look of panels and group boxes.</summary>
	public enum PanelVisualStyle
	{
		/// <summary>Plain look.</summary>
		Standard,
		/// <summary>Office XP look.</summary>
		OfficeXP,
		/// <summary>Office 2003 look.</summary>
		Office2003
	}

	/// <summary>What a saved layout holds.</summary>
	public enum PersistMode
	{
		/// <summary>Docking, sizes and selected panels.</summary>
		Standard
	}
	#endregion

	#region UIPanelCollection
	/// <summary>
	/// Panels or panel groups of a manager or of a group.
	/// </summary>
	public class UIPanelCollection : IEnumerable
	{
		internal readonly List<UIPanelBase> List = new List<UIPanelBase>();
		private readonly Action<UIPanelBase> added;
		internal UIPanelCollection(Action<UIPanelBase> added) { this.added = added; }

		/// <summary>Adds a panel or panel group.</summary>
		public void Add(UIPanelBase panel)
		{
			List.Add(panel);
			added(panel);
		}

		/// <summary>Number of panels.</summary>
		public int Count { get { return List.Count; } }

		/// <summary>The panel at <paramref name="index"/>.</summary>
		public UIPanelBase this[int index] { get { return List[index]; } }

		/// <summary>Enumerates the panels.</summary>
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}
	#endregion

	#region UIPanelBase, UIPanel, UIPanelInnerContainer
	/// <summary>
	/// What panels and panel groups share: an id, a caption with image and text.
	/// </summary>
	public abstract class UIPanelBase : Control, ISupportInitialize
	{
		internal const int CaptionHeight = 22;
		private Image image;
		private bool showCaption = true;
		internal Splitter Splitter;
		internal UIPanelManager Manager;

		/// <summary>Creates the panel.</summary>
		protected UIPanelBase()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			UpdatePadding();
		}

		/// <summary>Identifies the panel in the layout information.</summary>
		public Guid Id { get; set; }

		/// <summary>Image of the caption.</summary>
		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		/// <summary>Whether a close button is shown; the stand-in never shows one.</summary>
		public InheritableBoolean CloseButtonVisible { get; set; }

		/// <summary>Caption text.</summary>
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); if (Parent != null) Parent.Invalidate(); }
		}

		internal bool ShowCaption
		{
			get { return showCaption; }
			set { showCaption = value; UpdatePadding(); Invalidate(); }
		}

		internal virtual Padding Frame
		{
			get { return showCaption ? new Padding(1, CaptionHeight, 1, 1) : Padding.Empty; }
		}

		internal void UpdatePadding() { PerformLayout(); }

		/// <summary>The area below the caption (and above a group's tabs) where the content goes.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Padding f = Frame;
				return new Rectangle(f.Left, f.Top, Math.Max(0, Width - f.Horizontal), Math.Max(0, Height - f.Vertical));
			}
		}

		internal Color CaptionColor
		{
			get { return Manager != null && Manager.VisualStyle == PanelVisualStyle.Standard ? SystemColors.ActiveCaption : Color.FromArgb(196, 218, 250); }
		}

		/// <summary>Draws the caption.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!showCaption)
				return;
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(0, 0, Width, CaptionHeight - 1);
			using (Brush b = new SolidBrush(CaptionColor))
				g.FillRectangle(b, r);
			int x = 4;
			if (image != null)
			{
				g.DrawImage(image, new Rectangle(x, (r.Height - 16) / 2, 16, 16));
				x += 20;
			}
			TextRenderer.DrawText(g, Text, new Font(Font, FontStyle.Bold), new Rectangle(x, 0, Width - x, r.Height), Manager != null && Manager.VisualStyle == PanelVisualStyle.Standard ? SystemColors.ActiveCaptionText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}

		/// <summary>Adds the splitter of a docked root panel once it has a parent.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Manager != null)
				Manager.PlaceSplitter(this);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }
		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}

	/// <summary>
	/// A docking panel: a caption above its inner container.
	/// </summary>
	public class UIPanel : UIPanelBase
	{
		private UIPanelInnerContainer inner;

		/// <summary>Holds the panel's content, below the caption.</summary>
		public UIPanelInnerContainer InnerContainer
		{
			get { return inner; }
			set
			{
				if (inner != null)
					Controls.Remove(inner);
				inner = value;
				if (inner != null)
				{
					inner.Dock = DockStyle.Fill;
					Controls.Add(inner);
				}
			}
		}

		/// <summary>Where the panel floats when undocked (kept only).</summary>
		public Point FloatingLocation { get; set; }
	}

	/// <summary>
	/// The content area of a panel. Children docked Fill get the space the docked ones leave.
	/// </summary>
	public class UIPanelInnerContainer : Panel
	{
		/// <summary>Keeps Fill children laid out last.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UIPanelManager.KeepFillLast(e.Control);
		}
	}
	#endregion

	#region UIPanelGroup
	/// <summary>
	/// A group of panels: side by side or stacked with splitters, or, when tabbed, one at a time
	/// with tabs at the bottom.
	/// </summary>
	public class UIPanelGroup : UIPanelBase
	{
		private const int TabHeight = 24;
		private readonly UIPanelCollection panels;
		private readonly List<Splitter> splitters = new List<Splitter>();
		private UIPanel selected;
		internal bool Tabbed;
		internal readonly Dictionary<Guid, int> ChildSizes = new Dictionary<Guid, int>();

		/// <summary>Creates the group.</summary>
		public UIPanelGroup()
		{
			panels = new UIPanelCollection(delegate(UIPanelBase p) { p.Manager = Manager; Controls.Add(p); Arrange(); });
		}

		/// <summary>The panels of the group.</summary>
		public UIPanelCollection Panels { get { return panels; } }

		/// <summary>Arrangement of the panels.</summary>
		public PanelGroupStyle GroupStyle { get; set; }

		/// <summary>Whether the group stays together (kept only).</summary>
		public bool StaticGroup { get; set; }

		/// <summary>The panel shown when the group is tabbed.</summary>
		public UIPanel SelectedPanel
		{
			get { return selected; }
			set { selected = value; Arrange(); }
		}

		internal override Padding Frame
		{
			get { return Tabbed ? new Padding(1, CaptionHeight, 1, TabHeight) : base.Frame; }
		}

		/// <summary>Shows the panels as tabs or side by side.</summary>
		internal void Arrange()
		{
			SuspendLayout();
			foreach (Splitter s in splitters)
				Controls.Remove(s);
			splitters.Clear();
			ShowCaption = Tabbed;
			if (Tabbed)
			{
				if (selected == null && panels.Count > 0)
					selected = (UIPanel)panels[0];
				foreach (UIPanelBase p in panels)
				{
					p.ShowCaption = false;
					p.Dock = DockStyle.Fill;
					p.Visible = p == selected;
				}
			}
			else
			{
				// Laid out in panel order: every panel but the last docks to the start side, the last fills.
				for (int i = 0; i < panels.Count; i++)
				{
					UIPanelBase p = panels[i];
					p.ShowCaption = true;
					p.Visible = true;
					bool last = i == panels.Count - 1;
					p.Dock = last ? DockStyle.Fill : GroupStyle == PanelGroupStyle.Horizontal ? DockStyle.Left : DockStyle.Top;
					p.BringToFront();
					if (!last)
					{
						Splitter s = new Splitter();
						s.Dock = p.Dock;
						s.SplitterMoved += delegate { SaveRatios(); };
						splitters.Add(s);
						Controls.Add(s);
						s.BringToFront();
					}
				}
				ApplyRatios();
			}
			ResumeLayout(true);
			Invalidate();
		}

		private int Extent { get { return GroupStyle == PanelGroupStyle.Horizontal ? ClientSize.Width : ClientSize.Height; } }

		private void ApplyRatios()
		{
			int total = 0;
			foreach (UIPanelBase p in panels)
				total += ChildSizes.ContainsKey(p.Id) && ChildSizes[p.Id] > 0 ? ChildSizes[p.Id] : 100;
			for (int i = 0; i < panels.Count - 1; i++)
			{
				UIPanelBase p = panels[i];
				int size = (ChildSizes.ContainsKey(p.Id) && ChildSizes[p.Id] > 0 ? ChildSizes[p.Id] : 100) * Extent / Math.Max(1, total);
				if (GroupStyle == PanelGroupStyle.Horizontal)
					p.Width = size;
				else
					p.Height = size;
			}
		}

		private void SaveRatios()
		{
			foreach (UIPanelBase p in panels)
				ChildSizes[p.Id] = GroupStyle == PanelGroupStyle.Horizontal ? p.Width : p.Height;
		}

		/// <summary>Keeps the panels' proportions when the group is resized.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (!Tabbed)
				ApplyRatios();
		}

		private List<KeyValuePair<UIPanel, Rectangle>> TabRects(Graphics g)
		{
			List<KeyValuePair<UIPanel, Rectangle>> r = new List<KeyValuePair<UIPanel, Rectangle>>();
			int x = 2;
			foreach (UIPanelBase b in panels)
			{
				UIPanel p = (UIPanel)b;
				int w = TextRenderer.MeasureText(g, p.Text, Font).Width + 12 + (p.Image != null ? 20 : 0);
				r.Add(new KeyValuePair<UIPanel, Rectangle>(p, new Rectangle(x, Height - TabHeight + 1, w, TabHeight - 4)));
				x += w;
			}
			return r;
		}

		/// <summary>Draws the caption and, when tabbed, the tabs.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Tabbed)
				return;
			Graphics g = e.Graphics;
			foreach (KeyValuePair<UIPanel, Rectangle> kv in TabRects(g))
			{
				Rectangle r = kv.Value;
				using (Brush b = new SolidBrush(kv.Key == selected ? SystemColors.Window : CaptionColor))
					g.FillRectangle(b, r);
				g.DrawRectangle(SystemPens.ControlDark, r);
				int x = r.X + 6;
				if (kv.Key.Image != null)
				{
					g.DrawImage(kv.Key.Image, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16));
					x += 20;
				}
				TextRenderer.DrawText(g, kv.Key.Text, Font, new Rectangle(x, r.Y, r.Right - x, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
			}
		}

		/// <summary>Selects the clicked tab.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!Tabbed)
				return;
			using (Graphics g = CreateGraphics())
				foreach (KeyValuePair<UIPanel, Rectangle> kv in TabRects(g))
					if (kv.Value.Contains(e.Location))
						SelectedPanel = kv.Key;
		}
	}
	#endregion

	#region UIPanelManager
	/// <summary>
	/// Docks its panels and groups into the container control as the layout information says,
	/// with a splitter beside each, and saves and loads that layout.
	/// </summary>
	public class UIPanelManager : Component, ISupportInitialize
	{
		private class Info
		{
			public PanelDockStyle Dock;
			public Size Size;
			public PanelGroupStyle GroupStyle;
			public bool Tabbed;
			public Guid Group;
			public int ChildSize;
		}

		private readonly UIPanelCollection panels;
		private readonly Dictionary<Guid, Info> infos = new Dictionary<Guid, Info>();
		private Control container;
		private PanelVisualStyle visualStyle = PanelVisualStyle.Office2003;

		/// <summary>Creates the manager inside <paramref name="container"/>.</summary>
		public UIPanelManager(IContainer container)
		{
			container.Add(this);
			panels = new UIPanelCollection(delegate(UIPanelBase p) { SetManager(p); });
		}

		private void SetManager(UIPanelBase p)
		{
			p.Manager = this;
			UIPanelGroup g = p as UIPanelGroup;
			if (g != null)
				foreach (UIPanelBase c in g.Panels)
					SetManager(c);
		}

		#region Properties
		/// <summary>The form the panels dock in.</summary>
		public Control ContainerControl
		{
			get { return container; }
			set
			{
				container = value;
				if (container != null)
					container.ControlAdded += delegate(object s, ControlEventArgs e) { KeepFillLast(e.Control); };
			}
		}

		/// <summary>The root panels and groups.</summary>
		public UIPanelCollection Panels { get { return panels; } }

		/// <summary>Colour of the auto-hide strip (kept only).</summary>
		public Color BackColorGradientAutoHideStrip { get; set; }

		/// <summary>Look of the panels.</summary>
		public PanelVisualStyle VisualStyle
		{
			get { return visualStyle; }
			set
			{
				visualStyle = value;
				foreach (UIPanelBase p in panels)
					p.Invalidate(true);
			}
		}
		#endregion

		#region Fill children
		/// <summary>
		/// Moves a control docked Fill, now or later, to the front so it is laid out after the docked ones.
		/// </summary>
		internal static void KeepFillLast(Control c)
		{
			if (c.Dock == DockStyle.Fill)
				c.BringToFront();
			c.DockChanged += delegate
			{
				if (c.Dock == DockStyle.Fill && c.Parent != null)
					c.BringToFront();
			};
		}
		#endregion

		#region Panel information
		/// <summary>Starts a new set of layout information.</summary>
		public void BeginPanelInfo() { infos.Clear(); }

		/// <summary>Docks a panel group.</summary>
		public void AddDockPanelInfo(Guid id, PanelGroupStyle groupStyle, PanelDockStyle dockStyle, bool tabbed, Size size, bool visible)
		{
			infos[id] = new Info { Dock = dockStyle, Size = size, GroupStyle = groupStyle, Tabbed = tabbed };
		}

		/// <summary>Places a panel in a group with the given size share (-1: none, as in tabs).</summary>
		public void AddDockPanelInfo(Guid id, Guid groupId, int size, bool visible)
		{
			infos[id] = new Info { Group = groupId, ChildSize = size };
		}

		/// <summary>Docks a single panel.</summary>
		public void AddDockPanelInfo(Guid id, PanelDockStyle dockStyle, Size size, bool visible)
		{
			infos[id] = new Info { Dock = dockStyle, Size = size };
		}

		/// <summary>Where a panel floats (floating is not supported; ignored).</summary>
		public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible) { }

		/// <summary>Where a panel group floats (floating is not supported; ignored).</summary>
		public void AddFloatingPanelInfo(Guid id, PanelGroupStyle groupStyle, bool tabbed, Point location, Size size, bool visible) { }

		/// <summary>Applies the layout information.</summary>
		public void EndPanelInfo() { Apply(); }
		#endregion

		#region Applying
		private void Apply()
		{
			foreach (UIPanelBase p in panels)
			{
				Info i;
				if (!infos.TryGetValue(p.Id, out i))
					continue;
				p.Dock = i.Dock == PanelDockStyle.Left ? DockStyle.Left : i.Dock == PanelDockStyle.Right ? DockStyle.Right : DockStyle.Bottom;
				p.Size = i.Size;
				UIPanelGroup g = p as UIPanelGroup;
				if (g != null)
				{
					g.GroupStyle = i.GroupStyle;
					g.Tabbed = i.Tabbed;
					foreach (UIPanelBase c in g.Panels)
					{
						Info ci;
						if (infos.TryGetValue(c.Id, out ci) && ci.Group == g.Id)
							g.ChildSizes[c.Id] = ci.ChildSize;
					}
					g.UpdatePadding();
					g.Arrange();
				}
				PlaceSplitter(p);
			}
		}

		/// <summary>Puts a splitter beside a docked root panel, laid out right after it.</summary>
		internal void PlaceSplitter(UIPanelBase p)
		{
			if (!panels.List.Contains(p))
				return;
			if (p.Splitter == null)
				p.Splitter = new Splitter();
			p.Splitter.Dock = p.Dock;
			if (p.Parent == null || p.Dock == DockStyle.None)
				return;
			if (p.Splitter.Parent != p.Parent)
				p.Parent.Controls.Add(p.Splitter);
			if (p.Parent.Controls.GetChildIndex(p.Splitter) > p.Parent.Controls.GetChildIndex(p)) p.Parent.Controls.SetChildIndex(p.Splitter, p.Parent.Controls.GetChildIndex(p));
		}
		#endregion

		#region Layout files
		/// <summary>Writes the docking, sizes and selected tabs as XML.</summary>
		public void SaveLayoutFile(Stream stream, PersistMode mode)
		{
			XmlWriterSettings ws = new XmlWriterSettings();
			ws.Indent = true;
			using (XmlWriter w = XmlWriter.Create(stream, ws))
			{
				w.WriteStartElement("PanelLayout");
				foreach (UIPanelBase p in panels)
				{
					w.WriteStartElement("Panel");
					w.WriteAttributeString("Id", p.Id.ToString());
					w.WriteAttributeString("Dock", (p.Dock == DockStyle.Left ? PanelDockStyle.Left : p.Dock == DockStyle.Right ? PanelDockStyle.Right : PanelDockStyle.Bottom).ToString());
					w.WriteAttributeString("Width", p.Width.ToString());
					w.WriteAttributeString("Height", p.Height.ToString());
					UIPanelGroup g = p as UIPanelGroup;
					if (g != null)
					{
						if (g.SelectedPanel != null)
							w.WriteAttributeString("Selected", g.SelectedPanel.Id.ToString());
						foreach (UIPanelBase c in g.Panels)
						{
							w.WriteStartElement("Child");
							w.WriteAttributeString("Id", c.Id.ToString());
							w.WriteAttributeString("Size", (g.GroupStyle == PanelGroupStyle.Horizontal ? c.Width : c.Height).ToString());
							w.WriteEndElement();
						}
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		/// <summary>
		/// Reads a layout written by SaveLayoutFile. A file that is not such a layout, or names
		/// unknown panels, throws and leaves the layout unchanged.
		/// </summary>
		public void LoadLayoutFile(Stream stream)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			if (doc.DocumentElement.Name != "PanelLayout")
				throw new FormatException("Not a panel layout.");
			Dictionary<Guid, UIPanelBase> all = new Dictionary<Guid, UIPanelBase>();
			foreach (UIPanelBase p in panels)
			{
				all[p.Id] = p;
				if (p is UIPanelGroup)
					foreach (UIPanelBase c in ((UIPanelGroup)p).Panels)
						all[c.Id] = c;
			}
			// Read everything first, so a bad file changes nothing.
			List<Action> steps = new List<Action>();
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Panel"))
			{
				UIPanelBase p = all[new Guid(e.GetAttribute("Id"))];
				PanelDockStyle dock = (PanelDockStyle)Enum.Parse(typeof(PanelDockStyle), e.GetAttribute("Dock"));
				Size size = new Size(int.Parse(e.GetAttribute("Width")), int.Parse(e.GetAttribute("Height")));
				UIPanelGroup g = p as UIPanelGroup;
				UIPanel sel = e.HasAttribute("Selected") ? (UIPanel)all[new Guid(e.GetAttribute("Selected"))] : null;
				Dictionary<Guid, int> sizes = new Dictionary<Guid, int>();
				foreach (XmlElement c in e.SelectNodes("Child"))
					sizes[all[new Guid(c.GetAttribute("Id"))].Id] = int.Parse(c.GetAttribute("Size"));
				steps.Add(delegate
				{
					Info i;
					if (!infos.TryGetValue(p.Id, out i))
						infos[p.Id] = i = new Info();
					i.Dock = dock;
					i.Size = size;
					if (g == null)
						return;
					i.GroupStyle = g.GroupStyle;
					i.Tabbed = g.Tabbed;
					foreach (KeyValuePair<Guid, int> kv in sizes)
						infos[kv.Key] = new Info { Group = g.Id, ChildSize = kv.Value };
					if (sel != null)
						g.SelectedPanel = sel;
				});
			}
			foreach (Action a in steps)
				a();
			Apply();
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization: places the splitters of panels parented since.</summary>
		public void EndInit()
		{
			foreach (UIPanelBase p in panels)
				PlaceSplitter(p);
		}
		#endregion
	}
	#endregion
}
