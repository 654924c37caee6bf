// Stand-in for the Janus.Windows control suite: edit controls, NumericEditBox and the status bar.
// The vendor's library can't be had; this stand-in is written from the program's calls only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	#region Enums
	/// <summary>Style of a UIComboBox.</summary>
	public enum ComboStyle
	{
		/// <summary>Editable text with a drop-down list.</summary>
		DropDown
	}

	/// <summary>When the edit controls show their hover look.</summary>
	public enum HoverMode
	{
		/// <summary>The default.</summary>
		Default
	}
	#endregion

	#region UIButton, UICheckBox, UIRadioButton
	/// <summary>
	/// A push button (usable as a form's Accept or Cancel button) with a tooltip.
	/// </summary>
	public class UIButton : Button
	{
		internal static readonly ToolTip Tips = new ToolTip();
		private string toolTipText = "";

		/// <summary>Text shown as the button's tooltip.</summary>
		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value ?? ""; Tips.SetToolTip(this, toolTipText); }
		}
	}

	/// <summary>A check box.</summary>
	public class UICheckBox : CheckBox
	{
	}

	/// <summary>A radio button; the ones in one container exclude each other.</summary>
	public class UIRadioButton : RadioButton
	{
	}
	#endregion

	#region UIGroupBox
	/// <summary>
	/// A group box that allows a transparent back colour; disabling it disables its children.
	/// </summary>
	public class UIGroupBox : GroupBox, ISupportInitialize
	{
		/// <summary>Creates the group box.</summary>
		public UIGroupBox()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		/// <summary>Look of the box (cosmetic).</summary>
		public Janus.Windows.UI.Dock.PanelVisualStyle VisualStyle { get; set; }

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }
		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
	#endregion

	#region UIComboBox
	/// <summary>
	/// An item added with a display text and a separate value.
	/// </summary>
	internal class UIComboBoxItem
	{
		internal object Text, Value;
		public override string ToString() { return Text == null ? "" : Text.ToString(); }
	}

	/// <summary>
	/// The items of a UIComboBox: the data source's items, or those added with Add.
	/// </summary>
	public class UIComboBoxItemCollection
	{
		private readonly UIComboBox owner;
		internal UIComboBoxItemCollection(UIComboBox owner) { this.owner = owner; }

		/// <summary>Adds an item shown as its text.</summary>
		public int Add(object text) { return owner.BaseItems.Add(text); }

		/// <summary>Adds an item shown as <paramref name="text"/> whose value is <paramref name="value"/>.</summary>
		public int Add(object text, object value) { return owner.BaseItems.Add(new UIComboBoxItem { Text = text, Value = value }); }

		/// <summary>Removes all items.</summary>
		public void Clear() { owner.BaseItems.Clear(); }

		/// <summary>Number of items.</summary>
		public int Count { get { return owner.BaseItems.Count; } }
	}

	/// <summary>
	/// A combo box whose SelectedIndexChanged is raised on every change of selection,
	/// programmatic ones and clearing the data source included. It keeps Tab for its KeyDown.
	/// </summary>
	public class UIComboBox : ComboBox
	{
		private readonly UIComboBoxItemCollection items;
		private bool raised;

		/// <summary>Creates the combo box.</summary>
		public UIComboBox()
		{
			items = new UIComboBoxItemCollection(this);
		}

		internal ObjectCollection BaseItems { get { return base.Items; } }

		/// <summary>
		/// Its own binding context while it has no parent's (e.g. hosted on a bar or in an overflow
		/// menu), so a DataSource fills the items at once.
		/// </summary>
		public override BindingContext BindingContext
		{
			get { return base.BindingContext ?? (ownContext ?? (ownContext = new BindingContext())); }
			set { base.BindingContext = value; }
		}
		private BindingContext ownContext;

		/// <summary>The items.</summary>
		public new UIComboBoxItemCollection Items { get { return items; } }

		/// <summary>The list the items come from; null empties the list.</summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				bool had = SelectedIndex >= 0;
				raised = false;
				base.DataSource = value;
				if (value == null && had && !raised)
					OnSelectedIndexChanged(EventArgs.Empty);
			}
		}

		/// <summary>The value of the selected item; setting it selects the item with that value.</summary>
		public new object SelectedValue
		{
			get
			{
				UIComboBoxItem it = SelectedItem as UIComboBoxItem;
				return it != null ? it.Value : SelectedItem;
			}
			set
			{
				for (int i = 0; i < base.Items.Count; i++)
				{
					UIComboBoxItem it = base.Items[i] as UIComboBoxItem;
					if (object.Equals(it != null ? it.Value : base.Items[i], value))
					{
						SelectedIndex = i;
						return;
					}
				}
			}
		}

		/// <summary>Style of the box.</summary>
		public ComboStyle ComboStyle
		{
			set { DropDownStyle = ComboBoxStyle.DropDown; }
		}

		/// <summary>Hover look (cosmetic).</summary>
		public HoverMode HoverMode { get; set; }

		/// <summary>Look of the box (cosmetic).</summary>
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }

		/// <summary>Raises SelectedIndexChanged.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			raised = true;
			base.OnSelectedIndexChanged(e);
		}

		/// <summary>Lets KeyDown see Tab and Enter.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			Keys k = keyData & Keys.KeyCode;
			return k == Keys.Tab || k == Keys.Enter || base.IsInputKey(keyData);
		}
	}
	#endregion
}

namespace Janus.Windows.GridEX.EditControls
{
	/// <summary>
	/// An integer edit box: Value is shown as its integer text and only digits can be typed.
	/// </summary>
	public class NumericEditBox : UserControl
	{
		private readonly TextBox box = new TextBox();

		/// <summary>Creates the edit box.</summary>
		public NumericEditBox()
		{
			box.Dock = DockStyle.Fill;
			box.KeyPress += delegate(object s, KeyPressEventArgs e)
			{
				if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
					e.Handled = true;
			};
			box.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
			Controls.Add(box);
			Height = box.PreferredHeight;
		}

		/// <summary>The text, an integer.</summary>
		[Browsable(true)]
		public override string Text
		{
			get { return box.Text; }
			set { box.Text = value; }
		}

		/// <summary>The value, shown as an integer.</summary>
		public object Value
		{
			set { box.Text = value == null ? "" : Convert.ToInt64(value).ToString(); }
		}

		/// <summary>Type of the value.</summary>
		public NumericEditValueType ValueType { get; set; }

		/// <summary>Alignment of the text.</summary>
		public TextAlignment TextAlignment
		{
			set { box.TextAlign = HorizontalAlignment.Right; }
		}

		/// <summary>Hover look (cosmetic).</summary>
		public HoverMode HoverMode { get; set; }

		/// <summary>Look of the box (cosmetic).</summary>
		public VisualStyle VisualStyle { get; set; }
	}
}

namespace Janus.Windows.UI.StatusBar
{
	/// <summary>
	/// A status bar; it docks at the bottom of its parent.
	/// </summary>
	public class UIStatusBar : Control
	{
		/// <summary>Creates the status bar, docked at the bottom.</summary>
		public UIStatusBar()
		{
			Dock = DockStyle.Bottom;
			Height = 23;
			PanelsBorderColor = SystemColors.ControlDark;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Colour of the border line.</summary>
		public Color PanelsBorderColor { get; set; }

		/// <summary>Draws the border and the text.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			using (Pen p = new Pen(PanelsBorderColor))
				e.Graphics.DrawLine(p, 0, 0, Width, 0);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 1, Width - 8, Height - 1), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
