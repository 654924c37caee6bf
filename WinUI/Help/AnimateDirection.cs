namespace WinUI.Help
{
	#region AnimateDirection

	/// <summary>Specifies the direction in which an animation runs.</summary>
	public enum AnimateDirection
	{
		/// <summary>The animation runs from left to right.</summary>
		LeftToRight = 0,
		/// <summary>The animation runs from bottom to top.</summary>
		BottomToTop = 1,
	}

	#endregion
}
