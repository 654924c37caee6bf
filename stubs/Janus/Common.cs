// Stand-in for the Janus.Windows control suite (common enums and the GridEX enums).
// The vendor's library can't be had; this stand-in is written from the program's calls only.
using System;

namespace Janus.Windows.UI
{
	#region Enums
	/// <summary>
	/// A boolean that may also be left unset, in which case a bar item uses its master command's value.
	/// </summary>
	public enum InheritableBoolean
	{
		/// <summary>Not set: inherit.</summary>
		Default = 0,
		/// <summary>Yes.</summary>
		True = 1,
		/// <summary>No.</summary>
		False = 2
	}

	/// <summary>
	/// Look of command bars, menus and combo boxes.
	/// </summary>
	public enum VisualStyle
	{
		/// <summary>Plain system look.</summary>
		Standard,
		/// <summary>Windows 2000 look.</summary>
		Windows2000,
		/// <summary>Office XP look.</summary>
		OfficeXP,
		/// <summary>Office 2003 look.</summary>
		Office2003
	}

	/// <summary>
	/// How menus open. The names equal the Options dialog's combo texts without spaces.
	/// </summary>
	public enum DropDownAnimation
	{
		/// <summary>The default.</summary>
		Default,
		/// <summary>Fade in.</summary>
		Fade,
		/// <summary>No animation.</summary>
		None,
		/// <summary>A random one.</summary>
		Random,
		/// <summary>Slide open.</summary>
		Slide,
		/// <summary>The system's setting.</summary>
		System,
		/// <summary>Unfold.</summary>
		Unfold
	}
	#endregion
}

namespace Janus.Windows.GridEX
{
	#region Enums
	/// <summary>Look of the grid edit controls.</summary>
	public enum VisualStyle
	{
		/// <summary>Office 2003 look.</summary>
		Office2003
	}

	/// <summary>When the grid edit controls show their hover look.</summary>
	public enum HoverMode
	{
		/// <summary>Highlight under the mouse.</summary>
		Highlight
	}

	/// <summary>Alignment of the text in an edit box.</summary>
	public enum TextAlignment
	{
		/// <summary>Right.</summary>
		Far
	}

	/// <summary>Type of the value of a NumericEditBox.</summary>
	public enum NumericEditValueType
	{
		/// <summary>A 16-bit integer.</summary>
		System_Int16
	}
	#endregion
}
