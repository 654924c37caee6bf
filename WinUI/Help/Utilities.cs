using System.Windows.Forms;

namespace WinUI.Help
{
	#region BorderStyle

	/// <summary>Specifies the border styles that may be applied to a Control.</summary>
	public enum BorderStyle
	{
		/// <summary>No border will be drawn along the edge of the Control.</summary>
		None,
		/// <summary>A single-line border will be drawn along the edge of the Control.</summary>
		FixedSingle,
		/// <summary>A three-dimensional border will be drawn along the edge of the Control.</summary>
		Raised,
	}

	#endregion

	#region StackMode

	/// <summary>Specifies how a FadeForm will interact with other FadeForms currently tracked by the system tray.</summary>
	public enum StackMode
	{
		/// <summary>New FadeForms do not take ordering into account when spawning.</summary>
		None,
		/// <summary>New FadeForms will appear above any previously spawned FadeForms.</summary>
		Top,
		/// <summary>New FadeForms will appear above any FadeForms that may have been closed (disposed) after this FadeForm instance spawned.</summary>
		FirstAvailable,
	}

	#endregion

	#region FormPlacement

	/// <summary>Specifies how the FadeForm will be positioned initially.</summary>
	public enum FormPlacement
	{
		/// <summary>FadeForm will not be positioned relative to the system tray or screen.</summary>
		Normal,
		/// <summary>FadeForm will be positioned over the system tray.</summary>
		Tray,
		/// <summary>FadeForm will be positioned in the center of the screen. It is expected that the calling assembly positions the FadeForm's final resting spot manually if AnimationBase is not used.</summary>
		Centered,
	}

	#endregion

	#region BackgroundMode

	/// <summary>Specifies how the FadeForm's background color will be painted.</summary>
	public enum BackgroundMode
	{
		/// <summary>Background will be painted with a normal, solid color.</summary>
		Normal,
		/// <summary>Background will be painted with a horizontal gradient color pattern.</summary>
		GradientHorizontal,
		/// <summary>Background will be painted with a vertical gradient color pattern.</summary>
		GradientVertical,
	}

	#endregion

	#region WndMover

	/// <summary>
	/// iDelta is the signed step a mover applies for each animation tick.
	/// </summary>
	internal delegate void WndMover(int iDelta);

	#endregion
}
