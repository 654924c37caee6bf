// Stand-in for the Janus.Windows control suite: command bars, menus and context menus.
// The vendor's library can't be had; this stand-in is written from the program's calls only.
// Bars, context menus and sub-menus hold copies of the manager's master commands: a copy finds
// its master by Key and takes every property it does not set itself from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Janus.Windows.UI.CommandBars
{
	#region Enums, event types
	/// <summary>What a command shows.</summary>
	public enum CommandStyle
	{
		/// <summary>Not set: the bar's or master's style.</summary>
		Default,
		/// <summary>Image only.</summary>
		Image,
		/// <summary>Text only.</summary>
		Text,
		/// <summary>Text in menus, image on toolbars.</summary>
		TextImage,
		/// <summary>Image and text everywhere.</summary>
		ImageAndText
	}

	/// <summary>Kind of a command.</summary>
	public enum CommandType
	{
		/// <summary>A plain button or menu item.</summary>
		Command,
		/// <summary>A separator line.</summary>
		Separator,
		/// <summary>Hosts a control (an editable combo box unless one is given).</summary>
		ControlContainer,
		/// <summary>Hosts a combo box.</summary>
		ComboBoxCommand,
		/// <summary>Hosts a text box.</summary>
		TextBoxCommand
	}

	/// <summary>Kind of a command bar.</summary>
	public enum CommandBarType
	{
		/// <summary>A toolbar.</summary>
		ToolBar,
		/// <summary>The menu bar.</summary>
		Menu
	}

	/// <summary>Handles a command event.</summary>
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	/// <summary>Data of a command event.</summary>
	public class CommandEventArgs : EventArgs
	{
		internal CommandEventArgs(UICommand command) { Command = command; }

		/// <summary>The command clicked (its Key names it).</summary>
		public UICommand Command { get; private set; }
	}
	#endregion

	#region Collections
	/// <summary>
	/// An ordered collection that tells its owner about added items.
	/// </summary>
	public class UIItemCollection<T> : IEnumerable<T>
	{
		internal readonly List<T> List = new List<T>();
		private readonly Action<T> added;
		internal UIItemCollection(Action<T> added) { this.added = added; }

		/// <summary>Adds an item.</summary>
		public void Add(T item)
		{
			List.Add(item);
			added(item);
		}

		/// <summary>Adds items in order.</summary>
		public void AddRange(T[] items) { foreach (T i in items) Add(i); }

		/// <summary>Number of items.</summary>
		public int Count { get { return List.Count; } }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<T> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
	}

	/// <summary>Commands, found also by Key.</summary>
	public class UICommandCollection : UIItemCollection<UICommand>
	{
		internal UICommandCollection(Action<UICommand> added) : base(added) { }

		/// <summary>The command with <paramref name="key"/>, null if none.</summary>
		public UICommand this[string key]
		{
			get { return List.Find(delegate(UICommand c) { return c.Key == key; }); }
		}
	}
	#endregion

	#region UICommand
	/// <summary>
	/// A command: a master in a manager's Commands, or a copy on a bar, a context menu or in a
	/// master's sub-commands.
	/// </summary>
	public class UICommand
	{
		internal object Owner;
		private readonly UICommandCollection commands;
		private string text, toolTipText;
		private Image image;
		private Icon icon;
		private int imageIndex = -1, controlWidth;
		private CommandStyle commandStyle;
		private CommandType commandType;
		private Shortcut shortcut;
		private InheritableBoolean visible, enabled, isEditable;
		private object controlValue;
		private Control control;

		/// <summary>Creates a command with <paramref name="key"/>.</summary>
		public UICommand(string key)
		{
			Key = key;
			commands = new UICommandCollection(delegate(UICommand c) { c.Owner = this; });
		}

		#region Properties
		/// <summary>Names the command; copies share their master's Key.</summary>
		public string Key { get; set; }

		/// <summary>Name of the object.</summary>
		public string Name { get; set; }

		/// <summary>Caption.</summary>
		public string Text { get { return text; } set { text = value; Changed(); } }

		/// <summary>Tooltip.</summary>
		public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed(); } }

		/// <summary>Image.</summary>
		public Image Image { get { return image; } set { image = value; imageIndex = -1; Changed(); } }

		/// <summary>Icon, used as image.</summary>
		public Icon Icon { get { return icon; } set { icon = value; imageIndex = -1; Changed(); } }

		/// <summary>Index of the image in the bar's image list, or else the manager's.</summary>
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; image = null; icon = null; Changed(); } }

		/// <summary>Text, image or both.</summary>
		public CommandStyle CommandStyle { get { return commandStyle; } set { commandStyle = value; Changed(); } }

		/// <summary>Kind of command.</summary>
		public CommandType CommandType { get { return commandType; } set { commandType = value; } }

		/// <summary>Key that fires the command.</summary>
		public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; Changed(); } }

		/// <summary>Whether it is shown.</summary>
		public InheritableBoolean Visible { get { return visible; } set { visible = value; Changed(); } }

		/// <summary>Whether it can be clicked.</summary>
		public InheritableBoolean Enabled { get { return enabled; } set { enabled = value; Changed(); } }

		/// <summary>Whether a hosted combo box takes typed text.</summary>
		public InheritableBoolean IsEditableControl { get { return isEditable; } set { isEditable = value; } }

		/// <summary>Width of the hosted control.</summary>
		public int ControlWidth { get { return controlWidth; } set { controlWidth = value; Changed(); } }

		/// <summary>Initial text of the hosted control.</summary>
		public object ControlValue { get { return controlValue; } set { controlValue = value; if (control != null) control.Text = Convert.ToString(value); } }

		/// <summary>Sub-commands: a sub-menu or drop-down.</summary>
		public UICommandCollection Commands { get { return commands; } }

		/// <summary>
		/// The hosted control of this command (made on first use): a UIComboBox for combo and
		/// container commands, a TextBox for text box commands, else null.
		/// </summary>
		public Control Control
		{
			get
			{
				if (control == null)
				{
					CommandType t = RType;
					if (t == CommandType.ComboBoxCommand || t == CommandType.ControlContainer)
					{
						UIComboBox cb = new UIComboBox();
						cb.DropDownStyle = REditable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
						control = cb;
					}
					else if (t == CommandType.TextBoxCommand)
						control = new HostTextBox();
					else
						return null;
					control.Width = RControlWidth;
					object v = controlValue ?? (Master != null ? Master.controlValue : null);
					if (v != null)
						control.Text = Convert.ToString(v);
				}
				return control;
			}
		}

		/// <summary>The hosted combo box.</summary>
		public UIComboBox GetUIComboBox() { return Control as UIComboBox; }

		/// <summary>The hosted text box.</summary>
		public TextBox GetTextBox() { return Control as TextBox; }
		#endregion

		#region Resolution against the master
		internal UICommandManager Manager
		{
			get
			{
				if (Owner is UICommandManager) return (UICommandManager)Owner;
				if (Owner is UICommand) return ((UICommand)Owner).Manager;
				if (Owner is UICommandBar) return ((UICommandBar)Owner).CommandManager;
				if (Owner is UIContextMenu) return ((UIContextMenu)Owner).CommandManager;
				return null;
			}
		}

		private UICommand Master
		{
			get
			{
				UICommandManager m = Manager;
				return m == null || Owner == m ? null : m.Commands[Key];
			}
		}

		internal string RText { get { return text ?? (Master != null ? Master.text : null) ?? ""; } }
		internal string RToolTip { get { return toolTipText ?? (Master != null ? Master.toolTipText : null) ?? RText.Replace("&", ""); } }
		internal CommandStyle RStyle { get { return commandStyle != CommandStyle.Default || Master == null ? commandStyle : Master.commandStyle; } }
		internal CommandType RType { get { return commandType != CommandType.Command || Master == null ? commandType : Master.commandType; } }
		internal Shortcut RShortcut { get { return shortcut != Shortcut.None || Master == null ? shortcut : Master.shortcut; } }
		internal bool RVisible { get { return visible != InheritableBoolean.Default || Master == null ? visible != InheritableBoolean.False : Master.visible != InheritableBoolean.False; } }
		internal bool REnabled { get { return enabled != InheritableBoolean.Default || Master == null ? enabled != InheritableBoolean.False : Master.enabled != InheritableBoolean.False; } }
		private bool REditable { get { return isEditable != InheritableBoolean.Default || Master == null ? isEditable == InheritableBoolean.True : Master.isEditable == InheritableBoolean.True; } }
		private int RControlWidth { get { return controlWidth > 0 ? controlWidth : Master != null && Master.controlWidth > 0 ? Master.controlWidth : RType == CommandType.TextBoxCommand ? 40 : 100; } }
		internal List<UICommand> RCommands { get { return commands.Count > 0 || Master == null ? commands.List : Master.commands.List; } }

		/// <summary>The image: own Image, Icon or ImageIndex first, then the master's.</summary>
		internal Image RImage(ImageList barList)
		{
			Image i = OwnImage(barList);
			return i != null || Master == null ? i : Master.OwnImage(barList);
		}

		private Image OwnImage(ImageList barList)
		{
			if (image != null) return image;
			if (icon != null) return icon.ToBitmap();
			ImageList l = barList ?? (Manager != null ? Manager.ImageList : null);
			return imageIndex >= 0 && l != null && imageIndex < l.Images.Count ? l.Images[imageIndex] : null;
		}

		private void Changed()
		{
			UICommandManager m = Manager;
			if (m != null)
				m.Refresh();
		}
		#endregion

		/// <summary>A text box that lets KeyDown see Tab and Enter.</summary>
		private class HostTextBox : TextBox
		{
			protected override bool IsInputKey(Keys keyData)
			{
				Keys k = keyData & Keys.KeyCode;
				return k == Keys.Tab || k == Keys.Enter || base.IsInputKey(keyData);
			}
		}
	}
	#endregion

	#region UICommandManager
	/// <summary>
	/// Holds the master commands, bars and context menus of a form or pane, builds their items,
	/// keeps them in step with the commands and fires commands by their shortcut keys.
	/// </summary>
	public class UICommandManager : Component, ISupportInitialize
	{
		/// <summary>A built item and what it shows.</summary>
		private class ItemRef
		{
			public ToolStripItem Item;
			public UICommand Command;
			public ImageList List;
			public CommandStyle BarStyle;
			public bool Menu;
			public Action<UICommand> Raise;
		}

		/// <summary>Hosts a command's control at the control's width.</summary>
		private class HostItem : ToolStripControlHost
		{
			public HostItem(Control c) : base(c) { }
			public override Size GetPreferredSize(Size constrainingSize) { return Control.Size; }
		}

		private readonly List<ItemRef> items = new List<ItemRef>();
		private Control container;
		private VisualStyle visualStyle = VisualStyle.Office2003;

		/// <summary>Creates the manager inside <paramref name="container"/>.</summary>
		public UICommandManager(IContainer container)
		{
			container.Add(this);
			Commands = new UICommandCollection(delegate(UICommand c) { c.Owner = this; });
			CommandBars = new UIItemCollection<UICommandBar>(delegate(UICommandBar b) { b.CommandManager = this; });
			ContextMenus = new UIItemCollection<UIContextMenu>(delegate(UIContextMenu m) { m.CommandManager = this; });
		}

		#region Properties
		/// <summary>The master commands.</summary>
		public UICommandCollection Commands { get; private set; }

		/// <summary>The command bars.</summary>
		public UIItemCollection<UICommandBar> CommandBars { get; private set; }

		/// <summary>The context menus.</summary>
		public UIItemCollection<UIContextMenu> ContextMenus { get; private set; }

		/// <summary>Rebar at the top (kept only; the rebar is placed by its parent).</summary>
		public UIRebar TopRebar { get; set; }
		/// <summary>Rebar at the bottom (kept only).</summary>
		public UIRebar BottomRebar { get; set; }
		/// <summary>Rebar at the left (kept only).</summary>
		public UIRebar LeftRebar { get; set; }
		/// <summary>Rebar at the right (kept only).</summary>
		public UIRebar RightRebar { get; set; }

		/// <summary>The control whose form receives the shortcut keys.</summary>
		public Control ContainerControl
		{
			get { return container; }
			set
			{
				container = value;
				Form f = value as Form;
				if (f == null)
					return;
				f.KeyPreview = true;
				f.KeyDown += delegate(object s, KeyEventArgs e)
				{
					if (ProcessShortcut(e.KeyData))
					{
						e.Handled = true;
						e.SuppressKeyPress = true;
					}
				};
			}
		}

		/// <summary>Identifies the manager.</summary>
		public Guid Id { get; set; }

		/// <summary>Images that commands refer to by ImageIndex.</summary>
		public ImageList ImageList { get; set; }

		/// <summary>Whether menus show all their items (they always do).</summary>
		public bool AlwaysShowFullMenus { get; set; }

		/// <summary>Look of bars and menus.</summary>
		public VisualStyle VisualStyle
		{
			get { return visualStyle; }
			set
			{
				visualStyle = value;
				foreach (UICommandBar b in CommandBars)
					b.ApplyStyle();
			}
		}

		/// <summary>How menus open (cosmetic; kept only).</summary>
		public DropDownAnimation MenuAnimation { get; set; }

		internal ToolStripRenderMode RenderMode
		{
			get { return visualStyle == VisualStyle.Standard || visualStyle == VisualStyle.Windows2000 ? ToolStripRenderMode.System : ToolStripRenderMode.Professional; }
		}
		#endregion

		#region Items
		/// <summary>Builds the item showing <paramref name="c"/> with its sub-items; a click calls <paramref name="raise"/>.</summary>
		internal ToolStripItem CreateItem(UICommand c, bool menu, ImageList list, CommandStyle barStyle, Action<UICommand> raise)
		{
			ToolStripItem it;
			CommandType t = c.RType;
			List<UICommand> kids = c.RCommands;
			if (t == CommandType.Separator)
				it = new ToolStripSeparator();
			else if (c.Control != null)
				it = new HostItem(c.Control);
			else if (menu)
			{
				ToolStripMenuItem mi = new ToolStripMenuItem();
				if (kids.Count > 0)
					foreach (UICommand k in kids)
						mi.DropDownItems.Add(CreateItem(k, true, list, barStyle, raise));
				else
					mi.Click += delegate { if (c.REnabled) raise(c); };
				it = mi;
			}
			else if (kids.Count > 0)
			{
				ToolStripSplitButton sb = new ToolStripSplitButton();
				sb.ButtonClick += delegate { if (c.REnabled) raise(c); };
				foreach (UICommand k in kids)
					sb.DropDownItems.Add(CreateItem(k, true, list, barStyle, raise));
				it = sb;
			}
			else
			{
				it = new ToolStripButton();
				it.Click += delegate { if (c.REnabled) raise(c); };
			}
			ItemRef r = new ItemRef { Item = it, Command = c, List = list, BarStyle = barStyle, Menu = menu, Raise = raise };
			items.Add(r);
			Update(r);
			return it;
		}

		private static void Update(ItemRef r)
		{
			UICommand c = r.Command;
			ToolStripItem it = r.Item;
			it.Available = c.RVisible;
			it.Enabled = c.REnabled;
			if (it is ToolStripSeparator)
				return;
			it.AutoToolTip = false;
			it.ToolTipText = r.Menu ? null : c.RToolTip;
			if (it is ToolStripControlHost)
				return;
			Image img = c.RImage(r.List);
			it.Text = c.RText;
			it.Image = img;
			// Menus show text and image; on a toolbar TextImage and the default show the image
			// (the text when there is none), ImageAndText both.
			CommandStyle s = c.RStyle != CommandStyle.Default ? c.RStyle : r.BarStyle;
			if (r.Menu || s == CommandStyle.ImageAndText)
				it.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			else
				it.DisplayStyle = s == CommandStyle.Text || img == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
			ToolStripMenuItem mi = it as ToolStripMenuItem;
			if (mi != null && c.RShortcut != Shortcut.None)
				mi.ShortcutKeyDisplayString = System.Text.RegularExpressions.Regex.Replace(new KeysConverter().ConvertToString((Keys)c.RShortcut), @"\bD(\d)$", "$1");
		}

		/// <summary>Shows the current state of every command on its items.</summary>
		internal void Refresh()
		{
			foreach (ItemRef r in items)
				Update(r);
		}
		#endregion

		#region Shortcuts
		/// <summary>Fires the enabled, visible command with shortcut <paramref name="keys"/>, as a click on its first item would.</summary>
		internal bool ProcessShortcut(Keys keys)
		{
			if (keys == Keys.None)
				return false;
			foreach (ItemRef r in items)
			{
				UICommand c = r.Command;
				if ((Keys)c.RShortcut == keys && c.REnabled && c.RVisible && c.RCommands.Count == 0)
				{
					r.Raise(c);
					return true;
				}
			}
			return false;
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

	#region UICommandBar
	/// <summary>
	/// A toolbar or the menu bar, showing its commands; clicks raise CommandClick.
	/// </summary>
	public class UICommandBar : Control, ISupportInitialize
	{
		private ToolStrip strip;

		/// <summary>Raised when one of its items (at any depth) is clicked or its shortcut pressed.</summary>
		public event CommandEventHandler CommandClick;

		/// <summary>Creates the bar.</summary>
		public UICommandBar()
		{
			Commands = new UICommandCollection(delegate(UICommand c) { c.Owner = this; });
		}

		#region Properties
		/// <summary>The manager holding the master commands.</summary>
		public UICommandManager CommandManager { get; set; }

		/// <summary>The bar's commands (copies of masters).</summary>
		public UICommandCollection Commands { get; private set; }

		/// <summary>Toolbar or menu bar.</summary>
		public CommandBarType CommandBarType { get; set; }

		/// <summary>Style of commands that set none.</summary>
		public CommandStyle CommandsStyle { get; set; }

		/// <summary>Identifies the bar.</summary>
		public string Key { get; set; }

		/// <summary>Row of the rebar the bar sits in.</summary>
		public int RowIndex { get; set; }

		/// <summary>Where it floats (kept only).</summary>
		public Point FloatingLocation { get; set; }

		/// <summary>Size when floating (kept only).</summary>
		public Size FloatingSize { get; set; }

		/// <summary>Images for ImageIndex, used before the manager's.</summary>
		public ImageList ImageList { get; set; }

		/// <summary>Whether the user may delete it (kept only).</summary>
		public bool AllowDelete { get; set; }

		/// <summary>Whether the user may rename it (kept only).</summary>
		public bool AllowRename { get; set; }
		#endregion

		#region Building
		private void Build()
		{
			if (strip != null || CommandManager == null)
				return;
			bool menu = CommandBarType == CommandBarType.Menu;
			strip = menu ? new MenuStrip() : new ToolStrip();
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = DockStyle.Fill;
			ApplyStyle();
			foreach (UICommand c in Commands)
				strip.Items.Add(CommandManager.CreateItem(c, menu, ImageList, CommandsStyle, Raise));
			Controls.Add(strip);
			Form f = CommandManager.ContainerControl as Form;
			if (menu && f != null)
				f.MainMenuStrip = (MenuStrip)strip;
			if (Parent != null)
				Parent.PerformLayout();
		}

		internal void ApplyStyle()
		{
			if (strip != null)
				strip.RenderMode = CommandManager.RenderMode;
		}

		/// <summary>Size the bar needs for its items.</summary>
		internal Size BarSize
		{
			get { return strip == null ? Size : strip.GetPreferredSize(Size.Empty); }
		}

		private void Raise(UICommand c)
		{
			if (CommandClick != null)
				CommandClick(this, new CommandEventArgs(c));
		}

		/// <summary>Builds the items if not yet done.</summary>
		protected override void OnCreateControl()
		{
			Build();
			base.OnCreateControl();
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }
		/// <summary>Ends initialization: builds the items.</summary>
		public void EndInit() { Build(); }
		#endregion
	}
	#endregion

	#region UIContextMenu
	/// <summary>
	/// A right-click menu of commands; picking an item raises CommandClick.
	/// </summary>
	public class UIContextMenu : Component, ISupportInitialize
	{
		private ContextMenuStrip strip;

		/// <summary>Raised when one of its items is picked.</summary>
		public event CommandEventHandler CommandClick;

		/// <summary>Creates the menu.</summary>
		public UIContextMenu()
		{
			Commands = new UICommandCollection(delegate(UICommand c) { c.Owner = this; });
		}

		/// <summary>The manager holding the master commands.</summary>
		public UICommandManager CommandManager { get; set; }

		/// <summary>The menu's commands (copies of masters).</summary>
		public UICommandCollection Commands { get; private set; }

		/// <summary>Identifies the menu.</summary>
		public string Key { get; set; }

		/// <summary>Shows the menu at <paramref name="position"/>, in client coordinates of <paramref name="control"/>.</summary>
		public void Show(Control control, Point position)
		{
			Build();
			strip.Show(control, position);
		}

		private void Build()
		{
			if (strip != null || CommandManager == null)
				return;
			strip = new ContextMenuStrip();
			strip.RenderMode = CommandManager.RenderMode;
			foreach (UICommand c in Commands)
				strip.Items.Add(CommandManager.CreateItem(c, true, null, CommandStyle.Default, Raise));
		}

		private void Raise(UICommand c)
		{
			if (CommandClick != null)
				CommandClick(this, new CommandEventArgs(c));
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }
		/// <summary>Ends initialization: builds the items.</summary>
		public void EndInit() { Build(); }
	}
	#endregion

	#region UIRebar
	/// <summary>
	/// A strip along one side that stacks its command bars in rows by RowIndex, in CommandBars order
	/// within a row, and sizes itself to them.
	/// </summary>
	public class UIRebar : Control, ISupportInitialize
	{
		private bool laying;

		/// <summary>Creates the rebar.</summary>
		public UIRebar()
		{
			CommandBars = new UIItemCollection<UICommandBar>(delegate(UICommandBar b) { });
		}

		/// <summary>The manager (kept only).</summary>
		public UICommandManager CommandManager { get; set; }

		/// <summary>The bars in order.</summary>
		public UIItemCollection<UICommandBar> CommandBars { get; private set; }

		/// <summary>Places the bars in rows.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (laying)
				return;
			laying = true;
			List<UICommandBar> bars = new List<UICommandBar>();
			foreach (Control c in Controls)
				if (c is UICommandBar && c.Visible)
					bars.Add((UICommandBar)c);
			bars.Sort(delegate(UICommandBar a, UICommandBar b)
			{
				int r = a.RowIndex.CompareTo(b.RowIndex);
				return r != 0 ? r : CommandBars.List.IndexOf(a).CompareTo(CommandBars.List.IndexOf(b));
			});
			int y = 0;
			for (int i = 0; i < bars.Count; )
			{
				int row = bars[i].RowIndex, x = 0, h = 0, j = i, total = 0;
				for (; j < bars.Count && bars[j].RowIndex == row; j++)
				{
					h = Math.Max(h, bars[j].BarSize.Height);
					total += bars[j].BarSize.Width;
				}
				// Too wide a row shrinks its first bars, whose items then overflow.
				int excess = Math.Max(0, total - ClientSize.Width);
				for (int k = i; k < j; k++)
				{
					int w = bars[k].BarSize.Width, cut = Math.Min(excess, Math.Max(0, w - 40));
					w -= cut;
					excess -= cut;
					if (k == j - 1)
						w = Math.Max(w, ClientSize.Width - x);
					bars[k].SetBounds(x, y, w, h);
					x += w;
				}
				y += h;
				i = j;
			}
			if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
				Height = y;
			laying = false;
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }
		/// <summary>Ends initialization: lays out the bars.</summary>
		public void EndInit() { PerformLayout(); }
	}
	#endregion
}
